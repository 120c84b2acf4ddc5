/*
 * Click handler that turns sound off through cOptions.
 */
using UnityEngine;

public class eSoundOff : MonoBehaviour
{
	void OnClick ()
	{
		cOptions.SoundOff ();
	}
}
