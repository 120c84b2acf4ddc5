/*
 * Sways the object with a small random tilt. Start picks one of four directions. Each frame,
 * Update rotates that way until a quaternion component passes a threshold, then rotates back until
 * the component crosses zero. It then snaps to identity and picks a new direction. playForwad
 * tells the outward phase from the return phase.
 */
using System;
using UnityEngine;

public class moveBaloons : MonoBehaviour
{
	/// <summary>
	/// Exactly one flag is set at a time, because SelectRandomDirection clears all four before
	/// setting one.
	/// </summary>
	private bool isBack, isForward, isLeft, isRight;
	private bool playForwad = true;

	void Start ()
	{
		SelectRandomDirection ();
	}

	void Update ()
	{
		if (isBack) {
			if (playForwad) {
				// Speed is re-rolled every frame, so the tilt rate jitters between 1 and 2.5
				// degrees per second.
				float f = UnityEngine.Random.Range(1.0f, 2.5f);
				transform.Rotate (Vector3.back * Time.deltaTime * f);
				// rotation.z is the quaternion's z component, not an angle in degrees.
				if (transform.rotation.z < -0.0138888888888889f) {
					playForwad = false;
				}
			} else if (!playForwad) {
				if (transform.rotation.z < 0) {
					float f = UnityEngine.Random.Range(1.0f, 2.5f);
					transform.Rotate (Vector3.forward * Time.deltaTime * f);
					if (transform.rotation.z >= 0) {
						SelectRandomDirection();
						playForwad = true;
						// Resetting to identity discards drift from uneven frame steps before the
						// next sway.
						gameObject.transform.rotation = Quaternion.identity;
					}
				}
			}
		}
		// The directions are checked in separate ifs, so a direction chosen in an earlier block
		// can start in the same frame.
		if (isForward) {
			if (playForwad) {
				float f = UnityEngine.Random.Range(1.0f, 2.5f);
				transform.Rotate (Vector3.forward * Time.deltaTime * f);
				if (transform.rotation.z > 0.0138888888888889f) {
					playForwad = false;
				}
			} else if (!playForwad) {
				if (transform.rotation.z > 0) {
					float f = UnityEngine.Random.Range(1.0f, 2.5f);
					transform.Rotate (Vector3.back * Time.deltaTime * f);
					if (transform.rotation.z <= 0) {
						SelectRandomDirection();
						playForwad = true;
						gameObject.transform.rotation = Quaternion.identity;
					}
				}
			}
		}
		// Left and Right mirror Back and Forward about the x axis, testing rotation.x.
		if (isLeft) {
			if (playForwad) {
				float f = UnityEngine.Random.Range(1.0f, 2.5f);
				transform.Rotate (Vector3.left * Time.deltaTime * f);
				if (transform.rotation.x < -0.0138888888888889f) {
					playForwad = false;
				}
			} else if (!playForwad) {
				if (transform.rotation.x < 0) {
					float f = UnityEngine.Random.Range(1.0f, 2.5f);
					transform.Rotate (Vector3.right * Time.deltaTime * f);
					if (transform.rotation.x >= 0) {
						SelectRandomDirection ();
						playForwad = true;
						gameObject.transform.rotation = Quaternion.identity;
					}
				}
			}
		}
		if (isRight) {
			if (playForwad) {
				float f = UnityEngine.Random.Range(1.0f, 2.5f);
				transform.Rotate (Vector3.right * Time.deltaTime * f);
				if (transform.rotation.x > 0.0138888888888889f) {
					playForwad = false;
				}
			} else if (!playForwad) {
				if (transform.rotation.x > 0) {
					float f = UnityEngine.Random.Range(1.0f, 2.5f);
					transform.Rotate (Vector3.left * Time.deltaTime * f);
					if (transform.rotation.x <= 0) {
						SelectRandomDirection();
						playForwad = true;
						gameObject.transform.rotation = Quaternion.identity;
					}
				}
			}
		}
	}

	void SelectRandomDirection ()
	{
		// Integer Random.Range excludes the maximum, so randomInt is 1 to 4, one value per
		// direction.
		int randomInt = UnityEngine.Random.Range(1, 5);
		isBack=isLeft=isRight=isForward=false;
		switch (randomInt) {
			case 1:
				isBack = true;
				break;
			case 2:
				isForward = true;
				break;
			case 3:
				isLeft =true;
				break;
			case 4:
				isRight = true;
				break;
		}
	}
}
