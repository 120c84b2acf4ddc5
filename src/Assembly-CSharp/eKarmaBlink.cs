/*
 * Blinks a widget once: StartAlpha fades it in, and its finish callback ReverseAlpha fades it back
 * out.
 */
using UnityEngine;

public class eKarmaBlink : MonoBehaviour
{
	TweenAlpha tween;

	public void StartAlpha()
	{
		if(tween == null)
		{
			tween = GetComponent<TweenAlpha>();
		}
		tween.from = 0;
		tween.to = 1;
		tween.callWhenFinished = "ReverseAlpha";
		tween.ResetToBeginning();
		tween.Play(true);
	}
	
	public void ReverseAlpha()
	{
		if(tween == null)
		{
			tween = GetComponent<TweenAlpha>();
		}
		tween.from = 1;
		tween.to = 0;
		// No finish callback is set here, so the blink stops after one cycle.
		tween.callWhenFinished = string.Empty;
		tween.ResetToBeginning();
		tween.Play(true);
	}
}
