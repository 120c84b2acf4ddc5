/*
 * Floats this object upward from its local origin after FloatUp is called.
 */
using UnityEngine;

public class ePlusOneUpdate : MonoBehaviour
{
    void Start ()
    {

    }

    bool floatUp = false;

    void Update ()
    {
        if (floatUp)
        {
            // The check runs before the move, so the last step lands about 0.7 past 100.
            if (gameObject.transform.localPosition.y > 100)
            {
                floatUp = false;
            }

            gameObject.transform.localPosition = new Vector3(gameObject.transform.localPosition.x, gameObject.transform.localPosition.y + 0.7f, gameObject.transform.localPosition.z);
        }
    }

    public void FloatUp ()
    {
        gameObject.transform.localPosition = new Vector3(0, 0, 0);
        floatUp = true;
    }
}
