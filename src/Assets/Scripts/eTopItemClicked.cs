using UnityEngine;

/// <summary>
/// Shop tab button that snaps the shop camera to its tab; it does nothing while the free shop is
/// open.
/// </summary>
public class eTopItemClicked : MonoBehaviour {

    public ShopCameraSnapTabs snapToTab;
    void OnClick()
    {
        if (!cShop.isFreeShopOpen)
        {
            cShop.SetCameraSnap(snapToTab);
            cShop.SnapCameraToTab();
        }

    }
}
