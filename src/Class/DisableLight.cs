using UnityEngine;

public class DisableLight : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
		// Turns the object off on its first frame, since Start runs once.
		this.gameObject.SetActive(false);
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
