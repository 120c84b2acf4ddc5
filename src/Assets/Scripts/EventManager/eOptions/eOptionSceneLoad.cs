using UnityEngine;
using Utilities;

public class eOptionSceneLoad : MonoBehaviour
{
	void Awake ()
	{
		cOptions.OnOpen (gameObject);
	}
}
