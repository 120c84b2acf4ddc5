/*
 * Plays particle fireworks and switches each one off about three seconds after TickFireWorks first
 * sees it active. Initialize finds FireworksReferences and hides all nine fireworks. Play lights
 * one of the three table fireworks at random. TickFireWorks times all nine, including quest and
 * slot ones turned on elsewhere.
 */
using UnityEngine;
using System.Collections.Generic;

public static class cFireworks {

	static pFireworksReferences refs = null;
	/// <summary>
	/// Time each active firework was first seen by a tick. The entry is removed when the firework
	/// goes inactive, so the next activation is timed afresh.
	/// </summary>
	static Dictionary<GameObject, float> started = new Dictionary<GameObject, float>();
	const float lifeTime = 3f;

	public static void Initialize () {
		started.Clear();
		GameObject go = GameObject.Find("FireworksReferences");
		refs = (go != null) ? go.GetComponent<pFireworksReferences>() : null;
		if (refs == null) return;
		foreach (GameObject firework in All()) {
			NGUITools.SetActive(firework, false);
		}
	}

	static GameObject[] All () {
		return new GameObject[] { refs.purpleFireworks, refs.redFireworks, refs.yellowFireworks,
			refs.purpleFireworksQuest, refs.redFireworksQuest, refs.yellowFireworksQuest,
			refs.purpleFireworksSlot, refs.redFireworksSlot, refs.yellowFireworksSlot };
	}

	public static void TickFireWorks () {
		if (refs == null) return;
		foreach (GameObject firework in All()) {
			if (firework == null) continue;
			if (!firework.activeSelf) {
				started.Remove(firework);
			}
			else if (!started.ContainsKey(firework)) {
				// Timing starts at the first tick that sees the firework active, not when it was
				// turned on.
				started[firework] = Time.time;
			}
			else if ((Time.time - started[firework]) > lifeTime) {
				firework.SetActive(false);
				started.Remove(firework);
			}
		}
	}

	// A table firework of a random colour
	public static void Play () {
		if (refs == null) return;
		GameObject[] table = { refs.purpleFireworks, refs.redFireworks, refs.yellowFireworks };
		GameObject firework = table[Random.Range(0, table.Length)];
		if (firework == null) return;
		// Removing the stamp lets an already burning firework run its full time again from the
		// next tick.
		started.Remove(firework);
		firework.SetActive(true);
		firework.GetComponent<ParticleSystem>().Play();
	}
}
