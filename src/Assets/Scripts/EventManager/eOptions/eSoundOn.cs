/*
 * Click handler that turns sound on through cOptions.
 */
using UnityEngine;

public class eSoundOn : MonoBehaviour
{
	void OnClick ()
	{
		cOptions.SoundOn ();
	}
}
