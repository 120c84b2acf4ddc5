/*
 * Click handler that turns notifications on through cOptions.
 */
using UnityEngine;

public class eNotificationsOn : MonoBehaviour
{
	void OnClick ()
	{
		cOptions.NotificationsOn ();
	}
}
