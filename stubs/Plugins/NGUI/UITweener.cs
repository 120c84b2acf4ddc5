// Stand-in for NGUI: UITweener, the tweens' base; runs over duration after delay, and a finished Once tween disables itself, runs onFinished, then sends callWhenFinished.
using UnityEngine;
using System.Collections.Generic;

public abstract class UITweener : MonoBehaviour
{
	/// <summary>
	/// Only Once exists here; NGUI's tweener also has Loop and PingPong.
	/// </summary>
	public enum Style
	{
		Once,
	}

	static UITweener current;

	public Style style = Style.Once;
	public float delay = 0f;
	public float duration = 1f;
	public List<EventDelegate> onFinished = new List<EventDelegate>();
	public GameObject eventReceiver;
	public string callWhenFinished;

	bool mStarted = false;
	float mStartTime = 0f;
	float mDuration = 0f;
	float mAmountPerDelta = 1000f;
	float mFactor = 0f;
	List<EventDelegate> mTemp = null;

	float amountPerDelta
	{
		get
		{
			if (mDuration != duration)
			{
				mDuration = duration;
				float sign = mAmountPerDelta < 0f ? -1f : 1f;
				mAmountPerDelta = Mathf.Abs(duration > 0f ? 1f / duration : 1000f) * sign;
			}
			return mAmountPerDelta;
		}
	}

	void Start ()
	{
		Update();
	}

	void Update ()
	{
		// Always scaled game time here; NGUI's tweener reads real time when ignoreTimeScale is
		// set.
		float delta = Time.deltaTime;
		float time = Time.time;

		if (!mStarted)
		{
			mStarted = true;
			mStartTime = time + delay;
		}
		if (time < mStartTime) return;

		mFactor += amountPerDelta * delta;

		if (duration == 0f || mFactor > 1f || mFactor < 0f)
		{
			mFactor = Mathf.Clamp01(mFactor);
			OnUpdate(mFactor);
			enabled = false;

			if (current == null)
			{
				current = this;

				// Delegates removed while they run stay removed; the others persist.
				mTemp = onFinished;
				onFinished = new List<EventDelegate>();
				EventDelegate.Execute(mTemp);
				for (int i = 0; i < mTemp.Count; ++i)
					EventDelegate.Add(onFinished, mTemp[i]);
				mTemp = null;

				if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished))
					eventReceiver.SendMessage(callWhenFinished, this, SendMessageOptions.DontRequireReceiver);

				current = null;
			}
		}
		else OnUpdate(mFactor);
	}

	public void AddOnFinished (EventDelegate.Callback del)
	{
		EventDelegate.Add(onFinished, del);
	}

	public void RemoveOnFinished (EventDelegate del)
	{
		onFinished.Remove(del);
		if (mTemp != null) mTemp.Remove(del);
	}

	public void Play ()
	{
		Play(true);
	}

	public void Play (bool forward)
	{
		mAmountPerDelta = Mathf.Abs(amountPerDelta);
		if (!forward) mAmountPerDelta = -mAmountPerDelta;
		enabled = true;
		Update();
	}

	public void ResetToBeginning ()
	{
		mStarted = false;
		mFactor = (amountPerDelta < 0f) ? 1f : 0f;
		OnUpdate(mFactor);
	}

	protected abstract void OnUpdate (float factor);
}
