using UnityEngine;
using Utilities;

public class eMusicOff : MonoBehaviour
{
	void OnClick ()
	{
		cOptions.MusicOff ();
	}
}
