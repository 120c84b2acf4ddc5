/*
 * Runs the coin lab screen's tabs and rows, and one research at a time whose state lives in
 * cMasterPrefs (ResearchType, ResearchId, ResearchTimeLeft), so it outlasts the screen. OnOpen
 * must find the screen's references first; until then the refresh methods return early, while Tick
 * and CompleteResearch still change the saved state. Row index i stands for upgrade id i + 1, and
 * each level's recipe is flattened into nine ints. Research spends recipe prizes, counts down
 * through Tick and ends in CompleteResearch; dollars can end it early or skip it.
 */
using UnityEngine;
using System.Collections.Generic;

public static class cCoinLab
{
	/// <summary>
	/// Null until OnOpen finds the references under the active kit; nothing here clears it
	/// afterwards, even once the screen is hidden.
	/// </summary>
	static pUICoinLabReferences refs;
	static UpgradeType currentTab = UpgradeType.Chip;
	/// <summary>
	/// A one-shot request from SetTabToOpen: OnOpen copies it into focusTab and focusId, then
	/// resets it, so the next plain open shows Chip with no highlight.
	/// </summary>
	static UpgradeType tabToOpen = UpgradeType.Chip;
	static int idToFocus = -1;
	static UpgradeType focusTab = UpgradeType.Chip;
	/// <summary>
	/// The highlighted row; RefreshRow compares focusId with the zero-based row index, and -1
	/// matches no row.
	/// </summary>
	static int focusId = -1;

	public static void OnOpen(GameObject activeKit)
	{
		Transform child = activeKit.transform.FindChild("UICoinLabReferences");
		if (child == null) return;
		refs = child.GetComponent<pUICoinLabReferences>();
		if (refs == null) return;

		DialogClosed();
		NGUITools.SetActive(refs.infoDialog, false);
		focusTab = tabToOpen;
		focusId = idToFocus;
		tabToOpen = UpgradeType.Chip;
		idToFocus = -1;
		SetTab(focusTab, false);
	}

	public static void SetTabToOpen(UpgradeType tab, int id)
	{
		tabToOpen = tab;
		idToFocus = id;
	}

	public static void SetTab(UpgradeType tab, bool b)
	{
		currentTab = tab;
		if (refs == null) return;
		NGUITools.SetActive(refs.bg_coins, tab == UpgradeType.Chip);
		NGUITools.SetActive(refs.bg_karma, tab == UpgradeType.Karma);
		NGUITools.SetActive(refs.bg_special, tab == UpgradeType.Special);
		ShowSet(refs.coin_slot_set, tab == UpgradeType.Chip);
		ShowSet(refs.karma_slot_set, tab == UpgradeType.Karma);
		ShowSet(refs.special_slot_set, tab == UpgradeType.Special);
		RefreshRows();
	}

	static void ShowSet(List<GameObject> set, bool show)
	{
		for (int i = 0; i < set.Count; i++)
		{
			NGUITools.SetActive(set[i], show);
		}
	}

	static List<GameObject> SlotSet(UpgradeType type)
	{
		if (type == UpgradeType.Karma) return refs.karma_slot_set;
		if (type == UpgradeType.Special) return refs.special_slot_set;
		return refs.coin_slot_set;
	}

	// prize id, colour and count for each of the three recipe prizes; null when there is no such level
	static int[] GetRecipe(UpgradeType type, int id, int level)
	{
		// level is the target level, so karma upgrade 3 going from 1 to 2 reads key "3_2".
		mUpgrade u = GetUpgrade(type, id + "_" + level);
		if (u == null) return null;
		// Layout is prize, colour, count for each slot: prize 4, colour '2', count 5 becomes 4, 2,
		// 5.
		return new int[] { u.prize1, ColorIndex(u.prize1Color), u.prize1Count, u.prize2, ColorIndex(u.prize2Color), u.prize2Count, u.prize3, ColorIndex(u.prize3Color), u.prize3Count };
	}

	static mUpgrade GetUpgrade(UpgradeType type, string key)
	{
		if (type == UpgradeType.Chip && gEconomy.upgradesChip.ContainsKey(key)) return gEconomy.upgradesChip[key];
		if (type == UpgradeType.Karma && gEconomy.upgradesKarma.ContainsKey(key)) return gEconomy.upgradesKarma[key];
		if (type == UpgradeType.Special && gEconomy.upgradesSpecial.ContainsKey(key)) return gEconomy.upgradesSpecial[key];
		return null;
	}

	static int ColorIndex(char c)
	{
		if (c >= '0' && c <= '9') return c - '0';
		return 0;
	}

	static bool CanUpgrade(UpgradeType type, int id, int level)
	{
		// A level is reachable only with both a recipe and a speedup entry; the first target level
		// missing either marks the row maxed out.
		return GetRecipe(type, id, level) != null && gEconomy.researchSpeedups.ContainsKey(level);
	}

