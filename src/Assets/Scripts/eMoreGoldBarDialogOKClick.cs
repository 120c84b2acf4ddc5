using UnityEngine;

/// <summary>
/// OK button on the "more gold bars" dialog: it hides the dialog and opens the shop on the gold bar
/// tab.
/// </summary>
public class eMoreGoldBarDialogOKClick : MonoBehaviour {

    void OnClick()
    {
        cSlot.HideMoreGoldBarDialog();
        cShop.SetCameraSnap(ShopCameraSnapTabs.snapGoldBar);
        // The return target and the sender are set before SetUI, so they are in place when the
        // shop opens.
        cUI.redirectOnCloseUI = cUI.UI.slotMachine;
        cUI.sender = cUI.UI.slotMachine;
        cUI.SetUI(cUI.UI.shop);
    }
}
