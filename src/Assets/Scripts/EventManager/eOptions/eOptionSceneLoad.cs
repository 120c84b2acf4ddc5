/*
 * On Awake, passes this object to cOptions.OnOpen without calling Initialize.
 */
using UnityEngine;

public class eOptionSceneLoad : MonoBehaviour
{
	void Awake ()
	{
		cOptions.OnOpen (gameObject);
	}
}
