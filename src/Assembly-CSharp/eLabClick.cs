/*
 * Opens the coin lab unless a power-up is active, in which case it only plays a sound; a banner
 * click first passes the menu's tab and focus id.
 */
using UnityEngine;

public class eLabClick : MonoBehaviour 
{

    public bool isBanner;

	void OnClick()
    {
		if(cHud.isPowerUpActive())
		{
			cAudio.PlaySound(cAudio.Sound.tutorialProgress);
			return;
		}

        if (isBanner)
        {
            cCoinLab.SetTabToOpen(cMainMenu.tabToOpen, cMainMenu.idToFocus);
        }
        cAnalyticsInterface.MenuSelected("Coin Lab");
        cUI.SetUI(cUI.UI.coinLab);
    }
}