	static bool HasPrizes(int[] recipe)
	{
		for (int i = 0; i < 9; i += 3)
		{
			// A slot with prize id 0 or below is unused and skipped; otherwise the saved count
			// must reach the needed count, e.g. 3 held against 5 fails.
			if (recipe[i] > 0 && cMasterPrefs.Instance.GetPrizeCount(recipe[i], recipe[i + 1]) < recipe[i + 2])
				return false;
		}
		return true;
	}

	static bool IsResearching(UpgradeType type, int id)
	{
		return cMasterPrefs.Instance.ResearchId == id && cMasterPrefs.Instance.ResearchType == type;
	}

	public static void StartResearch(int slotId)
	{
		int id = slotId + 1;
		cMasterPrefs prefs = cMasterPrefs.Instance;
		if (prefs.ResearchId != 0) return;
		// Levels start at 1, so the first research targets level 2.
		int level = prefs.GetUpgradeLevel(currentTab, id) + 1;
		if (!CanUpgrade(currentTab, id, level)) return;

		int[] recipe = GetRecipe(currentTab, id, level);
		if (!HasPrizes(recipe))
		{
			ShowDialog(refs.dlgNeedRecipeRegular, refs.dlgNeedRecipeTweenables);
			return;
		}
		for (int i = 0; i < 9; i += 3)
		{
			if (recipe[i] > 0)
				prefs.SetPrizeCount(recipe[i], recipe[i + 1], prefs.GetPrizeCount(recipe[i], recipe[i + 1]) - recipe[i + 2]);
		}

		prefs.ResearchType = currentTab;
		prefs.ResearchId = id;
		prefs.ResearchTimeLeft = gEconomy.researchSpeedups[level].researchTime;
		cAudio.PlaySound(cAudio.Sound.upgradeStarted);
		cLabNotification.ShowResearchNotification(currentTab, id, level, false);
		// A research time of 0 or less finishes at once instead of waiting for Tick.
		if (prefs.ResearchTimeLeft <= 0)
			CompleteResearch();
		else
			RefreshRows();
	}

	/// <summary>
	/// Steps the countdown by seconds, 1 by default; cData.SetWelcomeBackDialogInfo passes the
	/// whole time away, so 30 left and 100 away completes it and the other 70 are dropped.
	/// </summary>
	public static void Tick(int seconds = 1)
	{
		cMasterPrefs prefs = cMasterPrefs.Instance;
		if (prefs.ResearchId == 0) return;
		int left = prefs.ResearchTimeLeft - seconds;
		if (left > 0)
		{
			prefs.ResearchTimeLeft = left;
			// Only the researching row is redrawn, and only when its tab is showing; ResearchId -
			// 1 turns the id back into a row index.
			if (refs != null && currentTab == prefs.ResearchType)
				RefreshRow(prefs.ResearchId - 1);
			return;
		}
		CompleteResearch();
	}

	static void CompleteResearch()
	{
		cMasterPrefs prefs = cMasterPrefs.Instance;
		UpgradeType type = prefs.ResearchType;
		int id = prefs.ResearchId;
		// Type, id and level are read before ResearchId is cleared, since those saved values
		// identify which upgrade was running.
		int level = prefs.GetUpgradeLevel(type, id) + 1;
		prefs.SetUpgradeLevel(type, id, level);
		prefs.ResearchId = 0;
		prefs.ResearchTimeLeft = 0;
		cAudio.PlaySound(cAudio.Sound.upgradeComplete);
		cLabNotification.ShowResearchNotification(type, id, level, true);
		if (cHud.refs != null)
			NGUITools.SetActive(cHud.refs.upgradeInprogressAnim, false);
		RefreshRows();
	}

	public static void DoSpeedUpUpgrade(int slotId)
	{
		int id = slotId + 1;
		if (!IsResearching(currentTab, id)) return;
		int level = cMasterPrefs.Instance.GetUpgradeLevel(currentTab, id) + 1;
		// The speed-up price is that of the target level; no prizes are charged, as they were
		// spent when the research started.
		if (!Pay(gEconomy.researchSpeedups[level].dollars)) return;
		CompleteResearch();
	}

	public static void DoInstantUpgrade(int slotId)
	{
		int id = slotId + 1;
		if (IsResearching(currentTab, id))
		{
			DoSpeedUpUpgrade(slotId);
			return;
		}
		int level = cMasterPrefs.Instance.GetUpgradeLevel(currentTab, id) + 1;
		if (!CanUpgrade(currentTab, id, level)) return;
		// The instant path charges only dollars: no recipe prizes are taken and the running
		// research is left alone, so it works while another upgrade researches.
		if (!Pay(gEconomy.researchSpeedups[level].instantCost)) return;
		cMasterPrefs.Instance.SetUpgradeLevel(currentTab, id, level);
		cAudio.PlaySound(cAudio.Sound.upgradeComplete);
		cLabNotification.ShowResearchNotification(currentTab, id, level, true);
		RefreshRows();
	}

