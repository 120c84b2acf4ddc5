using UnityEngine;

public static class cInstantKarma {

	public static void ShowInstantKarmaDialog () {
		pUIHudDialogReferences refs = GameObject.Find("UIHudDialogReferences").GetComponent<pUIHudDialogReferences>();
		cMasterPrefs prefs = cMasterPrefs.Instance;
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
			tween.ResetToBeginning();
			tween.Play(true);
		}
		cHudDialogs.dialogBusy = true;
	}

	public static void GetInstantKarma (int karmaType) {
		if (eKarmaClicked.isPowerUpActive(karmaType)) {
			return;
		}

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
			case 1: cTableShields.LaunchShields(); break;
			case 2: cTable.DoCoinQuake(); break;
			case 3: cTable.DoMegaDozer(); break;
			case 4: cTableCannon.Launch(); break;
			case 5: cTable.DoTornado(); break;
			case 6: cTable.DoCoinQuakeEgypt(); break;
			case 7: cTable.DoPigme(); break;
			case 8: cTable.ActivateAngryMonkeyMegaDozer(); break;
			case 9: cTable.DoFence(); break;
			case 10: cTable.DoSpirt(); break;
		}
	}

	static bool IsFreeTry (int karmaType) {
		cMasterPrefs prefs = cMasterPrefs.Instance;
		switch (karmaType) {
			case 7: return !prefs.InstantKarmaFreeTryGumBall;
			case 8: return !prefs.InstantKarmaFreeTryMegaDozer;
			case 9: return !prefs.InstantKarmaFreeTryCandyWalls;
			case 10: return !prefs.InstantKarmaFreeTryCocaWind;
		}
		return false;
	}
}
