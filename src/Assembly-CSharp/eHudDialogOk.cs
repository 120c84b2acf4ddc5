/*
 * Handles the OK button of the shared HUD dialog by branching on cHudDialogs.currentDialogId. Each
 * known dialog runs its own action, such as spawning a welcome-back award, opening the store page,
 * buying potions, signing in to leaderboards or quitting. The dialog is then closed at the end.
 * The karma-power-locked dialog instead uses its own close call and returns early.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class eHudDialogOk : MonoBehaviour 
{
    void OnClick() 
    {
        if (cHudDialogs.currentDialogId == mHudDialogs.DialogId.welcomeBack)
        {
			cHudDialogs.CancelDialogType(mHudDialogs.DialogId.welcomeBack);
			if (mmAdsManager.getInstance().IsMainWelcomeSpotAvaliable())
			{
				mmAdsManager.getInstance().ShowInterstitialAds();
			}
            // The award and the event-reward button appear only when at least one spin token was
            // earned.
            if (gSimulation.dailySpinTokenAwardCount > 0)
            {
                cSpawner.SpawnWellcomeBackAward(gSimulation.dailySpinTokenAwardCount);
				if (cEventsManager.IsEventRewardValid())
				{
					cMasterPrefs.Instance.ShouldShowEventRewardBtn = true;
					cHud.UpdateBottomRightBtns();
				}
            }
           
        }
        else if (cHudDialogs.currentDialogId == mHudDialogs.DialogId.updateAvailable)
		{
			string url = string.Empty;
			// The store link is chosen by the build platform.
			if(gSimulation.platform == gSimulation.Platform.Amazon)
			{
				url = gSimulation.amazonURL;
			}
			else if(gSimulation.platform == gSimulation.Platform.Google)
			{
				url = gSimulation.goodleStoreURL;
			}
			else if(gSimulation.platform == gSimulation.Platform.Apple)
			{
				url = gSimulation.appStoreURL;
			}
			Application.OpenURL(url);
        }
        else if (cHudDialogs.currentDialogId == mHudDialogs.DialogId.needKarmaPotion)
        {
            cShop.Buy2Potions();
        }
        else if (cHudDialogs.currentDialogId == mHudDialogs.DialogId.hallofFameLogin)
        {
            cLeaderboards.Authenticate();
            
        }
        else if (cHudDialogs.currentDialogId == mHudDialogs.DialogId.exitGame)
        {
            AppstateHelper.GamePaused();
            Application.Quit();
        }
        else if (cHudDialogs.currentDialogId == mHudDialogs.DialogId.fbRetrieve) {
            Debug.Log("retrieving state...");
            cHudDialogs.CloseDialog();
        }
        else if (cHudDialogs.currentDialogId == mHudDialogs.DialogId.levelUp) 
		{
			cData.SpawnLevelupReward();
		}
        else if (cHudDialogs.currentDialogId == mHudDialogs.DialogId.karmaPowerLocked) 
		{
			cHudDialogs.CloseKarmaPowerLockedDialog();
            // Returning here skips the shared CloseDialog below.
            return;
		}

		cHudDialogs.CloseDialog();
	}

    static IEnumerator waitAndCloseDialog()
    {
        yield return new WaitForSeconds(10f);       
        cHudDialogs.CloseDialog();
        Debug.Log("dialog closed");
    }

}
