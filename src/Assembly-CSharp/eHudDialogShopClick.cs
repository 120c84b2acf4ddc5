/*
 * Clicking closes the dialog and opens the shop, with offerWallOpen choosing the free-shop view.
 */
using UnityEngine;


public class eHudDialogShopClick : MonoBehaviour
{

	public bool offerWallOpen;

	void OnClick()
	{
		cShop.isFreeShopRedirect = offerWallOpen;
		cHudDialogs.CloseDialog();
		cUI.redirectOnCloseUI = cUI.UI.mainMenu	;
		cUI.sender = cUI.UI.mainMenu;
		cUI.SetUI(cUI.UI.shop);
	}
}
