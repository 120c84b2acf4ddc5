using UnityEngine;

/// <summary>
/// The table's HUD (pUIMainHudReferences): coins, level, karma bar, prize bar, potions, tokens and buttons.
/// It may be called from any screen, so every member does nothing while the HUD is not loaded.
/// </summary>
public static class cHud
{
	public static pUIMainHudReferences refs = null;

	/// <summary>
	/// Clears refs first, so when no UIMainHudReferences object exists the HUD counts as not loaded
	/// instead of keeping the previous scene's references.
	/// </summary>
	public static void Initialize()
	{
		refs = null;
		GameObject holder = GameObject.Find("UIMainHudReferences");
		if (holder != null)
		{
			refs = holder.GetComponent<pUIMainHudReferences>();
		}
	}

	public static void OnOpen()
	{
		// These two calls and the menu handling below run even when the HUD is not loaded. Only
		// the refreshes depend on refs.
		cLoadingView.Hide();
		cAudio.UpdateMusic();

		if (refs != null)
		{
			foreach (GameObject obj in refs.defaultDeactivationList)
			{
				NGUITools.SetActive(obj, false);
			}

			SetCoinText(cMasterPrefs.Instance.Coins.ToString());
			UpdateLevel();
			UpdatePotionCount();
			UpdateSpinTokenOnHud();
			UpdateQuestBtnCounter();
			UpdateBottomRightBtns();
			UpdateKarmaFill(false);
			UpdatePrizeBar();
			NGUITools.SetActive(refs.upgradeInprogressAnim, cMasterPrefs.Instance.ResearchId != 0);
			CheckDevelopmentBuild(gSimulation.isDevelopmentBuild);
		}

		// back from a screen that was opened from the menu: show the menu again
		if (gSimulation.isMenuRedirected)
		{
			gSimulation.isMenuRedirected = false;
			cMainMenu.ShowMenuDialog();
		}
		else
		{
			gSimulation.isMenuOpened = false;
		}
	}

	public static bool isPowerUpActive()
	{
		return cTable.isCannonActive()
			|| cTable.isShieldActive()
			|| cTable.isMegaDozerActive()
			|| cTable.isTornadoActive()
			|| cTable.isQuakeOn()
			|| cTable.isPortalActive()
			|| cTable.isCoinQuakeEgyptOn()
			|| cTable.isPigmyAmbushActive()
			|| cTable.isMonkeyMegaDozerActive()
			|| cTable.isSpiritCallActive()
			|| cTable.isJungleFenceActive()
			|| cTable.monkeyDrumQuakeOn
			|| cTable.coinQuakeEgyptOn;
	}

	public static void SetCoinText(string text)
	{
		if (refs == null)
			return;

		refs.coinText.text = text;
	}

	public static void UpdateLevel()
	{
		if (refs == null)
			return;

		int level = cMasterPrefs.Instance.Level;
		refs.levelText.text = level.ToString();

		// The bar stays full when no next level is defined. Otherwise it shows the share of the
		// current level's XP earned: exp 100 and 300 with XP 200 give (200 - 100) / 200 = 0.5.
		float fill = 1f;
		mLevel next;
		if (gEconomy.levels.TryGetValue(level + 1, out next))
		{
			mLevel current = gEconomy.levels[level];
			// The float cast keeps the division from truncating to 0.
			fill = Mathf.Clamp01((float)(cMasterPrefs.Instance.XP - current.exp) / (next.exp - current.exp));
		}
		refs.xpFill.fillAmount = fill;
	}

	// a regenerated coin floats up as "+1", or as the max sign when it reaches the cap
	public static void FloatPlusOne()
	{
		if (refs == null)
			return;

		GameObject floater = cMasterPrefs.Instance.Coins >= cData.GetRegenMax() ? refs.plusOneMax : refs.plusOne;
		floater.GetComponent<ePlusOneUpdate>().FloatUp();
	}

	public static void UpdatePotionCount()
	{
		if (refs == null)
			return;

		int count = cMasterPrefs.Instance.InstantKarmaCount;
		refs.karmaPotionCount.text = count.ToString();
		NGUITools.SetActive(refs.karmaPotionBtnCount, count > 0);
	}

	public static void UpdateSpinTokenOnHud()
	{
		if (refs == null)
			return;

		int tokens = cMasterPrefs.Instance.SpinTokens;
		NGUITools.SetActive(refs.SpinTokenCounter, tokens > 0);
		// Searching inactive children too finds the label while the counter is hidden at zero
		// tokens.
		refs.SpinTokenCounter.GetComponentInChildren<UILabel>(true).text = tokens.ToString();
	}

