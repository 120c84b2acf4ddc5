using UnityEngine;

/// <summary>
/// Slot machine button that closes the slot and opens the shop on a chosen tab. When type is 0 it
/// opens the gold bar tab, when type is 1 the bucks tab, and other values do nothing. Clicks while
/// the reels are spinning are ignored. Before SetUI it sets the slot machine as the return target
/// and as the sender.
/// </summary>
public class eMoreGoldBarsOk : MonoBehaviour {

    public int type;
    void OnClick()
    {
        if (!cSlot.isSpinning)
        {

            if (type == 0)
            {
                cSlot.OnClose();
                cShop.SetCameraSnap(ShopCameraSnapTabs.snapGoldBar);
                cUI.redirectOnCloseUI = cUI.UI.slotMachine;
                cUI.sender = cUI.UI.slotMachine;
                cUI.SetUI(cUI.UI.shop);
            }
            else if (type == 1)
            {
                cSlot.OnClose();
                cShop.SetCameraSnap(ShopCameraSnapTabs.snapBucks);
                cUI.redirectOnCloseUI = cUI.UI.slotMachine;
                cUI.sender = cUI.UI.slotMachine;
                cUI.SetUI(cUI.UI.shop);
            }
        }
    }
}
