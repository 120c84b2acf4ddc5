// Stand-in for NGUI: NGUITools, the activation helpers.
using UnityEngine;

public static class NGUITools
{
	public static void SetActive (GameObject go, bool state)
	{
		if (go != null) go.SetActive(state);
	}

	public static void SetActiveSelf (GameObject go, bool state)
	{
		if (go != null) go.SetActive(state);
	}
}
