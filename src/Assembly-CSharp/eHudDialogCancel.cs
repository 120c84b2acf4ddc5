/*
 * Clicking closes the current HUD dialog; the dialog-specific branches add nothing.
 */
using UnityEngine;

public class eHudDialogCancel : MonoBehaviour {

	void OnClick() {
        if (cHudDialogs.currentDialogId == mHudDialogs.DialogId.hallofFameLogin)
        {        
        }
        else if (cHudDialogs.currentDialogId == mHudDialogs.DialogId.saveState)
        {
        }
		
		cHudDialogs.CloseDialog();
	}

}
