using UnityEngine;

public class eFBFriendsClick : MonoBehaviour {
	
	public void OnClick() {
		DebugUtility.Debug.Log("fb friends...");
	}
}
