/*
 * Restores full material alpha on enable and starts a ping-pong iTween fade named tapFader, which
 * loops until OnDisable stops it by that name.
 */
using UnityEngine;

public class TapHereAnim : MonoBehaviour {
	void OnEnable () {
		Color col = gameObject.GetComponent<Renderer>().material.color;
		col.a = 1;
		gameObject.GetComponent<Renderer>().material.color = col;
		
		iTween.FadeTo(gameObject, iTween.Hash("name", "tapFader",
		                                      "alpha", 1f,
		                                      "delay", 0.25f,
		                                      "amount", 0.1f,
		                                      "time", 0.5f,
		                                      "loopType", iTween.LoopType.pingPong));
	}

	void OnDisable()
	{
		iTween.StopByName("tapFader");
	}
}
