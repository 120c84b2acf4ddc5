using UnityEngine;
using Utilities;

public class eNotificationsOn : MonoBehaviour
{
	void OnClick ()
	{
		cOptions.NotificationsOn ();
	}
}
