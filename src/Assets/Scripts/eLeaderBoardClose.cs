/*
 * Close button of the leaderboard dialog: destroys the rows held in KTPlayDelegate's global and
 * friend lists, clears the HUD busy flag and hides the dialog.
 */
using UnityEngine;

public class eLeaderBoardClose : MonoBehaviour {

    public static pUIHudDialogReferences refs = null;

    void Awake()
    {
        refs = GameObject.Find("UIHudDialogReferences").GetComponent<pUIHudDialogReferences>();      
    }
    
    void OnClick()
    {
        eHudDlgLeaderBoard.ClearObj(KTPlayDelegate.GlobalObjList);
        eHudDlgLeaderBoard.ClearObj(KTPlayDelegate.FriendObjList);

        cHudDialogs.dialogBusy = false;
        refs.LeaderBoardDlgGroup.SetActive(false);
    }
}
