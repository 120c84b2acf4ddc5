using UnityEngine;
using Framework;
using Framework.States;


public class eDontDestroyOnLoad : MonoBehaviour
{
	private void Awake()
	{
		DontDestroyOnLoad(gameObject);
	}
}
