using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using UnityEngine;

public static class cTable {

    /// <summary>
    /// Scene lookup holder, found by the "InactiveReferences" object name; both Initialize and Tick
    /// fill it lazily if it is still null.
    /// </summary>
    public static pInactiveReferences refs;
    public static GameObject dozer = null;
    /// <summary>
    /// Direction of the dozer's current stroke; TickDozer flips it at the max and min Z limits.
    /// </summary>
    static bool dozerForward = true;
    public static bool megaDozerOn = false;
    /// <summary>
    /// Forward Z limit used in place of gSimulation.dozerMaxPos while megaDozerOn is set.
    /// </summary>
    public static float megaDozerMax = 0f;
    public static bool megaDozerGlowOn = false;

    public static bool portalEnabled = false;
    /// <summary>
    /// Absolute Time.time at which TickPortal closes the portal; ActivatePortal sets it to now plus
    /// the requested seconds.
    /// </summary>
    public static float portalStamp = 0f;
    public static float portalExpiry = 0f;
    public static GameObject portalPfx = null;

    /// <summary>
    /// Original x/z scales of the collect zone (small) and the dead zone (big), captured in
    /// Initialize so the portal can enlarge the collect zone and later restore it.
    /// </summary>
    static float smallCollectX = 0f;
    static float smallCollectZ = 0f;
    static float bigCollectX = 0f;
    static float bigCollectZ = 0f;

    // Quake/comet
    static Rigidbody quakePlate = null;
    static BoxCollider quakeCollider = null;
    public static bool monkeyDrumQuakeOn = true;
    public static bool monkeyDrumQuake = false;
    static float cometStamp = 0f;
    static bool cometImpact = false;
    //for moving plate
    static Vector3 plateOriginalPos = Vector3.zero;
    static int cometSpawnCount = 0;
    static float cometLastSpawn = 0f;
    static float randomSpawnWindow = 0f;
    static float tempKarma = 0f;
    public static bool isShieldRumble = false;

    //for comet
    static float freq = 5f;
    const float twoPI = 2.0f * Mathf.PI; 
    static float amplitude = .04f;
    static float startThreshold = .3f;
    static float decay = 1.0f;

    /// <summary>
    /// Start time and length shared by TickQuake, TickMonkeyDrumQuake and TickCoinQuakeEgypt, so
    /// any active variant ends when this one window runs out.
    /// </summary>
    static float quakeStamp = 0f;
    static float quakeDuration = 0f;
    public static bool quakeOn = true;

    // for coin Quake in Egypt
    public static bool coinQuakeEgyptOn = true;
    public static bool coinQuakeEgypt = false;
    
    public static bool monkeyMegaDozer = false;
    // for jungle fence
    public static bool jungleFence = false;

    //for jungle tornado
    public static bool spiritCall = false;

    // for jungle pyg
    public static bool pigmyAmbush = false;

    public static bool isOceanTableEventReward = false;

    // for jungle event reward
    public static bool isJungleTableEventReward = false;
    static float quakePulseStamp = 0f;
    static Vector3 camOriginalPos = Vector3.zero;

    // for dozer push timing
    static int dozerPushCycle = 1;
    /// <summary>
    /// Halfway point of the dozer stroke; on every third push the dozer switches to fast speed once
    /// it passes this Z.
    /// </summary>
    static float dozerMidPointZ = 0f;
    public static bool tornadoOn = false;
    public static bool isOceanTableCupid = false;
    public static bool isJungleTableCupid = false;

