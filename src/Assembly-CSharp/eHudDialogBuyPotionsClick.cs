/*
 * Clicking opens the shop snapped to the potion tab and returns to the main menu when it closes.
 */
using UnityEngine;

public class eHudDialogBuyPotionsClick : MonoBehaviour {
	
	void OnClick() {
		cShop.SetCameraSnap(ShopCameraSnapTabs.snapPotion);
		gSimulation.isMenuRedirected = false;
		cUI.redirectOnCloseUI = cUI.UI.mainMenu;
		cUI.sender = cUI.UI.mainMenu;
		cUI.SetUI(cUI.UI.shop);
	}
}
