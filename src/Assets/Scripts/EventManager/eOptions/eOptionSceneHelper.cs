/*
 * On Awake, runs cOptions.Initialize before passing this object to OnOpen.
 */
using UnityEngine;

public class eOptionSceneHelper : MonoBehaviour
{
	void Awake ()
	{
		cOptions.Initialize ();
		cOptions.OnOpen (gameObject);
	}
}