    /// <summary>
    /// Must run before Tick and before ActivatePortal, since both rely on the sizes and rest
    /// positions captured here.
    /// </summary>
    public static void Initialize(GameObject pDozer) {
        dozer = pDozer;

        if (refs == null) {
            refs = GameObject.Find("InactiveReferences").GetComponent<pInactiveReferences>();
        }

        ///////////////////////
        // Collect/Dead zone //
        ///////////////////////
        smallCollectX = refs.collectZone.transform.localScale.x;
        smallCollectZ = refs.collectZone.transform.localScale.z;
        bigCollectX = refs.deadZone.transform.localScale.x;
        bigCollectZ = refs.deadZone.transform.localScale.z;

        ////////
        // Quake
        ////////
        quakePlate = refs.quakePlate.GetComponent<Rigidbody>();
        quakeCollider = refs.quakePlate.GetComponent<BoxCollider>();
        plateOriginalPos = quakePlate.position;
        camOriginalPos = refs.cam.transform.position;
        // Example: with dozerMinPos 0 and dozerMaxPos 2 the midpoint is 0 + (2 - 0) / 2 = 1.
        dozerMidPointZ = (gSimulation.dozerMinPos + (
                gSimulation.dozerMaxPos - gSimulation.dozerMinPos) / 2);
    }

    public static void Tick() {
        if (refs == null) {
            refs = GameObject.Find("InactiveReferences").GetComponent<pInactiveReferences>();
        }

        // Order matters: the quake tickers set cometImpact, and TickComets applies the shake on
        // the following Tick from cometStamp.
        TickPortal();
        TickComets();
        TickQuake();
        TickCoinQuakeEgypt();
        TickMonkeyDrumQuake();

        // The dozer only moves while the main-menu UI is active, so it is frozen under any other
        // screen.
        if (cUI.activeId == cUI.UI.mainMenu) {
            TickDozer();
        }
    }

    /// <summary>
    /// While quakeOn, fires a pulse every quakePulseInterval seconds until quakeDuration has passed
    /// since quakeStamp, then hides the quake presence and shows any queued dialog.
    /// </summary>
    static void TickQuake () {
        if (quakeOn) {

            if ((Time.time - quakeStamp) > quakeDuration) {
                quakeOn = false;
                NGUITools.SetActiveSelf(refs.quakePresence, false);
                OpenQuedDlgs();
            }
            else if ((Time.time - quakePulseStamp) > gSimulation.quakePulseInterval) {
                cometStamp = Time.time;
                cometImpact = true;
                quakePulseStamp = Time.time;

                Vector3 pos = Vector3.zero;
                pos.y = 0;
                float rX = UnityEngine.Random.value;
                // Impact marks land at x in [-4.4, -1.3] and z in [-0.1, 4.3]; for example rX 0.5
                // and rZ 0.5 give (-2.85, 0, 2.1).
                pos.x = -4.4f + (rX * 3.1f);
                float rZ = UnityEngine.Random.value;
                pos.z = -.1f + (rZ * 4.4f);
                UnityEngine.Object.Instantiate(refs.pfx_groundImpact, pos,
                        Quaternion.Euler(0f, 0f, 0f));
                cOptions.Vibrate();
            }
        }
    }

    /// <summary>
    /// Same timing as TickQuake, but each pulse plays the drum sound and the end calls
    /// MonkeyDrum.DeactivateMonkeyDrum.
    /// </summary>
    static void TickMonkeyDrumQuake () {
        if (monkeyDrumQuakeOn) {

            if ((Time.time - quakeStamp) > quakeDuration) {
                monkeyDrumQuakeOn = false;
                MonkeyDrum.DeactivateMonkeyDrum();
                OpenQuedDlgs();
            }
            else if ((Time.time - quakePulseStamp) > gSimulation.quakePulseInterval) {
                cometStamp = Time.time;
                cometImpact = true;
                quakePulseStamp = Time.time;

                cAudio.PlaySound(cAudio.Sound.monkeyDrum);
                cOptions.Vibrate();
            }
        }
    }


