using UnityEngine;
using Utilities;

public class eMusicOn : MonoBehaviour
{
	void OnClick ()
	{
		cOptions.MusicOn ();
	}
}
