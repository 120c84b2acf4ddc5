/*
 * Keeps a record of each coin, token and prize registered on the pusher table, so the table can be
 * saved to PlayerPrefs and rebuilt. Spawn and RegisterSpawn add records; TickSpawns drops
 * destroyed objects, follows moved ones and saves; LoadSavedSpawns restores or seeds the table.
 * Initialize must run first in the table scene, because a set coinRefData is what counts as a
 * loaded table. Saved type ids depend on the order of BaseTypes and the prize lists.
 */
using UnityEngine;
using System.Collections.Generic;

public static class cSpawner {

	/// <summary>
	/// typeId is what gets saved. Type and spawned are the prefab and the live instance, and the
	/// pose is the last one seen. A record may lack a live object while the table is not loaded.
	/// </summary>
	class mSpawn {
		public int typeId = -1;
		public GameObject type;
		public GameObject spawned;
		public Vector3 position;
		public Quaternion rotation;
	}

	public static pInactiveReferences coinRefData = null;
	public static GameObject eventPrefab = null;

	static List<mSpawn> spawns = new List<mSpawn>();
	static bool spawnsLoaded = false;
	static bool changed = false;
	static bool moved = false;
	static float saveStamp = 0f;

	static string[] specialTags = { "bonusCoin", "xpCoin", "magnetCoin", "karmaCoin", "blitzCoin",
		"cometCoin", "portalCoin", "prizeCoin", "premiumCoin", "jokerCoin" };

	const string keyCount = "SavedSpawnCount";
	const float saveInterval = 1f;
	public const float dropHeight = 11f;

	public static void Initialize () {
		coinRefData = GameObject.Find("InactiveReferences").GetComponent<pInactiveReferences>();
		eventPrefab = (cEventsManager.eventType == EventTypes.Science) ? coinRefData.scienceEventPrefab : coinRefData.concertEventPrefab;
	}

	static bool IsTableLoaded () {
		return coinRefData != null;
	}

	public static void RegisterSpawn (GameObject type, GameObject spawned) {
		if (spawned == null) return;
		mSpawn spawn = new mSpawn();
		spawn.type = type;
		// A prefab with no known id gets -1; it is tracked while the table runs but left out of
		// the save.
		spawn.typeId = TypeId(type);
		spawn.spawned = spawned;
		spawn.position = spawned.transform.position;
		spawn.rotation = spawned.transform.rotation;
		spawns.Add(spawn);
		changed = true;
	}

	public static void LoadSavedSpawns () {
		// Only the first call reads PlayerPrefs, seeding a fresh table when nothing was ever
		// saved; later calls only rebuild records whose objects are gone.
		if (!spawnsLoaded) {
			spawnsLoaded = true;
			if (!LoadFromPrefs()) {
				SeedTable();
			}
		}

		int tokens = 0;
		foreach (mSpawn spawn in spawns) {
			if (spawn.spawned == null) {
				GameObject type = TypeFor(spawn);
				if (type == null) continue;
				spawn.type = type;
				spawn.spawned = (GameObject)Object.Instantiate(type, spawn.position, spawn.rotation);
			}
			if (isSpecialCoin(spawn.spawned.tag)) {
				gSimulation.tableSpecialCoinCount++;
			}
			if (spawn.spawned.tag == "spinToken") {
				tokens++;
			}
		}
		// Destroyed Unity objects compare equal to null, so this drops both unresolved records and
		// destroyed objects.
		spawns.RemoveAll(delegate(mSpawn s) { return s.spawned == null; });
		gSimulation.spinTokenCount = tokens;
	}

	// the app pauses or quits: the table is saved as it stands
	public static void SaveSpawns () {
		if (!spawnsLoaded) return;
		// Pruning needs a loaded table; without one, no record has a live object, and removing
		// them would empty the save.
		if (IsTableLoaded()) {
			spawns.RemoveAll(delegate(mSpawn s) { return s.spawned == null; });
		}
		SaveToPrefs();
	}

