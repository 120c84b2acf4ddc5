using UnityEngine;

public class eCannonHit : MonoBehaviour {
	public float destoryTime = 3;
	// Use this for initialization
	void Start () {
		// Removes the object destoryTime seconds after Start, 3 by default.
		DestroyObject(gameObject, destoryTime);
	}
	
	
}
