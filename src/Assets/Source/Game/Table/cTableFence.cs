/*
 * Raises the jungle fence for a timed window and lowers it in two stages: when duration runs out
 * Tick starts the fence's reset, and stopDuration seconds later hides it and clears
 * cTable.jungleFence. With the jungleRevolution card the normal launch also speeds up the dozer,
 * which deactivation reverts.
 */
using UnityEngine;

public class cTableFence : MonoBehaviour {
    public static pInactiveReferences refs;
    static float launchStamp;
    static float duration;
    static float stopStamp;
    static bool stopIt;
    static bool deactive;
    static float stopDuration = 5f;
    /// <summary>
    /// Multiplier applied to dozer speeds and divided into the limiter wait; the same factor
    /// reverses it.
    /// </summary>
    static float dozerSpeedFactor = 3.0f;
		
    void Start () {
        refs = GameObject.Find("InactiveReferences").GetComponent<pInactiveReferences>();
    }

    /// <summary>
    /// Clearing stopIt here cancels a pending hide if the fence is relaunched during its 5-second
    /// lowering.
    /// </summary>
    static void Initialize () {
        launchStamp = 0f;
        stopStamp = 0f;
        stopIt = false;
        deactive = false;
    }

    /// <summary>
    /// Tick drives both stages: deactive waits for duration, stopIt waits for stopDuration.
    /// </summary>
    public static void Tick () {
        if (deactive && (Time.time - launchStamp) > duration) {
            DeactivateFenceShields();
            launchStamp = 0f;
            deactive = false;
        }
        if (stopIt && (Time.time - stopStamp) > stopDuration) {
            if (refs == null) {
                refs = GameObject.Find("InactiveReferences").GetComponent<pInactiveReferences>();
            }
            if (refs != null && refs.fence != null) {
                refs.fence.SetActive(false);
            }
            cTable.jungleFence = false;
            stopIt = false;
            cTable.OpenQuedDlgs();
        }
    }

    /// <summary>
    /// Unlike the event launch, this does not set cTable.jungleFence; cTable.DoFence sets it before
    /// calling here.
    /// </summary>
    public static void LaunchFenceShield () {
        Initialize();
        refs = GameObject.Find("InactiveReferences").GetComponent<pInactiveReferences>();
        duration = cData.GetTimeForFence();
        launchStamp = Time.time;
        refs.fence.SetActive(true);
        refs.fence.GetComponent<FenceMoveUpDown>().StartMoveUp();
        if (cQuestData.IsQuestCardRevealed(
                (int)cQuestData.Quest.jungleRevolution)) {
            Debug.Log("Hello World");
            cTable.isShieldRumble = true;
            // Example: a dozerSpeed of 0.02 becomes 0.06 and returns to 0.02 on deactivation;
            // isShieldRumble gates the undo so it runs once.
            gSimulation.dozerSpeed *= dozerSpeedFactor;
            gSimulation.dozerSpeedFast *= dozerSpeedFactor;
            gSimulation.dozerBackSpeed *= dozerSpeedFactor;
            gSimulation.limiterWaitTime /= dozerSpeedFactor;
            NGUITools.SetActive(refs.dozerGlow, true);
            NGUITools.SetActive(refs.dozerGlow1, true);
            NGUITools.SetActive(refs.dozerGlow2, true);
        }

        deactive = true;
    }

    /// <summary>
    /// Event fences take their duration from the upgrade entry keyed by the fence enum's integer
    /// and the level, and skip the rumble boost.
    /// </summary>
    public static void LaunchEventFenceShield (int level) {
        cTable.jungleFence = true;
        Initialize();
        refs = GameObject.Find("InactiveReferences").GetComponent<pInactiveReferences>();
        string key = ((int)gConstants.Weapons.fence).ToString()
                        + "_" + level.ToString();
        duration = gEconomy.upgradesKarma[key].value1;
        launchStamp = Time.time;
        refs.fence.SetActive(true);
        refs.fence.GetComponent<FenceMoveUpDown>().StartMoveUp();
        deactive = true;
    }

    /// <summary>
    /// Starts the lowering stage only when the fence object exists; the rumble speeds are reverted
    /// either way.
    /// </summary>
    public static void DeactivateFenceShields () {
        if (refs == null) {
            refs = GameObject.Find("InactiveReferences").GetComponent<pInactiveReferences>();
        }
        if (refs.fence != null) {
            refs.fence.GetComponent<FenceMoveUpDown>().Reset();
            stopIt = true;
            stopStamp = Time.time;
        }

        if (cTable.isShieldRumble) {
            cTable.isShieldRumble = false;
            gSimulation.dozerSpeed /= dozerSpeedFactor;
            gSimulation.dozerSpeedFast /= dozerSpeedFactor;
            gSimulation.dozerBackSpeed /= dozerSpeedFactor;
            gSimulation.limiterWaitTime *= dozerSpeedFactor;
            NGUITools.SetActive(refs.dozerGlow, false);
            NGUITools.SetActive(refs.dozerGlow1, false);
            NGUITools.SetActive(refs.dozerGlow2, false);
        }
    }
}
