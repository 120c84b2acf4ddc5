/*
 * On click, shows the internet-required dialog when the device has no network and returns; with a
 * connection nothing further happens here.
 */
using UnityEngine;

public class eRetriveFBState : MonoBehaviour
{
    public void OnClick()
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            cHudDialogs.ShowInternetRequiredDlg();
            return;
        }
    }

}
