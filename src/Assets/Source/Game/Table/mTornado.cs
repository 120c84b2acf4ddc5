/*
 * Plain data holder for tornado values: floats, vectors and one count, with no logic.
 */
using UnityEngine;

public class mTornado {
	public float xRange;
	public Vector3 sphereScale;
	public float duration;
	public float shereHeight;
	public Vector3 pushColliderPosition;
	public Vector3 pushColliderScale;
	public int spirtCount;
}
