/*
 * Click handler that turns music off through cOptions.
 */
using UnityEngine;

public class eMusicOff : MonoBehaviour
{
	void OnClick ()
	{
		cOptions.MusicOff ();
	}
}
