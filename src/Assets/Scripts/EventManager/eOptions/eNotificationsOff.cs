/*
 * Click handler that turns notifications off through cOptions.
 */
using UnityEngine;

public class eNotificationsOff : MonoBehaviour
{
	void OnClick ()
	{
		cOptions.NotificationsOff ();
	}
}
