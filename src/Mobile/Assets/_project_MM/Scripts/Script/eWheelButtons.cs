/*
 * Click handlers for the wheel. Buying tokens closes its dialog and opens the shop on the spin
 * tab, returning to the wheel. Spin and close are ignored while a spin or dialog is active.
 */
using UnityEngine;

public class eWheelButtons : MonoBehaviour
{
	public enum ButtonName
	{
		YellowTop,
		ViaDialog
	}
	
	public ButtonName buttonName;
	
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	public void BuyMoreTokenClick()
	{
		cWheel.MoreTokensDialogClosed();
		
		cShop.SetCameraSnap(ShopCameraSnapTabs.snapSpin);
		
		cUI.redirectOnCloseUI = cUI.UI.grandWheel;
		
		cUI.sender = cUI.UI.grandWheel;
			
		cUI.SetUI(cUI.UI.shop);
	}
	
	public void WheelSpinClick ()
	{
		if (cWheel.dialogOn || cWheel.spinOn)
			return;
		
		cWheel.DoSpin();
	}
	
	public void WheelCloseClick ()
	{
        // Closing is also blocked at the tutorial's SelectMenu step.
        if (cTutorial.isTutorialMode && cTutorial.tutorialStep == cTutorial.TutorialSteps.SelectMenu) { return; }
		
		if (cWheel.spinOn || cWheel.dialogOn){ return; }
		
		cUI.SetUI(cUI.UI.mainMenu);
	}
}
