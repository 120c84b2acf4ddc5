using UnityEngine;

/// <summary>
/// Close button that hides the slot machine's "more gold bars" dialog.
/// </summary>
public class eMoreGoldBarsDialogClose : MonoBehaviour {

    void OnClick()
    {
        cSlot.HideMoreGoldBarDialog();
    }
}
