/*
 * Keeps a Rigidbody jittering by pushing it with a force of 10 in one random direction on the
 * first frame and again on every frame after.
 */
using UnityEngine;

public class MoveSphere : MonoBehaviour {

    private float startTime;
	// Use this for initialization
	void Start () 
    {
        ApplyRandomForce();
	}
	
	// Update is called once per frame
	void Update ()
    {
        ApplyRandomForce();
	}

    private void ApplyRandomForce()
    {

        // The integer Range excludes its upper bound, so this yields 1 to 4, one value per branch
        // below; for example 3 pushes right.
        int direction = UnityEngine.Random.Range(1, 5);

        if (direction == 1)
        {
            gameObject.GetComponent<Rigidbody>().AddForce(Vector3.up * 10);
        }
        else if (direction == 2)
        {
            gameObject.GetComponent<Rigidbody>().AddForce(Vector3.left * 10);
        }
        else if (direction == 3)
        {
            gameObject.GetComponent<Rigidbody>().AddForce(Vector3.right * 10);
        }
        else if (direction == 4)
        {
            gameObject.GetComponent<Rigidbody>().AddForce(Vector3.down * 10);
        }
    }
}
