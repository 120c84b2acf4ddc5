using UnityEngine;
using Utilities;

public class eSoundOn : MonoBehaviour
{
	void OnClick ()
	{
		cOptions.SoundOn ();
	}
}
