/*
 * Click handler that returns the UI to the main menu.
 */
using UnityEngine;

public class eOptionsClose : MonoBehaviour
{
	void OnClick ()
	{
		cUI.SetUI (cUI.UI.mainMenu);
	}
}
