/*
 * Drives a monkey that walks forward to targetZ, throws coconuts at a target and then walks back.
 * Each throw starts from the Throw trigger and runs a coroutine. That coroutine launches a
 * cannonMissile copy, waits, and refills the coconut in the basket. It then either turns the
 * monkey to the next angle in rotationValue or, once rotationIndex reaches powerValue, turns it
 * back to zero. Update detects each new angle, fires the next Throw and restarts the coroutine, so
 * the steps chain until the monkey faces forward again and sets isMoveForward false to retreat.
 */
using UnityEngine;
using System.Collections;

public class MonkeyCoconutAnimation : MonoBehaviour
{
	public float zSpeed;
	public float targetZ;
	public bool isMoveForward = true;
	public float yRotationSpeed;
	private float velocityFactor;
	public GameObject spawnSource;
	public GameObject targetSource;

	private static pInactiveReferences refs;
	public GameObject coconut;
	public GameObject coconutRef;
	public Vector3 coconutRefDefaultPos;
	
	private Vector3 defaultPosition;
	private bool isAnimationPlay;
	private Animator monkeyAnimator;

	bool isRotating;
	int rotationIndex;
	bool rotateToDefault;
	int[] rotationValue = new int[] {
		18,
		0,
		342,
		360
	};

	/// <summary>
	/// With the default of 10, the first throw plus ten turned throws make eleven in all before the
	/// monkey turns back.
	/// </summary>
	public static int powerValue = 10;

	void Start ()
	{
		Initialize ();
	}

	void Initialize ()
	{
		// Requires an object named InactiveReferences in the scene; the found component is shared
		// by every instance through the static field.
		refs=GameObject.Find("InactiveReferences").GetComponent<pInactiveReferences>();
		this.defaultPosition = gameObject.transform.position;
		coconutRefDefaultPos = coconutRef.transform.localPosition;
		isAnimationPlay = false;

		isRotating = false;
		rotationIndex = 0;
		rotateToDefault = false;
		velocityFactor = 25.0f;
		monkeyAnimator = this.GetComponent<Animator> ();
	}
	
	void Update ()
	{
		if (isMoveForward) {
			if (transform.position.z < targetZ) {
				transform.Translate (new Vector3 (0, 0, zSpeed) * Time.deltaTime);
			} else {
				if (!isAnimationPlay) {
					monkeyAnimator.SetTrigger ("Throw");
					isAnimationPlay = true;
					StartCoroutine (waitBeforeThorwAndRotation ());
				}
			}
		}

		if (!isMoveForward) {
			if (transform.position.z > defaultPosition.z) {
				transform.Translate (new Vector3 (0, 0, -zSpeed) * Time.deltaTime);
			}
		}

		if (isRotating) {
			transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.Euler (new Vector3 (0, rotationValue [rotationIndex % rotationValue.Length], 0)), yRotationSpeed * Time.deltaTime);
			// Rounding lets the 360 entry match once the angle reaches 359.5; the modulo cycles
			// the index through the four angles.
			if (Mathf.Round (transform.eulerAngles.y) == rotationValue [rotationIndex % rotationValue.Length]) {
				monkeyAnimator.SetTrigger ("Throw");
				isRotating = false;
				rotationIndex += 1;
				StartCoroutine (waitBeforeThorwAndRotation ());
			}
		}

		if (rotateToDefault) {
			transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.Euler (new Vector3 (0, 0, 0)), yRotationSpeed * Time.deltaTime);
			if (Mathf.Round (transform.eulerAngles.y) == 0) {
				isMoveForward=false;
			}
		}

		if (isCoconutMoveUpfromBasket) {
			if (coconutRef.transform.localPosition.y < coconutRefDefaultPos.y) {
				coconutRef.transform.Translate (new Vector3 (0, 2.0f, 0) * Time.deltaTime);
			} else {
				isCoconutMoveUpfromBasket = false;
			}
		}
	}

	void ThorwCoconut ()
	{
		coconutRef.SetActive (false);
		Vector3 source = Vector3.zero;
		Vector3 target = Vector3.zero;
		GameObject clone = null;
		Vector3 targetPos = Vector3.zero;

		source = spawnSource.transform.position;
		targetPos = targetSource.transform.position;

		clone = (GameObject)Instantiate(refs.cannonMissile, source, Quaternion.Euler(0, 0, 0));

		// Normalizing fixes the launch speed at velocityFactor, which is 25, whatever the distance
		// to the target.
		target = (targetPos - source).normalized * velocityFactor;
		clone.GetComponent<Rigidbody> ().velocity = target;
	}

	IEnumerator waitBeforeThorwAndRotation ()
	{
		yield return new WaitForSeconds (0.75f);

		ThorwCoconut ();
		yield return new WaitForSeconds (0.5f);
		ResetCoconut ();
		if (powerValue != rotationIndex) {
			isRotating = true;
		} else {
			rotateToDefault = true;
		}
	}

	bool isCoconutMoveUpfromBasket;

	void ResetCoconut ()
	{
		isCoconutMoveUpfromBasket = true;
		coconutRef.SetActive (true);
		// Hides the coconut 7 units below its resting spot; Update raises it at 2 units per second
		// until it is back.
		coconutRef.transform.localPosition = new Vector3 (coconutRefDefaultPos.x, coconutRefDefaultPos.y - 7.0f, coconutRefDefaultPos.z);
	}
}
