/*
 * Sets up the prize cabinet screen when its scene object wakes.
 */
using UnityEngine;

public class ePrizeCabinetSceneHelper : MonoBehaviour
{
	void Awake()
	{
		cPrizeCabinet.OnOpen(gameObject);
	}
}
