/*
 * Builds six tornado setting levels that grow with index i; e.g. i = 5 gives xRange and sphere
 * scale 1.5, duration 16, push scale 2 and spirtCount 6.
 */
using UnityEngine;
using System.Collections.Generic;

public static class gTornadoSettings {

	public static List<mTornado> tornadoList = new List<mTornado>();

	public static void initialize () {
		tornadoList = new List<mTornado>();
		for (int i = 0; i < 6; i++) {
			mTornado tornado = new mTornado();
			tornado.xRange = 1f + (i * 0.1f);
			tornado.sphereScale = Vector3.one * (1f + (i * 0.1f));
			tornado.duration = 6f + (i * 2f);
			tornado.shereHeight = 0.5f;
			tornado.pushColliderPosition = Vector3.zero;
			tornado.pushColliderScale = Vector3.one * (1f + (i * 0.2f));
			tornado.spirtCount = i + 1;
			tornadoList.Add(tornado);
		}
	}
}
