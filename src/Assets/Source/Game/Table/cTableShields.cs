/*
 * Runs the table shields. LaunchShields turns on all eight shield objects for
 * cData.GetTimeForShield seconds. Tick hides them once that time has passed and then opens queued
 * table dialogs. Initialize must run first and needs the InactiveReferences object in the scene.
 */
using UnityEngine;

public static class cTableShields {

	static pInactiveReferences refs = null;
	static bool active = false;
	/// <summary>
	/// False until the first launch; later launches also reset the prop and wall components, so
	/// their motion restarts.
	/// </summary>
	static bool launched = false;
	static float launchStamp = 0f;
	static float duration = 0f;

	public static void Initialize () {
		refs = GameObject.Find("InactiveReferences").GetComponent<pInactiveReferences>();
		foreach (GameObject shield in Shields()) {
			NGUITools.SetActive(shield, false);
		}
		active = false;
		launched = false;
	}

	static GameObject[] Shields () {
		return new GameObject[] { refs.shieldLeft1, refs.shieldLeft2, refs.shieldLeft3,
			refs.shieldRight1, refs.shieldRight2, refs.shieldRight3, refs.shieldLeftWall, refs.shieldRightWall };
	}

	public static void LaunchShields () {
		// Launching while the shields are active restarts the full duration.
		active = true;
		launchStamp = Time.time;
		duration = cData.GetTimeForShield();
		foreach (GameObject shield in Shields()) {
			if (shield == null) continue;
			shield.SetActive(true);
			if (!launched) continue;
			ShieldPropRotate prop = shield.GetComponent<ShieldPropRotate>();
			if (prop != null) {
				prop.Reset();
			}
			ShieldWallMove wall = shield.GetComponent<ShieldWallMove>();
			if (wall != null) {
				wall.Reset();
			}
		}
		launched = true;
	}

	public static void Tick () {
		// Fires once per expiry, because active is cleared here.
		if (active && (Time.time - launchStamp) > duration) {
			foreach (GameObject shield in Shields()) {
				NGUITools.SetActive(shield, false);
			}
			active = false;
			cTable.OpenQuedDlgs();
		}
	}

	public static bool isShieldActive () {
		return active;
	}
}
