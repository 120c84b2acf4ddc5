/*
 * Closes the instant karma dialog by squashing its group to zero height over 0.2 s; the tween's
 * finish callback then calls Close.
 */
using UnityEngine;

public class eInstandKarmaCloseClick : MonoBehaviour {

    public GameObject dialogGrpoup;
    private TweenScale tweenComp;

    void OnClick()
    {
        tweenComp = dialogGrpoup.GetComponent<TweenScale>();
        tweenComp.from = Vector3.one;
        tweenComp.to = new Vector3(1f, 0f, 1f);
        tweenComp.eventReceiver = this.gameObject;
        tweenComp.callWhenFinished = "Close";
        tweenComp.duration = 0.2f;
        tweenComp.ResetToBeginning();
        tweenComp.Play(true);
        cAudio.PlaySound(cAudio.Sound.InstantKarmaClose);
    }

    void Close()
    {
        // Swapping from and to back restores the opening direction for the tween's next use.
        tweenComp.to = Vector3.one;
        tweenComp.from = new Vector3(1f, 0f, 1f);
        tweenComp.eventReceiver = null;
        cHudDialogs.CloseInstantKarmaDialog();
    }

}
