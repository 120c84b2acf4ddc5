// Stand-in for NGUI: UISpriteAnimation steps through its frames at framesPerSecond once started (ResetToBeginning); without loop it stops after the last.
using UnityEngine;

public class UISpriteAnimation : MonoBehaviour
{
	public int framesPerSecond = 30;
	public int frames = 10;
	public bool loop = false;
	bool mActive = false;
	float mDelta = 0f;
	int mIndex = 0;

	public bool isPlaying { get { return mActive; } }

	void Update ()
	{
		if (!mActive) return;
		mDelta += Time.deltaTime;
		float rate = 1f / framesPerSecond;

		while (mActive && rate < mDelta)
		{
			mDelta -= rate;
			if (++mIndex >= frames)
			{
				mIndex = 0;
				mActive = loop;
			}
		}
	}

	public void ResetToBeginning ()
	{
		mActive = true;
		mIndex = 0;
		mDelta = 0f;
	}
}
