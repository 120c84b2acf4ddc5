/*
 * On Start, sets the world rotation to 90 degrees about Y.
 */
using UnityEngine;

public class eRotateParrot : MonoBehaviour
{
    void Start ()
    {
        transform.rotation=Quaternion.AngleAxis(90, Vector3.up);
    }

    void Update ()
    {

	}
}
