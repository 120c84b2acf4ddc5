/*
 * Sends the player from a HUD dialog to the shop, wheel or slot machine, chosen by the Type
 * string.
 */
using System;
using UnityEngine;

public class emoreCoinBtn_Click : MonoBehaviour
{
	public string Type;

	void OnClick ()
	{
		// The match is exact and case-sensitive; any other Type does nothing.
		if (Type == "Shop") {
			VisitShop ();
		} else if (Type == "Spin") {
			VisitWheel ();
		} else if (Type == "Slot") {
			VisitSlot ();
		}
	}

	// Update is called once per frame
	void Update ()
	{
	
	}
	
	/// <summary>
	/// Each Visit method clears the redirect flag and sets the main menu as return target and
	/// sender. It then switches the UI and closes the current HUD dialog.
	/// </summary>
	public void VisitShop ()
	{
		gSimulation.isMenuRedirected = false;
		cUI.redirectOnCloseUI = cUI.UI.mainMenu;
		cUI.sender = cUI.UI.mainMenu;
		cUI.SetUI (cUI.UI.shop);
		cHudDialogs.CloseDialog ();
	}
	
	public void VisitSlot ()
	{
		gSimulation.isMenuRedirected = false;
		cUI.redirectOnCloseUI = cUI.UI.mainMenu;
		cUI.sender = cUI.UI.mainMenu;
		cUI.SetUI (cUI.UI.slotMachine);
		cHudDialogs.CloseDialog ();
	}
	
	public void VisitWheel ()
	{
		gSimulation.isMenuRedirected = false;
		cUI.redirectOnCloseUI = cUI.UI.mainMenu;
		cUI.sender = cUI.UI.mainMenu;
		cUI.SetUI (cUI.UI.grandWheel);
		cHudDialogs.CloseDialog ();
	}
}
