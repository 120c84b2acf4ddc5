using UnityEngine;

/// <summary>
/// Close button that hides the slot machine's "more party bucks" dialog.
/// </summary>
public class eMoreBucksDialogClose : MonoBehaviour {

    void OnClick()
    {
        cSlot.HideMorePartyBucksDialog();
    }
}
