using UnityEngine;

/// <summary>
/// OK button on the "more party bucks" dialog: it hides the dialog and opens the shop on the bucks
/// tab with the slot machine as the return target.
/// </summary>
public class eMorePartyBucksDialogOKClick : MonoBehaviour {

    void OnClick()
    {
        cSlot.HideMorePartyBucksDialog();
        cShop.SetCameraSnap(ShopCameraSnapTabs.snapBucks);
        cUI.redirectOnCloseUI = cUI.UI.slotMachine;
        cUI.sender = cUI.UI.slotMachine;
        cUI.SetUI(cUI.UI.shop);
    }
}
