/*
 * SelfDestruct destroys the assigned destroyThis object, which need not be this one.
 */
using UnityEngine;

public class eFadeComplete : MonoBehaviour {

	public GameObject destroyThis;

	public void SelfDestruct() {
		Object.Destroy(destroyThis);
	}

}
