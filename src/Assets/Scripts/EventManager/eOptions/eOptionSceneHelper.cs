using UnityEngine;
using Utilities;

public class eOptionSceneHelper : MonoBehaviour
{
	void Awake ()
	{
		cOptions.Initialize ();
		cOptions.OnOpen (gameObject);
	}
}
