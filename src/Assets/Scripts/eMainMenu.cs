/*
 * Main menu click handlers. Most buttons first check cHud.isPowerUpActive; while a power-up runs,
 * they play the tutorialProgress sound and stop. Otherwise they log the menu choice to analytics
 * and switch cUI to the matching screen, or open the profile panel. The leaderboard button skips
 * that check and goes straight to the SDK delegate. The Back and close-profile handlers clear
 * cHudDialogs.dialogBusy before closing, and Back can re-enable the pigmy spinning sound.
 */
using UnityEngine;

/// <summary>
/// Implements the click handlers for the main menu UI.
/// The back button handler is in the AppState Helper class.
/// </summary>
public class eMainMenu : MonoBehaviour
{

    #region Shop/Spin/Upgrade/Prize buttons

    /// <summary>
    /// Only the shop button sets cUI.redirectOnCloseUI and cUI.sender, both to mainMenu, before
    /// switching screens.
    /// </summary>
    public void CoinShopBtnClicked()
    {
        if (cHud.isPowerUpActive()) 
        {
            cAudio.PlaySound(cAudio.Sound.tutorialProgress);
            return;
        }
        cAnalyticsInterface.MenuSelected("Shop");
        cUI.redirectOnCloseUI = cUI.UI.mainMenu;
        cUI.sender = cUI.UI.mainMenu;
        cUI.SetUI(cUI.UI.shop);
    }

    public void SpinBtnClicked()
    {
        if (cHud.isPowerUpActive()) {
            cAudio.PlaySound(cAudio.Sound.tutorialProgress);
            return;
        }
        cAnalyticsInterface.MenuSelected("Spin");
        cUI.SetUI(cUI.UI.grandWheel);
    }

    public void SlotBtnClicked()
    {
        if (cHud.isPowerUpActive()) 
        {
            cAudio.PlaySound(cAudio.Sound.tutorialProgress);
            return;
        }
        cAnalyticsInterface.MenuSelected("Slot");
        cUI.SetUI(cUI.UI.slotMachine);
    }

    public void UpgradesBtnClicked()
    {
        if (cHud.isPowerUpActive()) 
        {
            cAudio.PlaySound(cAudio.Sound.tutorialProgress);
            return;
        }
        cAnalyticsInterface.MenuSelected("Coin Lab");
        cUI.SetUI(cUI.UI.coinLab);
    }

    public void PrizesBtnClicked()
    {
        if (cHud.isPowerUpActive()) 
        {
            cAudio.PlaySound(cAudio.Sound.tutorialProgress);
            return;
        }
        cAnalyticsInterface.MenuSelected("Prizes");
        cUI.SetUI(cUI.UI.prizeCabinet);
    }

    public void SettingsBtnClicked()
    {
        if (cHud.isPowerUpActive()) 
        {
            cAudio.PlaySound(cAudio.Sound.tutorialProgress);
            return;
        }
        cAnalyticsInterface.MenuSelected("Options");
        cUI.SetUI(cUI.UI.options);
    }
    #endregion

    //leaderboard
    public void LeaderBoardBtnClicked()
    {
        // Unlike the neighbouring buttons, this one has no power-up check.
        mmSDKDelegate.getInstance().LeaderBoard();
    }
    // More Games
    public void viewMoreGamesBtnClicked()
    {
        if (cHud.isPowerUpActive())
        {
            cAudio.PlaySound(cAudio.Sound.tutorialProgress);
            return;
        }

        mmSDKDelegate.getInstance().viewMoreGames();
        
    }
#region Backbutton and profile button
	    /// <summary>
	    /// Opens the profile panel through cMainMenu instead of switching the cUI screen.
	    /// </summary>
	    public void ProfileBtnClicked()
    {
        if (cHud.isPowerUpActive()) 
        {
            cAudio.PlaySound(cAudio.Sound.tutorialProgress);
            return;
        }
        cAnalyticsInterface.MenuSelected("Profile");
        cMainMenu.ShowUserProfile();
    }

    // there is a duplicate back button (handled in the AppStateHelper for uniform android support)
    public void BackBtnClicked()
    {
        // Cleared before closing, as in CloseProfileClicked, so the HUD is no longer marked busy.
        cHudDialogs.dialogBusy = false;

        // Re-enables the pigmy spinning sound object only when PigmeUmbrella is active and sound
        // effects are on. It looks up AudioReferences by name each time, so that object must exist
        // with pAudioReferences.
        if (PigmeUmbrella.isActivated && cMasterPrefs.Instance.AfxSoundOn)
        {
            NGUITools.SetActive(GameObject.Find("AudioReferences").GetComponent<pAudioReferences>().PigmySpinningSound.gameObject, true);
        }
        cMainMenu.CloseMenuDialog();

    }

    public void CloseProfileClicked()
    {
        cHudDialogs.dialogBusy = false;
        cMainMenu.HideUserProfile();
    }
    #endregion
}
