/*
 * Handles trigger entries, logging the message of any exception raised.
 */
using UnityEngine;

public class eRotationDefreeze : MonoBehaviour
{
	void OnTriggerEnter (Collider other)
	{
		try
		{
			if (other.gameObject.tag == "prize")
			{
			}
		}
		catch (System.Exception e)
		{
			Debug.LogError(e.Message);
		}
	}
}
