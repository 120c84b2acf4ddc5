/*
 * Leaves the lab by switching the UI to the main menu.
 */
using UnityEngine;

public class eLabCloseClick : MonoBehaviour
{
	void OnClick()
	{
		cUI.SetUI(cUI.UI.mainMenu);
	}
}
