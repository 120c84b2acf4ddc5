/*
 * Button that closes the purchase dialog through cHudDialogs.
 */
using UnityEngine;

public class eShopDlgClosed : MonoBehaviour 
{
    public void OnClick()
    {
       cHudDialogs.ClosePurchaseDialog();
    }
}
