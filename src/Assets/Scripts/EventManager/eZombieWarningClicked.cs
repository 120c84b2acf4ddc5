/*
 * Marks the zombie dialog as shown on tap, shows it, then cancels any pending zombie dialog.
 */
using UnityEngine;

public class eZombieWarningClicked : MonoBehaviour
{
    void OnClick()
    {
        gSimulation.isZombiedlgShownOnTap = true;
        cHudDialogs.ShowZombieDialog();

        cHudDialogs.CancelDialogType(mHudDialogs.DialogId.zombie);
    }
}
