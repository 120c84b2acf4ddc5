using UnityEngine;
using Utilities;

public class eFeedback : MonoBehaviour
{
	void OnClick ()
	{
		cOptions.SendFeedback ();
	}
}
