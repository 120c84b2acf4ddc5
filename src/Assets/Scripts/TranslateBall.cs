using UnityEngine;

public class TranslateBall : MonoBehaviour {

	// Use this for initialization
	void Start () 
    {
        // A one-time offset applied at start, relative to the object's own axes.
        transform.Translate(new Vector3(-4.123066f, 0.0516f, -2.880919f));
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}
}
