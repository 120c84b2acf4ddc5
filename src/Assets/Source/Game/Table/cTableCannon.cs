/*
 * Fires two alternating cannons: Launch or LaunchEventCannon loads a ball count, and Update fires
 * one shot whenever fireDelay has passed since the last. Balls are taken before coins; coins also
 * need the cannonBallSuper quest card. Each shot snaps that side's mesh to a fixed recoil
 * position, which Update restores after recoilDelay. Flare particles show the karma threshold only
 * while nothing is queued to fire.
 */
using UnityEngine;

public static class cTableCannon {
    static pInactiveReferences refs;
    static bool shootLeft = true;
    /// <summary>
    /// Seconds a cannon mesh stays at its recoil position before Update restores it.
    /// </summary>
    static float recoilDelay = .05f;
    static float leftRecoilStamp = 0f;
    static float rightRecoilStamp = 0f;
    static Vector3 leftOriginalPos = Vector3.zero;
    static Vector3 rightOriginalPos = Vector3.zero;
    /// <summary>
    /// Fixed local positions the meshes jump to when they fire, paired with the rest positions
    /// stored in Initialize.
    /// </summary>
    static Vector3 leftRecoilPos = new Vector3(12.92909f, -5.866361f, -11.61481f);
    static Vector3 rightRecoilPos = new Vector3(-10.68366f, -4.584135f, -10.31056f);
    static bool leftRecoiled = false;
    static bool rightRecoiled = false;
    public static int ballsLeft = 0;
    public static int coinsLeft = 0;
    static float fireStamp = 0f;
    /// <summary>
    /// Minimum seconds between any two shots; balls and coins share fireStamp, so they never fire
    /// in the same gap.
    /// </summary>
    static float fireDelay = .33f;
    static float coinFireVelocityFactor = 5f;

    /// <summary>
    /// Must run before Update or any fire call, since all of them read refs and the stored rest
    /// positions.
    /// </summary>
    public static void Initialize () {
        refs = GameObject.Find("InactiveReferences").GetComponent<pInactiveReferences>();
        leftOriginalPos = refs.cannonLeftMesh.transform.localPosition;
        rightOriginalPos = refs.cannonRightMesh.transform.localPosition;
        DisableAllFlares();
    }

    /// <summary>
    /// Restores each recoiled mesh on its own timer, then fires if anything is queued.
    /// </summary>
    public static void Update () {
        if (leftRecoiled && (Time.time - leftRecoilStamp) > recoilDelay) {
            leftRecoiled = false;
            refs.cannonLeftMesh.transform.localPosition = leftOriginalPos;
        }
        if (rightRecoiled && (Time.time - rightRecoilStamp) > recoilDelay) {
            rightRecoiled = false;
            refs.cannonRightMesh.transform.localPosition = rightOriginalPos;
        }
        // Fire resets fireStamp, so the coin check below fails in that Update; coins therefore
        // wait until every ball is gone.
        if (ballsLeft > 0 && (Time.time - fireStamp) > fireDelay) {
            Fire();
        }
        if (coinsLeft > 0
                && (Time.time - fireStamp) > fireDelay
                && cQuestData.IsQuestCardRevealed((int)cQuestData.Quest.cannonBallSuper)) {
            DisableAllFlares();
            FireCoins();
        }
    }

    /// <summary>
    /// With the cannonBallSuper card revealed, the same number of coin shots follows the balls.
    /// </summary>
    public static void Launch () {
        Debug.LogError("Launch");
        ballsLeft = cData.GetBallsForCoinCannon();
        if (cQuestData.IsQuestCardRevealed(
                (int)cQuestData.Quest.cannonBallSuper)) {
            coinsLeft = ballsLeft;
        }
    }

    /// <summary>
    /// Flares are set first, while both counts may still be zero, because UpdateFlares does nothing
    /// once a shot is queued; coinsLeft is not changed here.
    /// </summary>
    public static void LaunchEventCannon (int level) {
			UpdateFlares((int)gConstants.KarmaTM.threshold2);

			string key = ((int)gConstants.Weapons.cannon).ToString()
							+"_" + level.ToString();
			// Key is the cannon enum's integer, an underscore and the level; value1 gives the ball
			// count.
			ballsLeft = (int)gEconomy.upgradesKarma[key].value1;
		Debug.Log(ballsLeft);
	}

