/*
 * Pulses the renderer's _AllPower material float up and down between minStrength and maxStrength
 * at changeRate units per second.
 */
using UnityEngine;

public class DozerGlow : MonoBehaviour
{
	public float maxStrength = 3;
	public float minStrength = 0.5f;
	public float changeRate = 2;
	float currentStrength;
	
	bool increasingStrength = true;
	
	// Use this for initialization
	public void Start ()
	{
		Reset ();
	}
	
	public void Reset()
	{
		gameObject.GetComponent<Renderer>().material.SetFloat ("_AllPower", minStrength);
		increasingStrength = true;
		currentStrength = minStrength;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// The direction flips only after a bound has been crossed, so the value can overshoot by
		// one frame's step, about 0.03 at 60 frames per second with changeRate 2.
		if (increasingStrength && currentStrength > maxStrength) {
			increasingStrength = false;
		}
		if (!increasingStrength && currentStrength < minStrength) {
			increasingStrength = true;
		}
		
		if (increasingStrength) {
			currentStrength += Time.deltaTime * changeRate;
		}
		
		if (!increasingStrength) {
			currentStrength -= Time.deltaTime * changeRate;
		}
		
		gameObject.GetComponent<Renderer>().material.SetFloat ("_AllPower", currentStrength);
	}
}
