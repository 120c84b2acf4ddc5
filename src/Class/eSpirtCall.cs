/*
 * Moves a tornado-like object across the table in a zigzag, pushing bodies upward as they enter
 * its trigger. initializeTornado copies settings from an mTornado and starts three linear iTween
 * moves. The object moves along the zigzag, the push collider moves forward, and the sprit object
 * moves ahead over a longer time. When the object's own move ends, iTween calls
 * SpiritCallComplete, which clears cTable.spiritCall and opens queued dialogs.
 */
using System;
using System.Collections;
using UnityEngine;

public class eSpirtCall:MonoBehaviour {
	public GameObject sprit;
	public GameObject pushCollider;
	public float force=1000f;
	public float duration;
	public float height;
	public float radius;
	public Vector3 pushColliderPosition;
	public Vector3 pushColliderScale;
	public Vector3 scale;
	private int spirtCount;
	private float midX=-3f;
	private float xRange=1f;
	private void startTornado() {
	
		gameObject.transform.localScale = this.scale;
		pushCollider.transform.localScale = this.pushColliderScale;
		pushCollider.transform.localPosition = this.pushColliderPosition; 
		Hashtable posl = new Hashtable();
		Vector3[] pos_l = new Vector3[6];
		// Points alternate between midX plus xRange and midX minus xRange as z rises from 0 to 6.
		// With xRange 1, x goes -2, -4, -2 and so on, and pos_r starts from the mirror side.
		pos_l[0] = new Vector3(midX + xRange, this.height, 0.0f);
		pos_l[1] = new Vector3(midX - xRange, this.height, 1.3f);
		pos_l[2] = new Vector3(midX + xRange, this.height, 2.0f);
		pos_l[3] = new Vector3(midX - xRange, this.height, 2.7f);
		pos_l[4] = new Vector3(midX + xRange, this.height, 3.5f);
		pos_l[5] = new Vector3(midX - xRange, this.height, 6);

		Vector3[] pos_r = new Vector3[6];
		pos_r[0] = new Vector3(midX - xRange, this.height, 0.0f);
		pos_r[1] = new Vector3(midX + xRange, this.height, 1.3f);
		pos_r[2] = new Vector3(midX - xRange, this.height, 2.0f);
		pos_r[3] = new Vector3(midX + xRange, this.height, 2.7f);
		pos_r[4] = new Vector3(midX - xRange, this.height, 3.5f);
		pos_r[5] = new Vector3(midX + xRange, this.height, 6);

		Vector3[] cloudColliderPos = new Vector3[2];
		cloudColliderPos[0] = new Vector3(-2.8f, pushCollider.transform.localPosition.y, pushCollider.transform.localPosition.z);
		cloudColliderPos[1] = new Vector3(-2.8f, pushCollider.transform.localPosition.y, 6f);

		Vector3[] spritPositionMidlle = new Vector3[2];
		spritPositionMidlle[0] = new Vector3(sprit.transform.localPosition.x,sprit.transform.localPosition.y,12f);
		// Both points are the same, so the sprit object simply travels to z 12.
		spritPositionMidlle[1] = new Vector3(sprit.transform.localPosition.x,sprit.transform.localPosition.y,12f);


		// The integer Range gives 0 to 3, so each path is chosen half the time.
		float randomDirection = UnityEngine.Random.Range(0,4);
		if(randomDirection<2)
			posl.Add ("path", pos_l);
		else
			posl.Add ("path", pos_r);
		posl.Add ("time", duration);
		posl.Add ("easetype", iTween.EaseType.linear);
		posl.Add("onComplete", "SpiritCallComplete");
		iTween.MoveTo(gameObject, posl);

		posl.Clear ();
		posl.Add ("time", duration + 1f);
		posl.Add ("easetype", iTween.EaseType.linear);
		posl.Add ("path",cloudColliderPos);
		iTween.MoveTo (pushCollider, posl);

		posl.Clear ();
		posl.Add ("time", duration + 7f);
		posl.Add ("easetype", iTween.EaseType.linear);
		posl.Add ("path",spritPositionMidlle);
		iTween.MoveTo (sprit, posl);

	
	}
	void OnTriggerEnter(Collider collision) {
		if (collision.gameObject.GetComponent<Rigidbody>() != null && collision.tag != "prize") {
			// Applies the upward force at the world point (-1, 0, 0) rather than at the body's
			// center, which also adds torque to the body.
			collision.gameObject.GetComponent<Rigidbody> ().AddForceAtPosition (Vector3.up * this.force, Vector3.left);
		}
	}

	public void initializeTornado(mTornado tornado) {
		this.xRange = tornado.xRange;
		this.scale = tornado.sphereScale;
		this.duration = tornado.duration;
		this.height = tornado.shereHeight;
		this.pushColliderPosition = tornado.pushColliderPosition;
		this.pushColliderScale = tornado.pushColliderScale;
		this.spirtCount = tornado.spirtCount;
		this.startTornado();
		cAudio.PlaySound(cAudio.Sound.tornado);
	}

	private void SpiritCallComplete()
	{
		Debug.Log("SpiritCallComplete complete..");
		cTable.spiritCall = false;
		cTable.OpenQuedDlgs();
	}

}
