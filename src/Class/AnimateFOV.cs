using UnityEngine;

public class AnimateFOV : MonoBehaviour
{
	
	private Camera cam;
	private float defaultFOV;
	
	public float speed = 3.0f;
	public float targetFOV = 30.0f;
	
	// Use this for initialization
	void Start ()
	{
		cam = gameObject.GetComponent <Camera>();
		// The starting field of view is the cap for ZoomOut and the value Reset restores.
		defaultFOV = cam.fov;
	}
	
	/// <summary>
	/// Call this to zoom in
	/// </summary>
	public void ZoomIn ()
	{
		float change=0;
		change = -1*speed * Time.deltaTime;
		// Clamp so repeated calls stop exactly at targetFOV instead of overshooting it.
		if (cam.fov + change < targetFOV) {
			cam.fov = targetFOV;
		} else {
			cam.fov += change;
		}
	}
	
	/// <summary>
	/// Call this to zoom out
	/// </summary>
	public void ZoomOut ()
	{
		float change = 0;
		change = speed * Time.deltaTime;
		if (cam.fov + change > defaultFOV) {
			cam.fov = defaultFOV;
		} else {
			cam.fov += change;
		}
	}
	
	public void Reset()
	{
		cam.fov = defaultFOV;
	}
}