    /// <summary>
    /// Fires one ball from alternating sides, starting left, and clears the flares and shows queued
    /// dialogs when the last ball leaves.
    /// </summary>
    public static void Fire () {
        Debug.Log("Fire");
        fireStamp = Time.time;

        ballsLeft--;
        if (ballsLeft == 0) {
            DisableAllFlares();
            cTable.OpenQuedDlgs();
        }

        Vector3 missileSource = Vector3.zero;
        Vector3 missileVelocity = Vector3.zero;
        GameObject missile = null;
        Vector3 targetPos = Vector3.zero;

        if (shootLeft) {
            missileSource = refs.cannonLeftSource.transform.position;
            shootLeft = false;
            targetPos = refs.cannonLeftMax.transform.position;

            // Left shots aim at a random x between the mid marker and the left limit, keeping the
            // marker's y and z.
            targetPos.x = Random.Range(refs.cannonMid.transform.position.x, targetPos.x);
            missile = (GameObject)Object.Instantiate(refs.cannonMissile, missileSource,
                Quaternion.Euler(0f, 0f, 0f));
            // Direction is normalized, so every ball flies at 25 units per second whatever the
            // target distance.
            missileVelocity = (targetPos - missileSource).normalized * 25f;

            refs.cannonLeftMesh.transform.localPosition = leftRecoilPos;
            leftRecoilStamp = Time.time;
            leftRecoiled = true;
        }
        else {
            missileSource = refs.cannonRightSource.transform.position;
            shootLeft = true;
            targetPos = refs.cannonRightMax.transform.position;

            targetPos.x = Random.Range(targetPos.x, refs.cannonMid.transform.position.x);
            missile = (GameObject)Object.Instantiate(refs.cannonMissile, missileSource,
                Quaternion.Euler(0f, 0f, 0f));
            missileVelocity = (targetPos - missileSource).normalized * 25f;

            refs.cannonRightMesh.transform.localPosition = rightRecoilPos;
            rightRecoilStamp = Time.time;
            rightRecoiled = true;
        }
        missile.GetComponent<Rigidbody>().velocity = missileVelocity;
        cAudio.PlaySound(cAudio.Sound.cannonShot);
        cOptions.Vibrate();
    }

    /// <summary>
    /// Same alternation and aiming as Fire, but launches a small coin at speed 5 and a muzzle
    /// effect at a fixed world spot.
    /// </summary>
    public static void FireCoins () {
        fireStamp = Time.time;
        coinsLeft--;
        if (coinsLeft == 0) {
            DisableAllFlares();
            cTable.OpenQuedDlgs();
        }

        Vector3 missileSource = Vector3.zero;
        Vector3 missileVelocity = Vector3.zero;
        GameObject missile = null;
        Vector3 targetPos = Vector3.zero;

        if (shootLeft) {
            missileSource = refs.cannonLeftSource.transform.position;
            shootLeft = false;
            targetPos = refs.cannonLeftMax.transform.position;
            targetPos.x = Random.Range(refs.cannonMid.transform.position.x, targetPos.x);
            missile = (GameObject)Object.Instantiate(refs.coinSmall, missileSource,
                Quaternion.Euler(0f, 0f, 0f));
            missileVelocity = (targetPos - missileSource).normalized * coinFireVelocityFactor;
            refs.cannonLeftMesh.transform.localPosition = leftRecoilPos;

            leftRecoilStamp = Time.time;
            leftRecoiled = true;

            // The left muzzle effect has no rotation; the right one is tilted 70 degrees on x.
            Object.Instantiate(refs.cannonCoinFireEffect, new Vector3(-.75f, 1.75f, -1f),
                Quaternion.Euler(0f, 0f, 0f));
        }
        else {
            missileSource = refs.cannonRightSource.transform.position;
            shootLeft = true;

            targetPos = refs.cannonRightMax.transform.position;
            targetPos.x = Random.Range(targetPos.x, refs.cannonMid.transform.position.x);
            missile = (GameObject)Object.Instantiate(refs.coinSmall, missileSource,
                Quaternion.Euler(0f, 0f, 0f));
            missileVelocity = (targetPos - missileSource).normalized * coinFireVelocityFactor;
            refs.cannonRightMesh.transform.localPosition = rightRecoilPos;

            rightRecoilStamp = Time.time;
            rightRecoiled = true;

            Object.Instantiate(refs.cannonCoinFireEffect, new Vector3(-4.53f, 1.75f, -1f),
                Quaternion.Euler(70f, 0f, 0f));
        }
        missile.GetComponent<Rigidbody>().velocity = missileVelocity;
        cAudio.PlaySound(cAudio.Sound.CannonCoinShoot);
        cOptions.Vibrate();
    }
    public static void UpdateFlares (int karmaThreshold) {
        // threshold1 lights the L3/R3 pair, threshold2 the L2/R2 pair, and any other value the
        // L1/R1 pair.
        if (ballsLeft == 0 && coinsLeft == 0) { // So that to not overlap with ball and coin Flares
            DisableAllFlares();
            if (karmaThreshold == (int)gConstants.KarmaTM.threshold1){
                StartPFX(refs.cannonFlareL3);
                StartPFX(refs.cannonFlareR3);
            }
            else if(karmaThreshold == (int)gConstants.KarmaTM.threshold2){
                StartPFX(refs.cannonFlareL2);
                StartPFX(refs.cannonFlareR2);
            }
            else {
                StartPFX(refs.cannonFlareL1);
                StartPFX(refs.cannonFlareR1);
            }
        }
    }

    /// <summary>
    /// Stop(true) also stops child particle systems.
    /// </summary>
    public static void DisableAllFlares () {
        StopPFX(refs.cannonFlareL1);
        StopPFX(refs.cannonFlareL2);
        StopPFX(refs.cannonFlareL3);
        StopPFX(refs.cannonFlareR1);
        StopPFX(refs.cannonFlareR2);
        StopPFX(refs.cannonFlareR3);
    }

    static void StartPFX (GameObject cannonFlare) {
        cannonFlare.GetComponent<ParticleSystem>().Play();
    }
    static void StopPFX (GameObject cannonFlare) {
        cannonFlare.GetComponent<ParticleSystem>().Stop(true);
    
    }
}