	public static void TickSpawns () {
		if (IsTableLoaded()) {
			// Walks backwards so RemoveAt does not skip the record after a removed one.
			for (int i = spawns.Count - 1; i >= 0; i--) {
				mSpawn spawn = spawns[i];
				if (spawn.spawned == null) {
					spawns.RemoveAt(i);
					changed = true;
					continue;
				}
				Vector3 pos = spawn.spawned.transform.position;
				if (pos != spawn.position) {
					spawn.position = pos;
					spawn.rotation = spawn.spawned.transform.rotation;
					moved = true;
				}
			}

			// Prize ball: the prize bar is full
			int level = cMasterPrefs.Instance.Level;
			// The prize drops only on the main table screen, for levels with a positive rate, once
			// the dropper count reaches that rate; zeroing it first stops the next tick from
			// dropping again. Example: a rate of 40 with 40 counted drops one prize and restarts
			// from 0.
			if (cUI.activeId == cUI.UI.mainMenu && gEconomy.levels.ContainsKey(level)
					&& gEconomy.levels[level].PrizeDropRate > 0
					&& cMasterPrefs.Instance.PrizeDropperCoins >= gEconomy.levels[level].PrizeDropRate) {
				cMasterPrefs.Instance.PrizeDropperCoins = 0;
				SpawnPrize();
				cHud.AnimatePrizeBar();
			}
		}

		// Added or removed records save at once; movement alone saves at most once per
		// saveInterval.
		if (changed || (moved && (Time.time - saveStamp) >= saveInterval)) {
			SaveToPrefs();
		}
	}

	public static bool DropCoin (Vector3 point) {
		if (!IsTableLoaded() || cUI.activeId != cUI.UI.mainMenu) return false;
		// No coin is spent unless the main table screen is up, coins are left and cBanker's
		// limiter allows the drop.
		if (cMasterPrefs.Instance.Coins <= 0) {
			cHudDialogs.ShowNeedCoinsDialog();
			return false;
		}
		if (!cBanker.UseLimiter()) return false;

		cHud.SetCoinText(cData.AddCoins(-1).ToString());
		GameObject coin = Spawn(TapCoin(), point, Quaternion.Euler(0f, 0f, 0f));
		pCoinState state = coin.GetComponent<pCoinState>();
		if (state != null) {
			state.canPlaySound = true;
			state.playLongDropSound = false;
		}
		cHud.DisableTapHere();
		return true;
	}

	// a special coin at the level's rate, drawn by the coin lab's chip upgrades (chips 1-10: bonus ... joker)
	static GameObject TapCoin () {
		// Below the level's specialSpawnProbability a special coin is drawn; otherwise a small
		// coin. Example: with a probability of 0.2, about four drops in five are small coins.
		if (Random.value >= gEconomy.levels[cMasterPrefs.Instance.Level].specialSpawnProbability) return coinRefData.coinSmall;
		float[] rates = new float[11];
		for (int id = 1; id <= 10; id++) {
			rates[id] = rates[id - 1] + gEconomy.upgradesChip[id + "_" + cMasterPrefs.Instance.GetUpgradeLevel(UpgradeType.Chip, id)].spawnRate;
		}
		// Picks the first chip whose running sum exceeds the pick, which is BaseTypes index 3 + id
		// (bonus at 4 up to premium at 12); the remainder goes to the joker. Example: rates 2 and
		// 1 send picks below 2 to bonus and picks from 2 to 3 to XP. With all rates at zero, the
		// result is the joker.
		float pick = Random.value * rates[10];
		for (int id = 1; id < 10; id++) {
			if (pick < rates[id]) return BaseTypes(coinRefData)[3 + id];
		}
		return coinRefData.coinTypeJoker;
	}

	public static void SpawnPrize () {
		if (!IsTableLoaded()) return;
		// The prize box is not registered, so it is not saved.
		Object.Instantiate(coinRefData.PrizeBox, new Vector3(-2.85f, dropHeight, 2f), Quaternion.Euler(0f, 0f, 0f));
	}

	public static void AddPrize (Vector3 position, bool flag) {
		if (!IsTableLoaded()) return;
		int id = Random.Range(1, 11);
		List<GameObject> list = PrizeList(coinRefData, id);
		int color = Random.Range(0, list.Count);
		GameObject prize = (GameObject)Object.Instantiate(list[color], position, list[color].transform.rotation);
		RegisterSpawn(list[color], prize);
	}

	public static void SpawnWellcomeBackAward (int count) {
		if (!IsTableLoaded()) return;
		for (int i = 0; i < count; i++) {
			Spawn(coinRefData.spinToken, RandomTablePoint(dropHeight));
		}
	}

