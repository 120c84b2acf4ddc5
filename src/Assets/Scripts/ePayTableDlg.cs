/*
 * Slides the pay table dialog in from the right and out to the left with one TweenPosition whose
 * endpoints are reset on each call. A touch blocker stays active while the dialog is up.
 */
using UnityEngine;

public class ePayTableDlg : MonoBehaviour
{

    public TweenPosition payTableAnimTween;
    public GameObject payTableDlg;
    public GameObject touchBlocker;
    public void ShowPayTableDlg()
    {
        
        // Cancelling a pending HideDlg stops an earlier close from deactivating a dialog that has
        // just been reopened.
        CancelInvoke("HideDlg");
        touchBlocker.SetActive(true);
        payTableDlg.SetActive(true);
        payTableAnimTween.from = new Vector3(690f, 0f, 0f);
        payTableAnimTween.to = Vector3.zero;

        payTableAnimTween.ResetToBeginning();
        payTableAnimTween.enabled = true;
    }

    public void HidePayTableDlg()
    {
        
        // The dialog and blocker are turned off 0.3 s later, which gives the slide-out that long
        // to play.
        Invoke("HideDlg", 0.3f);
        payTableAnimTween.from = Vector3.zero;
        payTableAnimTween.to = new Vector3(-690f, 0f, 0f);
        payTableAnimTween.ResetToBeginning();
        payTableAnimTween.enabled = true;
         
    }
    void HideDlg()
    {
        touchBlocker.SetActive(false);
        payTableDlg.SetActive(false);
    }
}
