/*
 * Click handler that turns music on through cOptions.
 */
using UnityEngine;

public class eMusicOn : MonoBehaviour
{
	void OnClick ()
	{
		cOptions.MusicOn ();
	}
}
