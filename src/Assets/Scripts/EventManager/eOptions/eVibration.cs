/*
 * Click handler that toggles vibration through cOptions.
 */
using UnityEngine;

public class eVibration : MonoBehaviour
{
	void OnClick ()
	{
		cOptions.ToggleVibration ();
	}
}
