// Stand-in for NGUI: TweenAlpha fades the widget on its object from..to.
using UnityEngine;

public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;

	protected override void OnUpdate (float factor)
	{
		GetComponent<UIWidget>().alpha = Mathf.Lerp(from, to, factor);
	}
}
