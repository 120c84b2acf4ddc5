/*
 * Receives click messages on its object and takes no action on them.
 */
using UnityEngine;
 
public class eSpeedUpOK : MonoBehaviour 
{

	void OnClick()
	{
	}
}
