/*
 * Inspector-tunable wheel spin values; the speeds are negative and the decelerations positive.
 */
using UnityEngine;

public class pWheelSettings : MonoBehaviour 
{
	public float spinMaxSpeed = -550f;
	public float spinDecel = 90f;
	public float spinCoastSpeed = -60f;
	public float spinCoastDecel = 14f;
	
	public float spinAudioTickDistance = 22f;
}