	// the quest button counts the cells of the current card that are ready to complete
	public static void UpdateQuestBtnCounter()
	{
		if (refs == null)
			return;

		int ready = cQuestCard.ReadyCells();
		NGUITools.SetActive(refs.questCounterParent, ready > 0);
		refs.questCounterLabel.text = ready.ToString();
	}

	public static void UpdateBottomRightBtns()
	{
		if (refs == null)
			return;

		NGUITools.SetActive(refs.freeCupidBtn, cMasterPrefs.Instance.ShouldShowEventRewardBtn);
	}

	public static void UpdateKarmaFill(bool animate)
	{
		if (refs == null)
			return;

		float karma = cTableCurrentKarmas.GetKarmaFillForCurrentTable();
		// Thresholds are tested from the top. With min 10, mid 50 and max 100, a karma of 60 gives
		// tier 2, and anything below min gives 0.
		int tier = 0;
		if (karma >= gEconomy.generalSettings.maxKarma)
			tier = 3;
		else if (karma >= gEconomy.generalSettings.midKarma)
			tier = 2;
		else if (karma >= gEconomy.generalSettings.minKarma)
			tier = 1;

		// Exactly one fill object is shown. The full tier also shows its background and neon.
		NGUITools.SetActive(refs.karmaFill0Obj, tier == 0);
		NGUITools.SetActive(refs.karmaFill1Obj, tier == 1);
		NGUITools.SetActive(refs.karmaFill2Obj, tier == 2);
		NGUITools.SetActive(refs.karmaFill3Obj, tier == 3);
		NGUITools.SetActive(refs.karmaFill3BG, tier == 3);
		NGUITools.SetActive(refs.karmaNeon, tier == 3);
		NGUITools.SetActive(refs.karmaBtn, tier > 0);

		// until the karma power has been used once, point at the full bar
		NGUITools.SetActive(refs.KarmaUsageTutorialArrow,
			tier == 3 && !cTutorialData.isKarmaUseStepCompleted && !cTutorial.isTutorialMode);

		if (animate && tier == 3)
		{
			refs.karmaBlink.StartAlpha();
		}
	}

	public static void ResetKarma()
	{
		// Passes minus the full-bar amount to AddKarma rather than setting zero. The data changes
		// even when the HUD is not loaded; only the redraw is skipped.
		cData.AddKarma(-gEconomy.generalSettings.maxKarma);
		UpdateKarmaFill(false);
	}

	static void UpdatePrizeBar()
	{
		// No refs check here because it is private and only called from OnOpen after that check.
		// 30 coins against a PrizeDropRate of 120 fill 0.25, and the glow shows at full.
		float fill = Mathf.Clamp01((float)cMasterPrefs.Instance.PrizeDropperCoins / gEconomy.levels[cMasterPrefs.Instance.Level].PrizeDropRate);
		refs.prizeDropperFill.fillAmount = fill;
		NGUITools.SetActive(refs.prizeBarGlow, fill >= 1f);
	}

	// the prize-bar toy floats away, then the bar empties
	public static void AnimatePrizeBar()
	{
		if (refs == null)
			return;

		ePrizeAnimate toy = refs.nextPrize2D.GetComponent<ePrizeAnimate>();
		toy.StartCoroutine(toy.AnimatePrizeBar());
	}

	public static void ResetPrizeBar()
	{
		if (refs == null)
			return;

		refs.prizeDropperFill.fillAmount = 0f;
		NGUITools.SetActive(refs.prizeBarGlow, false);
	}

	// the event prize's particles are scene objects on InactiveReferences; they go when the prize is banked
	public static void HideEventParticlesInScene()
	{
		NGUITools.SetActive(cTable.refs.scienceEventParticals, false);
		NGUITools.SetActive(cTable.refs.concertEventParticals, false);
	}

	public static void EnableTapHere()
	{
		if (refs == null)
			return;

		NGUITools.SetActive(refs.tapHere, true);
	}

	public static void DisableTapHere()
	{
		if (refs == null)
			return;

		NGUITools.SetActive(refs.tapHere, false);
	}

	public static void CheckDevelopmentBuild(bool isDev)
	{
		if (refs == null)
			return;

		NGUITools.SetActive(refs.devBtnSpawner, isDev);
		NGUITools.SetActive(refs.devBtnEditor, isDev);
	}
}
