/*
 * Turns the object about its Y axis toward rotTarget once startDelay seconds have passed since
 * Start or Reset. Reset snaps it back to defaultRotation and restarts the delay.
 */
using UnityEngine;

public class ShieldPropRotate : MonoBehaviour
{
	public float rotSpeed;
    public float rotTarget;
    public float startDelay;
    public float startTime;
    public float defaultRotation;

    public void Start()
    {
        startTime = Time.time;
    }
    public void FixedUpdate()
    {
        // Each step covers a fraction of the remaining angle, Time.deltaTime times rotSpeed, so
        // the turn slows as it nears the target.
        if(transform.eulerAngles.y != rotTarget && (Time.time - startTime) > startDelay)
        {
            Quaternion temp = Quaternion.Euler(transform.eulerAngles.x, rotTarget, transform.eulerAngles.z);
            transform.rotation = Quaternion.Slerp(transform.rotation , temp, Time.deltaTime * rotSpeed);
        }
    }

    public void Reset()
    {
        startTime = Time.time;
        transform.rotation = Quaternion.Euler(transform.eulerAngles.x,defaultRotation, transform.eulerAngles.z);
    }
   
}
