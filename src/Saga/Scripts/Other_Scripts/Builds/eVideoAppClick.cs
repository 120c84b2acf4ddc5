/*
 * Clickable only in development builds. Each click toggles the flag and passes it to the HUD.
 */
using UnityEngine;

public class eVideoAppClick : MonoBehaviour
{
	void Start()
	{
		if(!gSimulation.isDevelopmentBuild)
		{
			GetComponent<BoxCollider>().enabled = false;
		}
	}
	
	void OnClick()
	{
		gSimulation.isDevelopmentBuild = !gSimulation.isDevelopmentBuild;
		cHud.CheckDevelopmentBuild(gSimulation.isDevelopmentBuild);
	}
}