    /// <summary>
    /// Same timing again; it shows the quake presence on each pulse only when the effects-sound
    /// preference is on, and hides it when the window ends.
    /// </summary>
    static void TickCoinQuakeEgypt () {
        if (coinQuakeEgyptOn) {

            if ((Time.time - quakeStamp) > quakeDuration) {
                coinQuakeEgyptOn = false;
                coinQuakeEgypt = false;
                NGUITools.SetActiveSelf(refs.quakePresence, false);
                OpenQuedDlgs();
            }
            else if ((Time.time - quakePulseStamp) > gSimulation.quakePulseInterval) {
                cometStamp = Time.time;
                cometImpact = true;
                quakePulseStamp = Time.time;
                if(cMasterPrefs.Instance.AfxSoundOn){
                    NGUITools.SetActiveSelf(refs.quakePresence, true);
                }

                cOptions.Vibrate();
            }
        }
    }

    public static void DoCoinQuake () {
        Debug.LogError("DoCoinQuake");
        monkeyDrumQuake = true;
        
        MonkeyDrum.LaunchMonkeyDrum();
        // Only stores the duration; the window starts when ActivateMonkeyDrumQuake or
        // ActivateCoinQuake stamps quakeStamp.
        quakeDuration = cData.GetMonkeyDrumDuration();
    }

    public static void DoMonkeyDrum () {
		monkeyDrumQuake = true;

		MonkeyDrum.LaunchMonkeyDrum();
		quakeDuration = cData.GetMonkeyDrumDuration();
	}

    /// <summary>
    /// Starts the shared quake window now and enables the plate collider, which TickComets disables
    /// again once a shake finishes.
    /// </summary>
    public static void ActivateMonkeyDrumQuake () {
        monkeyDrumQuakeOn = true;
        quakeStamp = Time.time;
        quakePulseStamp = 0;
        quakeCollider.enabled = true;
    }

    /// <summary>
    /// Raises the dozer's forward limit for one push; TickDozer clears megaDozerOn at that limit
    /// and turns the glow off once the dozer is back at its minimum.
    /// </summary>
    public static void DoMegaDozer () {
        megaDozerOn = true;
        megaDozerGlowOn = true;
        // With quest card 51 revealed, a 500-second portal opens, which TickDozer shortens to 2
        // seconds after the mega push ends.
        if (cQuestData.IsQuestCardRevealed(51)) {
            ActivatePortal(500f);
        }
        cAudio.PlaySound(cAudio.Sound.megaDozer);

        megaDozerMax = cData.GetPushForMegaDozer();
        NGUITools.SetActiveSelf(refs.dozerGlow, true);
        NGUITools.SetActiveSelf(refs.dozerGlow1, true);
        NGUITools.SetActiveSelf(refs.dozerGlow2, true);
    }

    public static void DoTornado () {
        // Spawns the tornado prefab and sets up its "pfx_tornado" child with data from cData;
        // tornadoOn is not changed here.
        GameObject tornadoPFX = Transform.Instantiate(refs.tornado).transform.FindChild("pfx_tornado").gameObject;
        eTornado tornado = tornadoPFX.GetComponent<eTornado>();
        mTornado tornadoData = cData.GetTornadoInfo();
        tornado.initializeTornado(tornadoData);
    }

    public static void DoSpirt () {
        spiritCall = true;
        GameObject tornadoPFX = Transform.Instantiate(refs.tornado).transform.FindChild("pfx_tornado").gameObject;
        eTornado tornado = tornadoPFX.GetComponent<eTornado>();
        mTornado tornadoData = cData.GetSpirtInfo();
        tornado.initializeTornado(tornadoData);
    }

    public static void DoEventSpirt (int level) {
        spiritCall = true;
        GameObject tornadoPFX = Transform.Instantiate(refs.tornado).transform.FindChild("pfx_tornado").gameObject;
        eTornado tornado = tornadoPFX.GetComponent<eTornado>();
        gTornadoSettings.initialize();
        // Event levels map one index up in tornadoList, so level 1 uses entry 2; initialize() is
        // called first so the list is filled before it is indexed.
        mTornado tornadoData = gTornadoSettings.tornadoList[level + 1];
        Debug.Log(tornadoData.duration);
        tornado.initializeTornado(tornadoData);
    }

