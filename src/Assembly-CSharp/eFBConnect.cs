/*
 * Clicking shows the internet-required dialog when the device has no network.
 */
using UnityEngine;

public class eFBConnect : MonoBehaviour {

	public void OnClick() {
		if(Application.internetReachability == NetworkReachability.NotReachable) {
			cHudDialogs.ShowInternetRequiredDlg();
			return;
		}
	}
}
