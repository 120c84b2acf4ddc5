using UnityEngine;
using Framework;
using Framework.States;
using Framework.Home;
using CoinParty.Ui.Treatment;
using UnityEngine.Assertions;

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