    public static void DoFence () {
        cAudio.PlaySound(cAudio.Sound.jungleFence);
        jungleFence = true;
        cTableFence.LaunchFenceShield();
    }

    public static void DoPigme () {
        pigmyAmbush = true;
        PigmeUmbrella.launchPigmeUmbrella();
    }

    public static void DoEventPigme (int level) {
        pigmyAmbush = true;
        PigmeUmbrella.ActivateEventPigmeUmbrella(level);
    }

    public static void DeactivePigme () {
        PigmeUmbrella.DeActivatePigme();
    }

    public static void DoCoinQuakeEgypt () {
        monkeyDrumQuake = true;
        MonkeyDrum.LaunchMonkeyDrum();
        quakeDuration = cData.GetMonkeyDrumDuration();
    }

    public static void DoEventCoinQuakeEgypt (int level) {
        monkeyDrumQuake = true;
        // Upgrade key is the coinQuake enum's integer, an underscore and the level; value1 of that
        // entry is the quake duration in seconds.
        string key = ((int)gConstants.Weapons.coinQuake).ToString()
                        +"_" + level.ToString();
        quakeDuration = gEconomy.upgradesKarma[key].value1;
        MonkeyDrum.LaunchMonkeyDrum();
    }

    public static void ActivateCoinQuake () {
        coinQuakeEgyptOn = true;
        quakeStamp = Time.time;
        quakePulseStamp = 0;
        quakeCollider.enabled = true;
    }

    public static void ActivateAngryMonkeyMegaDozer () {
        monkeyMegaDozer = true;
        megaDozerOn = true;
        if (cQuestData.IsQuestCardRevealed(51)) {
            ActivatePortal(500f);
        }
        megaDozerGlowOn = true;
        cAudio.PlaySound(cAudio.Sound.megaDozer);
        // The push limit grows with the current table's karma fill, as computed by cData.
        megaDozerMax = cData.GetPushForAngryMonkeyMegaDozer(
            cTableCurrentKarmas.GetKarmaFillForCurrentTable());
    }

    public static void ActivateEventAngryMonkeyMegaDozer (int Level) {
        monkeyMegaDozer = true;
        megaDozerOn = true;
        megaDozerGlowOn = true;
        cAudio.PlaySound(cAudio.Sound.megaDozer);
        // Example: Level 2 gives dozerMaxPos + 2 * megaKarmaLevelUnit + 2 * megaUpgradeUnit; Level
        // 0 leaves the normal limit.
        megaDozerMax = gSimulation.dozerMaxPos
            + (Level * gSimulation.megaKarmaLevelUnit)
            + (Level * gSimulation.megaUpgradeUnit);
    }

    public static void TickComets () {
        // Drops one pending comet each time the random gap since the last spawn has elapsed;
        // SpawnComet only adds to the count.
        if (cometSpawnCount > 0 && (Time.time - cometLastSpawn) > randomSpawnWindow) {
            cometSpawnCount--;
            Vector3 pos = Vector3.zero;
            // Comets start 11 units up over the same x/z area as quake impact marks and are
            // registered as burnt coins with cSpawner.
            pos.y = 11f;
            float rX = UnityEngine.Random.value;
            pos.x = -4.4f + (rX * 3.1f);
            float rZ = UnityEngine.Random.value;
            pos.z = -.1f + (rZ * 4.4f);
            GameObject comet = (GameObject)UnityEngine.Object.Instantiate(refs.cometFall, pos,
                Quaternion.Euler(0f, 0f, 0f));
            cAudio.PlaySound(cAudio.Sound.cometCoin);
            cometLastSpawn = Time.time;
            cSpawner.RegisterSpawn(refs.coinTypeBurnt, comet);
            if (cometSpawnCount > 0) {
                // The next gap is 0.3 to 0.8 seconds; after the last comet it is 0 so a new batch
                // starts on the next Tick.
                randomSpawnWindow = startThreshold +
                    (UnityEngine.Random.value * .5f);
            } else {
                randomSpawnWindow = 0f;
            }
        }

        if (cometImpact) {
            float t = (Time.time - cometStamp);
            // Damped cosine: 0.04 at t = 0, about -0.036 at t = 0.1 (cos π, e^0.1) and about 0.033
            // at t = 0.2, shrinking by e^-t.
            float shakeAmount = amplitude * Mathf.Cos(freq * t * twoPI) / Mathf.Exp(decay * t);
            quakePlate.MovePosition(plateOriginalPos + new Vector3(
                    0f, shakeAmount, shakeAmount));
            refs.cam.transform.position = camOriginalPos + new Vector3(
                    0f, shakeAmount, 0f);

            // After one second the plate and camera snap back to the positions captured in
            // Initialize, so no leftover offset remains.
            if (t > 1.0f) {
                cometImpact = false;
                refs.cam.transform.position = camOriginalPos;
                quakePlate.MovePosition(plateOriginalPos);
                quakeCollider.enabled = false;
            }
        }
    }

