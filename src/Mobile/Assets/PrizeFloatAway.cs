using UnityEngine;

/// <summary>
/// Makes a collected prize or coin float away and disappear
/// </summary>
public class PrizeFloatAway : MonoBehaviour
{
	/// <summary>
	/// Raises the enable event.
	/// </summary>
	void OnEnable()
	{
		// Change the rigidbody properties and disable colliders
		if (gameObject.tag == "concertEventTag")
		{
			// Kinematic, so physics stops moving the prize and the per-step position changes below
			// drive the float; the collider is turned off so it stops hitting anything.
			GetComponent<Rigidbody>().isKinematic = true;
			GetComponent<BoxCollider>().enabled = false;
		}
		else
		{
			GetComponent<Rigidbody>().isKinematic = true;
			GetComponent<MeshCollider>().enabled = false;
		}

		Quaternion rot = Quaternion.Euler(0.0f, 0.0f, 0.0f);
		Vector3 vec = new Vector3(transform.position.x, transform.position.y, transform.position.z);

		// Instantiate PFX prize or coins
		GameObject pfx_prizeCollect = (GameObject)Instantiate(cSpawner.coinRefData.pfx_prizeCollect, vec, rot);

		// Fix to scale problem by making it a child of coin
		pfx_prizeCollect.transform.parent = transform;

		//reset the rotaion.
		transform.rotation =GetComponent<pOriginalPrizeState>().originalRotation;

		// The prize, and the effect parented to it above, are removed 5 seconds after enabling.
		Destroy(gameObject, 5f);
	}

	/// <summary>
	/// Fixed update method
	/// </summary>
	void FixedUpdate()
	{
		// Moves by a fixed amount every physics step, not scaled by time.
		transform.position += new Vector3(0, (gSimulation.prizeFloatSpeed), 0);
		transform.Rotate(new Vector3(0, (gSimulation.prizeRotSpeed), 0));
	}
}
