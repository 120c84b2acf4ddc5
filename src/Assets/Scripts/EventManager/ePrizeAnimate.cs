/*
 * Spins the prize bar icon about Y at speed degrees per second. FloatAway tweens it from y -17.76
 * up to 300.
 */
using UnityEngine;
using System.Collections;

public class ePrizeAnimate : MonoBehaviour
{
    public float speed = 20.0f;

    // Update is called once per frame
    void Update ()
    {
        transform.Rotate(0, speed * Time.deltaTime, 0);
    }

    /// <summary>
    /// Must be started with StartCoroutine. It resets the prize bar half a second after the float
    /// begins.
    /// </summary>
    public IEnumerator AnimatePrizeBar()
    {
        FloatAway();

        yield return new WaitForSeconds(0.5f);

        cHud.ResetPrizeBar();
    }

    public void FloatAway ()
    {
        cAudio.PlaySound(cAudio.Sound.prizeBarFull);
        TweenPosition tween = gameObject.GetComponent<TweenPosition>();
        tween.from = new Vector3(0, -17.76f, 0);
        tween.to = new Vector3(0, 300.0f, 0);
        tween.ResetToBeginning();
        tween.Play(true);
    }

    /// <summary>
    /// Puts the object back at the tween's start height.
    /// </summary>
    public void AnimationFinished ()
    {
        gameObject.transform.localPosition = new Vector3(0, -17.76f, 0);
    }
}