	static bool Pay(int dollars)
	{
		if (cMasterPrefs.Instance.Dollars < dollars)
		{
			ShowDialog(refs.dlgNeedDollarsRegular, refs.dlgNeedDollarsTweenables);
			return false;
		}
		cData.AddDollars(-dollars);
		return true;
	}

	static void ShowDialog(GameObject[] regular, GameObject[] tweenables)
	{
		SetActive(regular, true);
		SetActive(tweenables, true);
	}

	static void SetActive(GameObject[] list, bool state)
	{
		for (int i = 0; i < list.Length; i++)
		{
			NGUITools.SetActive(list[i], state);
		}
	}

	public static void DialogClosed()
	{
		if (refs == null) return;
		SetActive(refs.dlgNeedDollarsRegular, false);
		SetActive(refs.dlgNeedDollarsTweenables, false);
		SetActive(refs.dlgNeedRecipeRegular, false);
		SetActive(refs.dlgNeedRecipeTweenables, false);
	}

	public static void ShowInfoDialog(int slotId)
	{
		if (refs == null) return;
		NGUITools.SetActive(refs.infoDialog, true);
		FadeIn(refs.infoDlgBg, 0.7f);
		FadeIn(refs.infoText, 1.0f);
	}

	static void FadeIn(GameObject go, float alpha)
	{
		TweenAlpha tw = go.GetComponent<TweenAlpha>();
		tw.from = 0.0f;
		tw.to = alpha;
		tw.duration = 0.5f;
		tw.eventReceiver = null;
		tw.callWhenFinished = string.Empty;
		tw.ResetToBeginning();
		tw.Play(true);
	}

	static void RefreshRows()
	{
		if (refs == null) return;
		refs.dollars.text = cMasterPrefs.Instance.Dollars.ToString();
		List<GameObject> set = SlotSet(currentTab);
		if (set == null) return;
		for (int i = 0; i < set.Count; i++)
		{
			RefreshRow(i);
		}
	}

	static string FormatTime(int seconds)
	{
		// Hours are not wrapped: 3725 seconds show as "01:02:05".
		return string.Format("{0:00}:{1:00}:{2:00}", seconds / 3600, seconds / 60 % 60, seconds % 60);
	}

	static void RefreshRow(int index)
	{
		List<GameObject> set = SlotSet(currentTab);
		if (set == null || index < 0 || index >= set.Count || set[index] == null) return;
		pSlotReferences row = set[index].GetComponent<pSlotReferences>();
		if (row == null) return;

		int id = index + 1;
		cMasterPrefs prefs = cMasterPrefs.Instance;
		int level = prefs.GetUpgradeLevel(currentTab, id);
		// maxed is true when the next level has no recipe or no speedup entry; it hides both start
		// buttons and blanks the recipe.
		bool maxed = !CanUpgrade(currentTab, id, level + 1);
		bool researching = IsResearching(currentTab, id);

		row.lblLevel.text = level.ToString();
		for (int i = 0; i < row.levelStars.Count; i++)
		{
			NGUITools.SetActive(row.levelStars[i], i < level);
		}
		NGUITools.SetActive(row.maxedOut, maxed);
		NGUITools.SetActive(row.btnResearch, !maxed && !researching);
		NGUITools.SetActive(row.btnInstant, !maxed && !researching);
		NGUITools.SetActive(row.btnSpeedUp, researching);
		NGUITools.SetActive(row.bgNeon, currentTab == focusTab && index == focusId);

		UILabel[] counts = new UILabel[] { row.lblCount1, row.lblCount2, row.lblCount3 };
		int[] recipe = maxed ? null : GetRecipe(currentTab, id, level + 1);
		for (int i = 0; i < 3; i++)
		{
			bool used = recipe != null && recipe[i * 3] > 0;
			int have = used ? prefs.GetPrizeCount(recipe[i * 3], recipe[i * 3 + 1]) : 0;
			// Shown as held/needed, e.g. "3/5"; an unused slot stays blank and its check stays
			// off.
			counts[i].text = used ? have + "/" + recipe[i * 3 + 2] : "";
			if (i < row.checks.Count)
				NGUITools.SetActive(row.checks[i], used && have >= recipe[i * 3 + 2]);
		}

		float fill = 0f;
		if (maxed)
		{
			row.lblTime.text = "";
		}
		else
		{
			mResearchSpeedup speedup = gEconomy.researchSpeedups[level + 1];
			row.lblInstantCost.text = speedup.instantCost.ToString();
			row.lblSpeedUpCost.text = speedup.dollars.ToString();
			int left = researching ? prefs.ResearchTimeLeft : speedup.researchTime;
			row.lblTime.text = FormatTime(left);
			// Fill is the share already done: 150 left of 600 gives 0.75; a row not researching
			// shows 0.
			if (researching && speedup.researchTime > 0)
				fill = 1f - (float)left / speedup.researchTime;
		}
		row.fillBar.GetComponent<UISprite>().fillAmount = fill;
	}
}
