/*
 * Slides the menu panel 600 units left for more, or back to its origin, over 0.3 s.
 */
using UnityEngine;

public class eMenuMoreBtnClick : MonoBehaviour
{
	public TweenPosition tween;
	/// <summary>
	/// Chooses which way the click slides the panel.
	/// </summary>
	public type tweenType;
	public enum type {
		more,
		back
	}

	void OnClick()
	{
		if(tweenType == type.more)
		{
            tween.from = Vector3.zero;
            tween.to = new Vector3(-600, 0, 0);
            tween.ResetToBeginning();
			tween.duration = 0.3f;
			tween.Play(true);
		}
		if(tweenType == type.back)
		{
            tween.to = Vector3.zero;
            tween.from = new Vector3(-600, 0, 0);
            tween.ResetToBeginning();
			tween.duration = 0.3f;
			tween.Play(true);
		}
	}
}
