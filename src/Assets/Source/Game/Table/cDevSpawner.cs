/*
 * Static state behind the developer spawning buttons: it caches the reference component, holds the
 * prefab chosen for the next spawn, and places that prefab at a fixed, edge or random table point.
 */
using UnityEngine;

public static class cDevSpawner {

	static pInactiveReferences refs = null;
	public static GameObject nextSpawn = null;

	public static pInactiveReferences coinRefData {
		get {
			// Falls back to a scene search; if both lookups fail, null is returned and the lookup
			// repeats on the next access.
			if (refs == null) {
				refs = cSpawner.coinRefData;
			}
			if (refs == null) {
				GameObject go = GameObject.Find("InactiveReferences");
				if (go != null) {
					refs = go.GetComponent<pInactiveReferences>();
				}
			}
			return refs;
		}
	}

	public static void OnOpen () {
		refs = null;
		refs = coinRefData;
	}

	public static void PrizeSpawn () {
		Spawn(new Vector3(-2.85f, cSpawner.dropHeight, 2f));
	}

	public static void EdgeSpawn () {
		// x runs from -4.4 to -1.3; a Random.value of 0.5 gives -2.85, the drop point's x.
		Spawn(new Vector3(-4.4f + (Random.value * 3.1f), 1f, 4.3f));
	}

	public static void RandomSpawn () {
		Spawn(cSpawner.RandomTablePoint(1f));
	}

	static void Spawn (Vector3 position) {
		if (nextSpawn == null) return;
		cSpawner.Spawn(nextSpawn, position);
	}

	public static void ResetTable () {
		cSpawner.ClearSpawns();
		gSimulation.tableSpecialCoinCount = 0;
		gSimulation.spinTokenCount = 0;
		cSpawner.SeedTable();
		cHud.UpdateSpinTokenOnHud();
	}
}
