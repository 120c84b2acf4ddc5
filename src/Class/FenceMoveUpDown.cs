/*
 * Raises an object to targetY and then narrows its x scale toward targetScaleX. Reset plays a
 * sound and reverses this, first widening back to the x scale read in Awake and then lowering to
 * the starting height.
 */
using UnityEngine;

public class FenceMoveUpDown : MonoBehaviour
{
	public float ySpeed;
	public float targetY;
	
	public float targetScaleX;
	public float scaleSpeed;
	
	float scale;
	float defaultScale;
	Vector3 defaultPosition;

	/// <summary>
	/// Guards FixedUpdate until Awake has captured the default position and scale.
	/// </summary>
	bool Initialzed = false;
	
	bool isMoveUp = true;
	
	void Awake(){
		this.defaultPosition = this.gameObject.transform.position;
		this.scale = this.transform.localScale.x;
		this.defaultScale = this.transform.localScale.x;
		Initialzed = true;
	}
	
	void FixedUpdate ()
	{
		if(!Initialzed)
		{
			return;
		}
		if (isMoveUp) {
			if (this.transform.position.y < targetY) {
				this.transform.Translate (new Vector3 (0, ySpeed, 0) * Time.deltaTime);
			} else {
				if (transform.localScale.x > targetScaleX) {
					scale -= Time.deltaTime * scaleSpeed;
					transform.localScale = new Vector3 (scale, transform.localScale.y, transform.localScale.z);
				}
			}
		} else {
			//scale up first
			if (transform.localScale.x < defaultScale) {
				scale += Time.deltaTime * scaleSpeed;
				transform.localScale = new Vector3 (scale, transform.localScale.y, transform.localScale.z);
			} else {
				//than move down
				if (transform.position.y > defaultPosition.y) {
					this.transform.Translate (new Vector3 (0, -ySpeed, 0) * Time.deltaTime);
				}
			}
		}
	}
	
	public void Reset()
	{
		// Restarts the tracked scale from the current width, so widening continues from wherever
		// narrowing stopped.
		scale = this.transform.localScale.x;
		cAudio.PlaySound (cAudio.Sound.jungleFence);
		isMoveUp = false;
	}
	
	public void StartMoveUp()
	{
		isMoveUp = true;
	}
}
