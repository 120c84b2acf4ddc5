/*
 * Scrolls the material's main texture vertically to animate the conveyor.
 */
using UnityEngine;

public class eRotateConvayer : MonoBehaviour
{
    Vector2 offset = Vector2.zero;
	float speed = 0.1f;

	void Start ()
    {
	
	}

	void Update ()
    {
        // The modulo keeps the offset within 0 to 1, so it never grows unbounded.
        offset.y = (offset.y + speed * Time.deltaTime) % 1.0f;
        
        GetComponent<Renderer>().material.mainTextureOffset = offset;
	}
}
