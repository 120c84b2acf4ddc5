/*
 * Moves the object along a zig-zag iTween path while a push collider slides along z at x = -2.8;
 * rigidbodies entering the trigger are pushed upward. initializeTornado copies its settings from
 * an mTornado and starts the run. cTable.tornadoOn stays set until the path's onComplete calls
 * TornadoComplete.
 */
using UnityEngine;
using System.Collections;

public class eTornado : MonoBehaviour
{
	public GameObject tornado;
	public GameObject pushCollider;


	public float duration;
	public float height;
	public float radius;
    public float force = 1000;
	public Vector3 pushColliderPosition;
	public Vector3 pushColliderScale;
	public Vector3 scale;

	private float midX = -3;
	private float xRange = 1f;

	private void startTornado(){
		
		cTable.tornadoOn = true;
		gameObject.transform.localScale = scale;

		pushCollider.transform.localScale = pushColliderScale;
		pushCollider.transform.localPosition = pushColliderPosition;

		Hashtable args = new Hashtable ();

		// The x value alternates between midX + xRange and midX - xRange while z rises from 0 to
		// 6. With midX -3 and xRange 1, x swings between -2 and -4; pathLeft starts on the other
		// side.
		Vector3[] path = new Vector3[6];
		path[0] = new Vector3(midX + xRange, height , 0.0f);
		path[1] = new Vector3(midX - xRange , height, 1.3f );
		path[2] = new Vector3(midX + xRange, height, 2f );
		path[3] = new Vector3(midX - xRange, height , 2.7f );
		path[4] = new Vector3(midX + xRange , height, 3.5f);
		path[5] = new Vector3(midX - xRange, height, 6f);
		
		Vector3[] pathLeft = new Vector3[6];
		pathLeft[0] = new Vector3(midX - xRange, height , 0.0f);
		pathLeft[1] = new Vector3(midX + xRange , height, 1.3f );
		pathLeft[2] = new Vector3(midX - xRange , height, 2f );
		pathLeft[3] = new Vector3(midX + xRange, height , 2.7f );
		pathLeft[4] = new Vector3(midX - xRange , height, 3.5f);
		pathLeft[5] = new Vector3(midX + xRange, height, 6f);

		Vector3[] collPath = new Vector3[2];
		collPath[0] = new Vector3(-2.8f, pushCollider.transform.localPosition.y , pushCollider.transform.localPosition.z);
		collPath[1] = new Vector3(-2.8f, pushCollider.transform.localPosition.y, 6.0f);

		// The int overload of Random.Range excludes 4, so 0 to 3 gives each path even odds.
		float randomDirection = Random.Range(0, 4);
		if(randomDirection < 2)
			args.Add("path", path);
		else
			args.Add("path", pathLeft);

		args.Add("time", duration);
		args.Add("easetype", iTween.EaseType.linear);
		args.Add ("onComplete", "TornadoComplete");
		iTween.MoveTo(gameObject, args);
		// Clearing lets the same Hashtable hold the collider's own move.
		args.Clear();

		// The collider's move takes one second longer than the tornado's path.
		args.Add("time", (duration + 1f));
		args.Add("easetype", iTween.EaseType.linear);
		args.Add("path", collPath);

		iTween.MoveTo(pushCollider, args);
	}

	/// <summary>
	/// Any rigidbody not tagged prize is pushed up by force (default 1000) at the world point
	/// Vector3.left, which is off its center and can add spin.
	/// </summary>
	void OnTriggerEnter(Collider collision) {
		if(collision.gameObject.GetComponent<Rigidbody>()!=null && collision.tag!="prize")
			collision.gameObject.GetComponent<Rigidbody>().AddForceAtPosition(Vector3.up*force,Vector3.left);
	}

	public void initializeTornado(mTornado tornado)
    {
		xRange = tornado.xRange;
		scale = tornado.sphereScale;
		duration = tornado.duration;
		height =  tornado.shereHeight;
		pushColliderPosition = tornado.pushColliderPosition;
		pushColliderScale = tornado.pushColliderScale;
		startTornado();
		cAudio.PlaySound( cAudio.Sound.tornado );
	}
	
	/// <summary>
	/// Clears tornadoOn and spiritCall, then opens any dialogs queued while the tornado ran.
	/// </summary>
	void TornadoComplete()
	{
		Debug.Log("tornado complete..");
		cTable.tornadoOn = false;
		if(cTable.spiritCall)
		{
			cTable.spiritCall = false;
		}

		cTable.OpenQuedDlgs();
	}
}
