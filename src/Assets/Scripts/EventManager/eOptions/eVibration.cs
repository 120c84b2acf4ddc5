using UnityEngine;
using Utilities;

public class eVibration : MonoBehaviour
{
	void OnClick ()
	{
		cOptions.ToggleVibration ();
	}
}
