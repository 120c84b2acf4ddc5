/*
 * Slides the object along X at xSpeed units per second until it passes targetX. Reset snaps it
 * back to the position recorded in Awake.
 */
using UnityEngine;

public class ShieldWallMove : MonoBehaviour
{
	public float xSpeed;
    public float targetX;
    Vector3 defaultPosition;
    void Awake()
    {
        defaultPosition = gameObject.transform.position;   
    }

    void FixedUpdate()
    {
        // The sign of xSpeed picks the stop test: negative moves down to targetX, positive moves
        // up to it.
        if (xSpeed < 0)
        {
            if (transform.position.x>targetX)
            {
                transform.Translate(new Vector3(xSpeed, 0, 0) * Time.deltaTime);
            }
        }
        else
        {
            if(transform.position.x < targetX)
            {
                transform.Translate(new Vector3(xSpeed, 0, 0) * Time.deltaTime);
            }
        }
    }

    public void Reset()
    {
        transform.position = defaultPosition;
    }
   
}
