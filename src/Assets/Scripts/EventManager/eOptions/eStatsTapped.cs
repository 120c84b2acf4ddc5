/*
 * Click handler that snapshots level, coins, XP to the next level and the regen limit and rates
 * into an mWelcomeBackDialogInfo, then shows it as the stats dialog.
 */
using UnityEngine;


public class eStatsTapped : MonoBehaviour
{
	void OnClick ()
	{
		Debug.Log ("showing dialog....");
		cOptions.ShowStatsDialog (new mWelcomeBackDialogInfo 
        {
			level = cMasterPrefs.Instance.Level,
			currentCoins = cMasterPrefs.Instance.Coins,
			xpToNextLevel = cData.GetXPToNextLevel (),
			regenLimit = cData.GetRegenMax (),
			playRegenTime = cData.GetOnlineRegenRate (),
			offlineRegenTime = cData.GetOfflineRegenRate ()
		});
	}
}
