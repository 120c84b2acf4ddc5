/*
 * Rotates about the local Y axis at speed degrees per second.
 */
using UnityEngine;

public class eRotateTableSpirals : MonoBehaviour
{
    public float speed = 0;

    void Start()
    {

    }

    void Update()
    {
        transform.Rotate(Vector3.up * Time.deltaTime * speed);
    }
}
