/*
 * Calls cSpawner.SpawnPrize each time the object is clicked.
 */
using UnityEngine;

public class eTempPrizeSpawn : MonoBehaviour {
	void OnClick()
	{
		cSpawner.SpawnPrize();		
	}
}
