// Stand-in for NGUI: TweenAlpha fades the widget on its object from..to.
using UnityEngine;

public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;
	UIWidget mWidget;

	protected override void OnUpdate (float factor, bool isFinished)
	{
		if (mWidget == null) mWidget = GetComponent<UIWidget>();
		if (mWidget != null) mWidget.alpha = Mathf.Lerp(from, to, factor);
	}
}
