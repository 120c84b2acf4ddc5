/*
 * Drives the slot machine's win banner as a chain of NGUI tweens. Enabling the object replays the
 * scale tween. PlayWinRotation runs a rotation, then a fade, then a move, through two chained
 * coroutines. ShowWinLabel and ShowBoxes reveal the other pieces and queue cSlot's star animation,
 * and resetStates hides them and returns winSprite to its start pose.
 */
using UnityEngine;
using System.Collections;

public class SlotMachineWInAnimation : MonoBehaviour {
         
    public GameObject winSprite;
    public GameObject boxes;
    public GameObject label;
    public GameObject winShine;
    public UISprite winBoxLeft;
    public UISprite winBoxRight;
    void OnEnable()
    {
        winSprite.SetActive(true);
        winSprite.GetComponent<TweenScale>().ResetToBeginning();
        winSprite.GetComponent<TweenScale>().Play(true);
    }
    public void ShowWinLabel()
    {
        NGUITools.SetActive(label, true);
        NGUITools.SetActive(winShine, true);
        // Invoke finds the method by its name, so renaming PlayDelayedStarAnim stops the star
        // animation without any error; the star starts 0.3 s after the label appears.
        Invoke("PlayDelayedStarAnim", 0.3f);

    }
    private void PlayDelayedStarAnim()
    {
        cSlot.PlayStarAnim();
    }
    public void PlayWinRotation()
    {
        winSprite.GetComponent<TweenRotation>().ResetToBeginning();
        winSprite.GetComponent<TweenRotation>().Play(true);

        // The chain runs 0.4 s of rotation, then UpdateAlpha stops it and fades, and 0.2 s later
        // UpdatePosition stops the fade and moves the sprite.
        StartCoroutine("UpdateAlpha");
    }
    public void ShowBoxes()
    {
        NGUITools.SetActive(boxes, true);
        winBoxLeft.GetComponent<TweenAlpha>().ResetToBeginning();
        winBoxLeft.GetComponent<TweenAlpha>().Play(true);

        winBoxRight.GetComponent<TweenAlpha>().ResetToBeginning();
        winBoxRight.GetComponent<TweenAlpha>().Play(true);
    }
    IEnumerator UpdateAlpha()
    {
        yield return new WaitForSeconds(0.4f);
        winSprite.GetComponent<TweenRotation>().Play(false);
        winSprite.GetComponent<TweenRotation>().enabled = false;
        // The rotation is zeroed after its tween is disabled, so the sprite ends upright wherever
        // the spin had reached.
        winSprite.transform.localRotation = Quaternion.identity;
        winSprite.GetComponent<TweenAlpha>().Play(true);

        StartCoroutine("UpdatePosition");
    }
    IEnumerator UpdatePosition()
    {
        yield return new WaitForSeconds(0.2f);
        winSprite.GetComponent<TweenAlpha>().Play(false);
        winSprite.GetComponent<TweenAlpha>().enabled = false;
        // This needs a UILabel on winSprite; resetting alpha to 1 keeps the banner fully visible
        // during the move, however far the fade had gone.
        winSprite.GetComponent<UILabel>().alpha = 1.0f;
        winSprite.GetComponent<TweenPosition>().Play(true);
    }

    public void resetStates()
    {
        NGUITools.SetActive(label, false);
        NGUITools.SetActive(boxes, false);
        NGUITools.SetActive(winShine, false);
        // Puts winSprite back at y = 80 with no rotation, so the next win's tweens start from a
        // known pose.
        winSprite.transform.localPosition = new Vector3(0f,80f,0f);
        winSprite.transform.localRotation = Quaternion.identity;
    }
}
