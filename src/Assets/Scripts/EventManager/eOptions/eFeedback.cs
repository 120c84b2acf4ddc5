/*
 * Click handler that asks cOptions to send feedback.
 */
using UnityEngine;

public class eFeedback : MonoBehaviour
{
	void OnClick ()
	{
		cOptions.SendFeedback ();
	}
}
