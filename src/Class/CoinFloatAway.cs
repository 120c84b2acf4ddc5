using UnityEngine;

public class CoinFloatAway : MonoBehaviour
{
	private float coinFloatSpeedX = 0.025f;
	
	void OnEnable ()
	{
		//remove collider and make the game object static so that it does not get effected by gravity
		transform.GetComponent<Rigidbody> ().isKinematic = true;
		transform.GetComponent<MeshCollider> ().enabled = false;
		
		Quaternion rotate = Quaternion.Euler (0f, 0f, 0f);
		Vector3 pos = new Vector3 (transform.position.x, transform.position.y, transform.position.z);
		GameObject newObj = (GameObject)Instantiate (cSpawner.coinRefData.pfx_prizeCollect, pos, rotate);

		// Parent the effect so it follows the coin and is destroyed with it after five seconds.
		newObj.transform.parent=this.gameObject.transform;

		//change the rotation to display propelly in vertical mode
		transform.rotation = Quaternion.Euler (90f, 0f, 0f);
		transform.GetChild (0).transform.rotation = Quaternion.identity;

		// Coins right of centre drift left, the rest drift right, so each floats toward the
		// middle.
		if (transform.position.x > 0) {
			coinFloatSpeedX = -coinFloatSpeedX;
		}

		//destroy after showing some particle
		Destroy (gameObject, 5f);
	}

	void FixedUpdate ()
	{
		//make it float up
		transform.position += new Vector3 (coinFloatSpeedX, gSimulation.coinFloatSpeedY, 0f);
		transform.Rotate (new Vector3 (0f, 10f, 0f));
	}
}
