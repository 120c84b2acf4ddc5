/*
 * Clicking only writes a debug log line.
 */
using UnityEngine;

public class eFBFriendsClick : MonoBehaviour {
	
	public void OnClick() {
		Debug.Log("fb friends...");
	}
}
