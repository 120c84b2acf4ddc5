/*
 * Spawns the event reward, clears its saved button flag and refreshes the bottom-right buttons.
 */
using UnityEngine;

public class eSpawnEventReward : MonoBehaviour
{
    void OnClick ()
    {
        cSpawner.SpawnEventReward();
        cMasterPrefs.Instance.ShouldShowEventRewardBtn = false;

        cHud.UpdateBottomRightBtns();
    }
}
