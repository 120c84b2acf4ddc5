/*
 * Logs the Rigidbody velocity each physics step; needs a Rigidbody here.
 */
using UnityEngine;

public class TestRigid : MonoBehaviour
{
    void FixedUpdate()
    {
        Debug.Log(GetComponent<Rigidbody>().velocity.ToString());
    }
}