    /// <summary>
    /// A repeat call only resets the expiry; the effect, coin collection and enlarged collect zone
    /// are set up just once while the portal stays enabled.
    /// </summary>
    public static void ActivatePortal (float expiry) {
        portalStamp = Time.time;
        portalExpiry = portalStamp + expiry;
        if (!portalEnabled) {
            portalPfx = UnityEngine.Object.Instantiate(refs.pfx_portal, Vector3.zero,
                        Quaternion.Euler(0f, 0f, 0f)) as GameObject;
            portalEnabled = true;
            gSimulation.collectPortalCoins = true;
            refs.portalCollectZone.SetActive(true);
            // Keeps the collect zone's y scale and takes x/z from the dead zone captured in
            // Initialize.
            refs.collectZone.transform.localScale = new Vector3(bigCollectX,
                    refs.collectZone.transform.localScale.y, bigCollectZ);
        }
    }

    public static void TickPortal () {
        // Undoes every step of ActivatePortal and restores the small collect-zone size.
        if (portalEnabled && Time.time > portalExpiry) {
            refs.portalCollectZone.SetActive(false);
            portalEnabled = false;
            gSimulation.collectPortalCoins = false;
            UnityEngine.Object.Destroy(portalPfx);
            refs.collectZone.transform.localScale = new Vector3(smallCollectX,
                    refs.collectZone.transform.localScale.y, smallCollectZ);
            OpenQuedDlgs();
        }
    }

    public static void OpenQuedDlgs () {
        if (!cHud.isPowerUpActive()) {
            cHudDialogs.OpenQuedDlgIfAny();
        }
    }

