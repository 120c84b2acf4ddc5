/*
 * Grows the object uniformly from zero at scaleSpeed per second while DoScale is set, clamped at
 * scaleLimit, and spins it on every frame.
 */
using UnityEngine;

public class ScaleUmbrella : MonoBehaviour {
	public float scaleSpeed;
	private float scale;

	public float scaleLimit;
	public bool DoScale;

	/// <summary>
	/// Overrides Inspector values with 0.7 and 8, so full size takes about 8 / 0.7 ≈ 11.4 s.
	/// </summary>
	void Start () {
		scaleSpeed = 0.7f;
		scale = 0f;
		scaleLimit = 8f;
	}
	
	// Update is called once per frame
	void Update () {
		if(DoScale)
		{
			scale += Time.deltaTime * scaleSpeed;
			if(gameObject.transform.localScale.x < scaleLimit)
			  gameObject.transform.localScale = new Vector3(scale, scale, scale);

			if(gameObject.transform.localScale.x > scaleLimit)
				gameObject.transform.localScale = new Vector3(scaleLimit, scaleLimit, scaleLimit);
		}
		gameObject.transform.Rotate(new Vector3(0, 10, 10));
	}
	
	void OnCollisionEnter(Collision collision) {

	}
}
