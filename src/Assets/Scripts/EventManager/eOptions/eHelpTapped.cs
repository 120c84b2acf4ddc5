/*
 * Click handler that asks cOptions to go to the help page.
 */
using UnityEngine;

public class eHelpTapped : MonoBehaviour
{
	void OnClick ()
	{
		cOptions.GotoHelp ();
	}
}
