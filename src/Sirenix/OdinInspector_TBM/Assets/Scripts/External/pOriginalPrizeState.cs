/*
 * Records a prize's id and colour, and its world rotation, captured once in Start.
 */
using UnityEngine;
public class pOriginalPrizeState : MonoBehaviour {
	public Quaternion originalRotation;
	public int id;
	public int color;
	public bool ignoreTrigger = false;

	void Start(){
		//store this
		originalRotation = transform.rotation;
	}
}
