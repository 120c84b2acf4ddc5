/*
 * Fades the info dialog out on tap. Both tweens restart and run 0.5 s from their start alpha (0.7
 * for the background, 1.0 for the text) to 0. When the background tween finishes, it calls
 * TweenFinishCallBack by name, which hides DialogGroup and accepts taps again.
 */
using UnityEngine;

public class eInfoDlgTapped : MonoBehaviour
{
    public GameObject DialogGroup;
    public GameObject dlgBg;
    public GameObject dlgText;
    private bool isAnimationFinished = true;
    private void Start()
    {
    }

    private void OnClick()
    {
        // Ignores taps while a fade is still running.
        if (isAnimationFinished)
        {
            isAnimationFinished = false;
            TweenAlpha bgTw = dlgBg.GetComponent<TweenAlpha>();
            TweenAlpha dlgTw = dlgText.GetComponent<TweenAlpha>();
            bgTw.from = 0.7f;
            dlgTw.from = 1.0f;
            bgTw.to = 0.0f;
            dlgTw.to = 0.0f;
            bgTw.duration = 0.5f;
            dlgTw.duration = 0.5f;
            bgTw.eventReceiver = this.gameObject;
            bgTw.callWhenFinished = "TweenFinishCallBack";
            bgTw.ResetToBeginning();
            bgTw.Play(true);
            dlgTw.ResetToBeginning();
            dlgTw.Play(true);
        }
    }

    public void TweenFinishCallBack()
    {
        isAnimationFinished = true;
        NGUITools.SetActive(DialogGroup, false);
    }

    private void Update()
    {
    }
}
