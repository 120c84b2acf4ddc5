/*
 * Makes parent blink by flipping its active state every 0.2 seconds while this component is
 * enabled.
 */
using UnityEngine;

public class eAnimateBoxes : MonoBehaviour {


    float startTime = 0;
    public GameObject parent;

	void OnEnable () {
        // The timer restarts on each enable, so the first flip comes 0.2 s later.
        startTime = Time.time;

    }
    void Update () {
        if (Time.time - startTime >= 0.2f)
        {
            startTime = Time.time;
            NGUITools.SetActive(parent, !parent.activeSelf);
        }

	}
	
}
