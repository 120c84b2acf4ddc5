// Stand-in for NGUI: SpringPosition springs the (world or local) position towards target, then disables itself.
using UnityEngine;

public class SpringPosition : MonoBehaviour
{
	public Vector3 target = Vector3.zero;
	public float strength = 10f;
	public bool worldSpace = false;
	public bool ignoreTimeScale = false;
	float mThreshold = 0f;

	void Update ()
	{
		Vector3 pos = worldSpace ? transform.position : transform.localPosition;
		if (mThreshold == 0f) mThreshold = (target - pos).sqrMagnitude * 0.001f;

		// NGUIMath.SpringLerp: one Lerp by strength/1000 per millisecond
		float ms = Mathf.Min(Time.deltaTime, 1f) * 1000f;
		pos = Vector3.Lerp(pos, target, 1f - Mathf.Pow(1f - 0.001f * strength, ms));

		if (mThreshold >= (target - pos).sqrMagnitude)
		{
			pos = target;
			enabled = false;
		}
		if (worldSpace) transform.position = pos;
		else transform.localPosition = pos;
	}

	public static SpringPosition Begin (GameObject go, Vector3 pos, float strength)
	{
		SpringPosition sp = go.GetComponent<SpringPosition>();
		if (sp == null) sp = go.AddComponent<SpringPosition>();
		sp.target = pos;
		sp.strength = strength;
		sp.mThreshold = 0f;
		sp.enabled = true;
		return sp;
	}
}
