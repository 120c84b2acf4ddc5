/*
 * Calls cWheel.OnOpen once, when Unity starts this component.
 */
using UnityEngine;

public class eWheelSceneHelper : MonoBehaviour
{
	void Start()
	{
		cWheel.OnOpen();
	}
}
