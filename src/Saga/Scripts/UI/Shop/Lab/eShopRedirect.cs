/*
 * Opens the shop snapped to the bucks tab, first recording the coin lab as sender and return
 * screen.
 */
using UnityEngine;

public class eShopRedirect : MonoBehaviour {

    void OnClick()
    {
        cUI.redirectOnCloseUI = cUI.UI.coinLab;
        cShop.SetCameraSnap(ShopCameraSnapTabs.snapBucks);
        cUI.sender = cUI.UI.coinLab;
        cUI.SetUI(cUI.UI.shop);
    }
}
