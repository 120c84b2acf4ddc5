/*
 * Closes the more-tokens dialog and opens the shop on its spin tab, returning to the wheel
 * afterward. Clicks are ignored in tutorial mode.
 */
using UnityEngine;

public class eMoreTokensOk : MonoBehaviour
{

	public enum ButtonName
	{
		YellowTop,
		ViaDialog
	}

	public ButtonName buttonName;

	void OnClick ()
	{
		if (cTutorial.isTutorialMode){ return; }
		
		cWheel.MoreTokensDialogClosed();
		
		cShop.SetCameraSnap(ShopCameraSnapTabs.snapSpin);
		
		cUI.redirectOnCloseUI = cUI.UI.grandWheel;
		
		cUI.sender = cUI.UI.grandWheel;
		
		cUI.SetUI(cUI.UI.shop);
	}
}
