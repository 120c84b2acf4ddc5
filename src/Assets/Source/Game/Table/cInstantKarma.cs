/*
 * Shows the instant karma dialog and launches a chosen karma power on the table, paid with a
 * potion or a free try. Four powers have a free try, counted while their cMasterPrefs flag is
 * false; the other six shown powers cost a potion.
 */
using UnityEngine;

public static class cInstantKarma {

	public static void ShowInstantKarmaDialog () {
		pUIHudDialogReferences refs = GameObject.Find("UIHudDialogReferences").GetComponent<pUIHudDialogReferences>();
		cMasterPrefs prefs = cMasterPrefs.Instance;
		// Counts the open free tries, from 0 to 4, one per flag that is false; the free-tries
		// badge shows only above 0.
		int freeTries = 0;
		if (!prefs.InstantKarmaFreeTryGumBall) freeTries++;
		if (!prefs.InstantKarmaFreeTryCandyWalls) freeTries++;
		if (!prefs.InstantKarmaFreeTryMegaDozer) freeTries++;
		if (!prefs.InstantKarmaFreeTryCocaWind) freeTries++;

		refs.instantKarmaCount.text = prefs.InstantKarmaCount.ToString();
		refs.freeInstantKarmaCount.text = freeTries.ToString();
		NGUITools.SetActive(refs.instantKarmaFreeTries, freeTries > 0);
		NGUITools.SetActive(refs.instantKarmaDlgBlocker, true);
		NGUITools.SetActive(refs.instantKarmaDialogGroup, true);
		TweenScale tween = refs.instantKarmaDialogGroup.GetComponent<TweenScale>();
		if (tween != null) {
			// Rewinds the pop-in scale tween so it plays from the start each time the dialog
			// opens.
			tween.ResetToBeginning();
			tween.Play(true);
		}
		cHudDialogs.dialogBusy = true;
	}

	public static void GetInstantKarma (int karmaType) {
		// A karma type whose power is still running is ignored, so no potion is spent on it.
		if (eKarmaClicked.isPowerUpActive(karmaType)) {
			return;
		}

		// Without a free try, a potion is needed: with none left, the need-potion dialog opens
		// instead; otherwise one is taken and the HUD count is redrawn before the power starts.
		if (!IsFreeTry(karmaType)) {
			if (cMasterPrefs.Instance.InstantKarmaCount <= 0) {
				cHudDialogs.showNeedPotionDialog();
				return;
			}
			cMasterPrefs.Instance.InstantKarmaCount -= 1;
			cHud.UpdatePotionCount();
		}
		cHudDialogs.CloseInstantKarmaDialog();

		switch (karmaType) {
			case (int)cTableCurrentKarmas.KarmaType.Shield: cTableShields.LaunchShields(); break;
			case (int)cTableCurrentKarmas.KarmaType.Quake: cTable.DoCoinQuake(); break;
			case (int)cTableCurrentKarmas.KarmaType.MegaDozer: cTable.DoMegaDozer(); break;
			case (int)cTableCurrentKarmas.KarmaType.Cannon: cTableCannon.Launch(); break;
			case (int)cTableCurrentKarmas.KarmaType.Tornado: cTable.DoTornado(); break;
			case (int)cTableCurrentKarmas.KarmaType.AngryStorm: cTable.DoCoinQuakeEgypt(); break;
			case (int)cTableCurrentKarmas.KarmaType.PigmyAmbush: cTable.DoPigme(); break;
			case (int)cTableCurrentKarmas.KarmaType.AngryGod: cTable.ActivateAngryMonkeyMegaDozer(); break;
			case (int)cTableCurrentKarmas.KarmaType.WoodFence: cTable.DoFence(); break;
			case (int)cTableCurrentKarmas.KarmaType.SpiritCall: cTable.DoSpirt(); break;
		}
	}

	/// <summary>
	/// The flags carry other names than the karma types: PigmyAmbush uses GumBall, AngryGod uses
	/// MegaDozer, WoodFence uses CandyWalls and SpiritCall uses CocaWind. Any other type is never
	/// free.
	/// </summary>
	static bool IsFreeTry (int karmaType) {
		cMasterPrefs prefs = cMasterPrefs.Instance;
		switch (karmaType) {
			case (int)cTableCurrentKarmas.KarmaType.PigmyAmbush: return !prefs.InstantKarmaFreeTryGumBall;
			case (int)cTableCurrentKarmas.KarmaType.AngryGod: return !prefs.InstantKarmaFreeTryMegaDozer;
			case (int)cTableCurrentKarmas.KarmaType.WoodFence: return !prefs.InstantKarmaFreeTryCandyWalls;
			case (int)cTableCurrentKarmas.KarmaType.SpiritCall: return !prefs.InstantKarmaFreeTryCocaWind;
		}
		return false;
	}
}