	public static void SpawnEventReward () {
		if (!IsTableLoaded()) return;
		eventPrefab = (cEventsManager.eventType == EventTypes.Science) ? coinRefData.scienceEventPrefab : coinRefData.concertEventPrefab;
		Spawn(eventPrefab, new Vector3(-2.85f, dropHeight, 2f));
		NGUITools.SetActive((cEventsManager.eventType == EventTypes.Science) ? coinRefData.scienceEventParticals : coinRefData.concertEventParticals, true);
	}

	public static void MorphSpawn (GameObject type, bool a, bool b) {
		if (type == null) return;
		List<mSpawn> coins = new List<mSpawn>();
		foreach (mSpawn spawn in spawns) {
			if ((spawn.spawned != null && spawn.spawned.tag == "smallCoin") || (spawn.spawned == null && spawn.typeId == 0)) {
				coins.Add(spawn);
			}
		}
		if (coins.Count == 0) {
			Debug.Log("No coin to morph");
			return;
		}
		mSpawn target = coins[Random.Range(0, coins.Count)];
		// A record with no live object is only retyped, so it appears as the new type when the
		// table next loads.
		if (target.spawned == null) {
			target.type = type;
			target.typeId = TypeId(type);
			changed = true;
			return;
		}
		Vector3 pos = target.spawned.transform.position;
		Quaternion rot = target.spawned.transform.rotation;
		Object.Destroy(target.spawned);
		// The record is removed before the replacement registers, so the coin is not tracked
		// twice.
		spawns.Remove(target);
		Spawn(type, pos, rot);
	}

	public static bool isSpecialCoin (string tag) {
		foreach (string special in specialTags) {
			if (tag == special) return true;
		}
		return false;
	}

	// Spawns a registered object and counts it on the table
	public static GameObject Spawn (GameObject type, Vector3 position) {
		return Spawn(type, position, type.transform.rotation);
	}

	static GameObject Spawn (GameObject type, Vector3 position, Quaternion rotation) {
		GameObject obj = (GameObject)Object.Instantiate(type, position, rotation);
		RegisterSpawn(type, obj);
		if (isSpecialCoin(obj.tag)) {
			gSimulation.tableSpecialCoinCount++;
		}
		if (obj.tag == "spinToken") {
			gSimulation.spinTokenCount++;
		}
		return obj;
	}

	public static Vector3 RandomTablePoint (float height) {
		return new Vector3(-4.4f + (Random.value * 3.1f), height, -0.1f + (Random.value * 4.4f));
	}

	public static void ClearSpawns () {
		foreach (mSpawn spawn in spawns) {
			if (spawn.spawned != null) {
				Object.Destroy(spawn.spawned);
			}
		}
		spawns.Clear();
		// Marking the table loaded makes a later LoadSavedSpawns keep it empty instead of reading
		// the save or reseeding; changed saves a count of 0.
		spawnsLoaded = true;
		changed = true;
	}

	// A fresh table: rows of regular coins over the play area, put on the table when it is loaded
	public static void SeedTable () {
		// Lays 30 small coins in 5 rows of 6, 0.55 apart in x from -4.2 and 0.8 apart in z from
		// 0.3. Without a table, only records are made, and LoadSavedSpawns instantiates them from
		// type 0.
		for (int row = 0; row < 5; row++) {
			for (int col = 0; col < 6; col++) {
				mSpawn spawn = new mSpawn();
				spawn.typeId = 0;
				spawn.position = new Vector3(-4.2f + (col * 0.55f), 0.2f, 0.3f + (row * 0.8f));
				spawn.rotation = Quaternion.Euler(0f, 0f, 0f);
				if (IsTableLoaded()) {
					spawn.type = coinRefData.coinSmall;
					spawn.spawned = (GameObject)Object.Instantiate(spawn.type, spawn.position, spawn.rotation);
				}
				spawns.Add(spawn);
			}
		}
		changed = true;
	}

	////////////////
	// Saved types
	////////////////

	static GameObject[] BaseTypes (pInactiveReferences r) {
		// The array index is the saved type id, so reordering changes what saved tables load as.
		return new GameObject[] { r.coinSmall, r.coin25, r.potion, r.spinToken, r.coinTypeBonus,
			r.coinTypeXP, r.coinTypeMagnet, r.coinTypeKarma, r.coinTypeBlitz, r.coinTypeComet,
			r.coinTypeSidePortal, r.coinTypePrize, r.coinTypePremium, r.coinTypeJoker, r.coinTypeBurnt,
			r.wxSharePrize, r.concertEventPrefab, r.scienceEventPrefab };
	}

