using UnityEngine;
using Utilities;

public class eSoundOff : MonoBehaviour
{
	void OnClick ()
	{
		cOptions.SoundOff ();
	}
}
