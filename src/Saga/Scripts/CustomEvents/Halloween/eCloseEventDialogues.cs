/*
 * Closes the event rewards dialog through cHudDialogs on click.
 */
using UnityEngine;

public class eCloseEventDialogues : MonoBehaviour
{
    void OnClick()
    {
        cHudDialogs.HideEventRewardsCollectDialog();
    }
}