	static List<GameObject> PrizeList (pInactiveReferences r, int id) {
		switch (id) {
			case 1: return r.prizeOne;
			case 2: return r.prizeTwo;
			case 3: return r.prizeThree;
			case 4: return r.prizeFour;
			case 5: return r.prizeFive;
			case 6: return r.prizeSix;
			case 7: return r.prizeSeven;
			case 8: return r.prizeEight;
			case 9: return r.prizeNine;
		}
		return r.prizeTen;
	}

	// the dev spawner registers its drops from a scene of its own
	static int TypeId (GameObject type) {
		// Base types map to their index. Prizes map to 100 + id * 10 + color; for example, prize 3
		// in color 2 gives 132. Anything else maps to -1.
		pInactiveReferences r = IsTableLoaded() ? coinRefData : cDevSpawner.coinRefData;
		if (r == null || type == null) return -1;
		GameObject[] types = BaseTypes(r);
		for (int i = 0; i < types.Length; i++) {
			if (types[i] == type) return i;
		}
		for (int id = 1; id <= 10; id++) {
			int color = PrizeList(r, id).IndexOf(type);
			if (color >= 0) return 100 + (id * 10) + color;
		}
		return -1;
	}

	static GameObject TypeFor (mSpawn spawn) {
		// Reverses TypeId: 132 gives list (132 - 100) / 10 = 3 and color 132 % 10 = 2. An
		// out-of-range id or an unloaded table falls back to the stored prefab.
		if (IsTableLoaded() && spawn.typeId >= 100) {
			List<GameObject> list = PrizeList(coinRefData, (spawn.typeId - 100) / 10);
			int color = spawn.typeId % 10;
			if (color < list.Count) return list[color];
		}
		else if (IsTableLoaded() && spawn.typeId >= 0) {
			GameObject[] types = BaseTypes(coinRefData);
			if (spawn.typeId < types.Length) return types[spawn.typeId];
		}
		return spawn.type;
	}

	static void SaveToPrefs () {
		changed = false;
		moved = false;
		saveStamp = Time.time;
		int n = 0;
		foreach (mSpawn spawn in spawns) {
			if (spawn.typeId < 0) continue;
			string key = "SavedSpawn" + n + "_";
			PlayerPrefs.SetInt(key + "t", spawn.typeId);
			// Stores positions in thousandths and rotations in ten-thousandths; for example, x =
			// -4.2 is saved as -4200.
			PlayerPrefs.SetInt(key + "px", Mathf.RoundToInt(spawn.position.x * 1000f));
			PlayerPrefs.SetInt(key + "py", Mathf.RoundToInt(spawn.position.y * 1000f));
			PlayerPrefs.SetInt(key + "pz", Mathf.RoundToInt(spawn.position.z * 1000f));
			PlayerPrefs.SetInt(key + "rx", Mathf.RoundToInt(spawn.rotation.x * 10000f));
			PlayerPrefs.SetInt(key + "ry", Mathf.RoundToInt(spawn.rotation.y * 10000f));
			PlayerPrefs.SetInt(key + "rz", Mathf.RoundToInt(spawn.rotation.z * 10000f));
			PlayerPrefs.SetInt(key + "rw", Mathf.RoundToInt(spawn.rotation.w * 10000f));
			n++;
		}
		// The count is written last; loading reads only that many entries, so keys left from a
		// larger earlier save are ignored.
		PlayerPrefs.SetInt(keyCount, n);
	}

	static bool LoadFromPrefs () {
		int n = PlayerPrefs.GetInt(keyCount, -1);
		// A result of -1 means nothing was ever saved, so the caller seeds a table; a saved count
		// of 0 is an empty table and is kept.
		if (n < 0) return false;
		for (int i = 0; i < n; i++) {
			string key = "SavedSpawn" + i + "_";
			mSpawn spawn = new mSpawn();
			spawn.typeId = PlayerPrefs.GetInt(key + "t", -1);
			spawn.position = new Vector3(PlayerPrefs.GetInt(key + "px") / 1000f,
				PlayerPrefs.GetInt(key + "py") / 1000f, PlayerPrefs.GetInt(key + "pz") / 1000f);
			spawn.rotation = new Quaternion(PlayerPrefs.GetInt(key + "rx") / 10000f, PlayerPrefs.GetInt(key + "ry") / 10000f,
				PlayerPrefs.GetInt(key + "rz") / 10000f, PlayerPrefs.GetInt(key + "rw") / 10000f);
			spawns.Add(spawn);
		}
		return true;
	}
}
