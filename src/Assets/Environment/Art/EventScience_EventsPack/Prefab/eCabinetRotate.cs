/*
 * Rocks the object back and forth about its local up axis. OnEnable resets the local Y angle to
 * defaultY. Each physics step turns the object by 0.3 * deltaTime and reverses direction once the
 * running total passes 2 either way.
 */
using UnityEngine;

public class eCabinetRotate : MonoBehaviour {
    /// <summary>
    /// Starts at 1, so the first forward leg is half length. The later legs of 2 then swing from 1
    /// below to 1 above the starting angle.
    /// </summary>
    float amountRotated = 1;
    bool rotateForward = true;
    public float defaultY = 180;
    void OnEnable()
    {
        Vector3 temp = transform.localRotation.eulerAngles;
        temp.y = defaultY;
        transform.localRotation = Quaternion.Euler(temp);   
    }

	void FixedUpdate () 
    {
        float tempRotationSpeed = 0.3f * Time.deltaTime;
        if (rotateForward)
	    {
	        if (amountRotated > 2)
	        {
	            rotateForward = false;
	            amountRotated = 0;
	        }
	    }
        else
        {
            tempRotationSpeed *= -1; 
            if (amountRotated < -2)
            {
                rotateForward = true;
                amountRotated = 0;
            }
        }
        amountRotated += tempRotationSpeed;
        transform.RotateAroundLocal(Vector3.up, tempRotationSpeed);
	}
}