    /// <summary>
    /// Moves the dozer by a fixed step per call, so speeds are distances per Tick, not per second.
    /// </summary>
    public static void TickDozer () {
        Vector3 tmpPos = dozer.GetComponent<Rigidbody>().position;

        float maxPosition = gSimulation.dozerMaxPos;
        if (megaDozerOn) {
            maxPosition = megaDozerMax;
            // Forcing forward makes a mega push start at once, even while the dozer was
            // retracting.
            dozerForward = true;
        }
        if (dozerForward && tmpPos.z >= maxPosition) {
            dozerForward = false;

            if (megaDozerOn) {
                megaDozerOn = false;
                // Cuts any open portal to 2 more seconds; TickPortal ignores this when no portal
                // is enabled.
                portalExpiry = Time.time + 2;

                OpenQuedDlgs();
            }
        }
        else if (!dozerForward && tmpPos.z <= gSimulation.dozerMinPos) {

            // The glow and FOV reset happen only at the back end of the stroke, after the mega
            // push has fully retracted.
            if (megaDozerGlowOn) {
                NGUITools.SetActiveSelf(refs.dozerGlow, false);
                NGUITools.SetActiveSelf(refs.dozerGlow1, false);
                NGUITools.SetActiveSelf(refs.dozerGlow2, false);
                megaDozerGlowOn = false;
                refs.cam.GetComponent<AnimateFOV>().Reset();
                monkeyMegaDozer = false;

                OpenQuedDlgs();
            }
            if (isShieldRumble) {
                cAudio.PlaySound(cAudio.Sound.hyperDozer);
            }
            dozerForward = true;
            // Counts pushes 1, 2, 3, then wraps back to 1, so one push in three gets the fast
            // second half.
            dozerPushCycle++;
            if (dozerPushCycle == 4) {
                dozerPushCycle = 1;
            }
        }

        Vector3 move = new Vector3();
        // Mega speed wins over the fast push; the camera zooms in for each forward step of a mega
        // push and zooms out while retracting with the glow on.
        if (dozerForward) {
            if (megaDozerOn) {
                move.z = gSimulation.megaDozerSpeed;
                refs.cam.GetComponent<AnimateFOV>().ZoomIn();
            }
            else if (dozerPushCycle == 3 && tmpPos.z > dozerMidPointZ) {
                move.z = gSimulation.dozerSpeedFast;
            }
            else {
                move.z = gSimulation.dozerSpeed;
            }
        }
        else {
            move.z = -gSimulation.dozerBackSpeed;
            if(megaDozerGlowOn){
              refs.cam.GetComponent<AnimateFOV>().ZoomOut();
            }
        }
        // MovePosition moves the kinematic dozer through physics so it pushes coins instead of
        // jumping past them.
        dozer.GetComponent<Rigidbody>().MovePosition(tmpPos + move);
    }

    public static void SpawnComet (int count) {
        // Counts add up, so calls made during a batch extend it.
        cometSpawnCount += count;
    }

    /// <summary>
    /// Starts a shake and re-enables the plate collider, which TickComets turns off again after one
    /// second.
    /// </summary>
    public static void CometImpact () {
        cometStamp = Time.time;
        cometImpact = true;
        quakeCollider.enabled = true;
        cOptions.Vibrate();

    }

    public static void PlayPortalFireWork (Vector3 pos) {
        cAudio.PlaySound(cAudio.Sound.portalSpark);
        UnityEngine.Object.Instantiate(refs.portalCoinFirWork, new Vector3(pos.x, pos.y, pos.z), Quaternion.identity);
    }

    ////////////////
    // Getters
    ////////////////

    public static bool isCannonActive () {
        // Active while either cannon still has balls or coins queued.
        return
            (cTableCannon.ballsLeft > 0 || cTableCannon.coinsLeft > 0);
    }

    public static bool isMegaDozerActive () {
        return megaDozerOn;
    }

    public static bool isQuakeOn () {
        return quakeOn;
    }

    public static bool isShieldActive () {
        return cTableShields.isShieldActive();
    }

    public static bool isTornadoActive () {
        return tornadoOn;
    }

    public static bool isPortalActive () {
        return portalEnabled;
    }

    public static bool isCoinQuakeEgyptOn () {
        // Reports the monkeyDrumQuake flag set by the Do* quake methods; nothing in this class
        // clears it.
        return monkeyDrumQuake;
    }

    public static bool isPigmyAmbushActive () {
        Debug.Log("PigmyAmbush :: " + pigmyAmbush);
        return pigmyAmbush;
    }

    public static bool isMonkeyMegaDozerActive () {
        return monkeyMegaDozer;
    }

    public static bool isSpiritCallActive () {
        return spiritCall;
    }

    public static bool isJungleFenceActive () {
        return jungleFence;
    }

    public static bool IsOceanTable () {
        return (cMasterPrefs.Instance.TableId == (int)gConstants.TableId.OCEAN);
    }

    public static bool IsJungleTable () {
        return (cMasterPrefs.Instance.TableId == (int)gConstants.TableId.JUNGLE);
    }

}
