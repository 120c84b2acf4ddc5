using UnityEngine;
using Utilities;

public class eNotificationsOff : MonoBehaviour
{
	void OnClick ()
	{
		cOptions.NotificationsOff ();
	}
}
