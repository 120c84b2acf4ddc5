using UnityEngine;
using Framework;
using Framework.States;

public class eFBFriendsClick : MonoBehaviour {
	
	public void OnClick() {
		DebugUtility.Debug.Log("fb friends...");
	}
}
