/*
 * Opens the shop from the out-of-coins path and returns to the main menu when it closes.
 */
using UnityEngine;

public class eMoreCoinsRedirect : MonoBehaviour
{
	public bool offerWallOpen;
	public bool sendEvent;

	void OnClick()
	{
		// Only clicks with sendEvent set are blocked by an active power-up and logged.
		if(sendEvent)
		{
			if(cHud.isPowerUpActive())
			{
				cAudio.PlaySound(cAudio.Sound.tutorialProgress);
				return;
			}
			cAnalyticsInterface.BankFreeHud();
		}

		cShop.isFreeShopRedirect = offerWallOpen;
		cUI.redirectOnCloseUI = cUI.UI.mainMenu	;
		cUI.sender = cUI.UI.outOfCoins;
		gSimulation.isMenuRedirected = false;
		cUI.SetUI(cUI.UI.shop);

	}

}
