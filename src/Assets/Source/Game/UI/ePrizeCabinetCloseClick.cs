/*
 * A click leaves the prize cabinet for the main menu screen.
 */
using UnityEngine;

public class ePrizeCabinetCloseClick : MonoBehaviour
{
	void OnClick()
	{
		cUI.SetUI(cUI.UI.mainMenu);
	}
}
