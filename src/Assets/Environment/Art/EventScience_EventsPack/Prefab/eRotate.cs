/*
 * Turns the object about Vector3.back by speed * deltaTime each physics step while isPlay is set;
 * Start sets it.
 */
using UnityEngine;

public class eRotate : MonoBehaviour
{

    public float speed;
    public bool isPlay;

    void Start()
    {
        isPlay = true;
    }

    void FixedUpdate()
    {
        if (isPlay == true)
        {
            this.transform.RotateAround(Vector3.back, speed * Time.deltaTime);
        }
    }
}
