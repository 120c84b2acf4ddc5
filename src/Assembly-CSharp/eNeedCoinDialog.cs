/*
 * Button handlers for the need-coins dialog. Each visit sets the shop, slot machine or wheel to
 * return to the main menu, switches the UI and then closes the dialog. buyCoins calls
 * cShop.Buy15Coins, and WatchVideo opens the shop with eOpenOfferWall.isShowFreeShop set.
 */
using UnityEngine;

public class eNeedCoinDialog : MonoBehaviour {


	public void buyCoins() {
		cShop.Buy15Coins();
	}
	
	public void VisitShop() {
		gSimulation.isMenuRedirected = false;
		cUI.redirectOnCloseUI = cUI.UI.mainMenu	;
		cUI.sender = cUI.UI.mainMenu;
		cUI.SetUI(cUI.UI.shop);
		cHudDialogs.CloseDialog();
	}
	
	public void VisitSlot() {
		gSimulation.isMenuRedirected = false;
		cUI.redirectOnCloseUI = cUI.UI.mainMenu	;
		cUI.sender = cUI.UI.mainMenu;
		cUI.SetUI(cUI.UI.slotMachine);
		cHudDialogs.CloseDialog();
	}
	
	public void VisitWheel() {
		gSimulation.isMenuRedirected = false;
		cUI.redirectOnCloseUI = cUI.UI.mainMenu	;
		cUI.sender = cUI.UI.mainMenu;
		cUI.SetUI(cUI.UI.grandWheel);
		cHudDialogs.CloseDialog();
	}

	public void WatchVideo()
	{
		gSimulation.isMenuRedirected = false;
		cUI.redirectOnCloseUI = cUI.UI.mainMenu	;
		cUI.sender = cUI.UI.mainMenu;
		cUI.SetUI(cUI.UI.shop);
		eOpenOfferWall.isShowFreeShop = true;
		cHudDialogs.CloseDialog();
	}
}
