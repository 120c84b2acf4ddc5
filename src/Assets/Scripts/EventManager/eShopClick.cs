/*
 * Opens the shop, with the main menu recorded as both return target and sender. While a power-up
 * is active it only plays a sound.
 */
using UnityEngine;

public class eShopClick : MonoBehaviour
{
    public void OnClick ()
    {
        if (cHud.isPowerUpActive()) {
            cAudio.PlaySound(cAudio.Sound.tutorialProgress);
            return;
        }
        
        cAnalyticsInterface.MenuSelected("Shop");
        cUI.redirectOnCloseUI = cUI.UI.mainMenu;
        cUI.sender = cUI.UI.mainMenu;
        cUI.SetUI(cUI.UI.shop);
    }
}
