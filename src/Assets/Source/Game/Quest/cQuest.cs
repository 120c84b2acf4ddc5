/*
 * Drives the quest map and its switch to a quest card. OnOpen caches the scene's pQuestReferences
 * and shows the map. OpenCard and ShowMap swap between card and map and set cUI.activeId.
 * RefreshIslands marks each of eight islands as done, current or locked from the current quest
 * card. OnClose cancels pending unlock calls and drops the cached references, after which every
 * method that touches the map returns early.
 */
using UnityEngine;

public static class cQuest
{
	static pQuestReferences refs;

	public static void OnOpen()
	{
		GameObject go = GameObject.Find("QuestReferences");
		if (go == null) return;
		refs = go.GetComponent<pQuestReferences>();
		if (refs == null) return;

		cQuestCard.UpdateProgress();
		NGUITools.SetActive(refs.questCardUI, false);
		NGUITools.SetActive(refs.questUI, true);
		RefreshIslands();
		refs.scheduleFishAnimation();
	}

	public static void OnClose()
	{
		if (refs != null)
		{
			// Cancels the delayed calls ShowMap may have queued, so they do not fire after the
			// screen is left.
			refs.CancelInvoke("CallCompletePrvsQuestCard");
			refs.CancelInvoke("CallUnlockNewQuestCard");
		}
		refs = null;
		cQuestCard.OnClose();
	}

	/// <summary>
	/// Ten cards per island, with card ids starting at 1: cards 1 to 10 give 0, and card 25 gives
	/// (25 - 1) / 10 = 2.
	/// </summary>
	static int IslandOf(int cardId)
	{
		return (cardId - 1) / 10;
	}

	// islands in map order: cannon, shield, mega dozer, tornado, pigmy, angry monkey, fence, spirit
	static void RefreshIslands()
	{
		if (refs == null) return;
		int current = IslandOf(cMasterPrefs.Instance.CurrentQuestCard);
		GameObject[] locks = new GameObject[] { refs.cannonLock, refs.shieldLock, refs.dozerLock, refs.tornadoLock, refs.pigmeLock, refs.angryMonkeyLock, refs.fenceLock, refs.spirtLock };
		UISprite[] ticks = new UISprite[] { refs.cannonTick, refs.shieldTick, refs.dozerTick, refs.tornadoTick, refs.pigmeTick, refs.angryMonkeyTick, refs.fenceTick, refs.spirtTick };
		GameObject[] arrows = new GameObject[] { refs.arrowOcean_Cannon, refs.arrowOcean_Shield, refs.arrowOcean_MegaDozer, refs.arrowOcean_Tornado, refs.arrowJungle_Pigmy, refs.arrowJungle_JungleDozer, refs.arrowJungle_Fence, refs.arrowJungle_Spirit };
		// Islands before the current one get a tick, the current one gets its arrow, and later
		// ones get a lock; e.g. island 2 ticks 0 and 1 and locks 3 to 7. A card past island 7
		// ticks all eight.
		for (int i = 0; i < locks.Length; i++)
		{
			NGUITools.SetActive(locks[i], i > current);
			if (ticks[i] != null)
				NGUITools.SetActive(ticks[i].gameObject, i < current);
			NGUITools.SetActive(arrows[i], i == current);
		}
	}

	public static void OpenCard(int cardId)
	{
		// Progress is updated even when no references are cached.
		cQuestCard.UpdateProgress();
		if (refs == null) return;

		NGUITools.SetActive(refs.questUI, false);
		NGUITools.SetActive(refs.questCardUI, true);
		cUI.activeId = cUI.UI.questCard;
		cQuestCard.Show(cardId);
	}

	public static void ShowMap(bool playUnlock)
	{
		if (refs == null) return;
		NGUITools.SetActive(refs.questCardUI, false);
		NGUITools.SetActive(refs.questUI, true);
		cUI.activeId = cUI.UI.quest;
		// With the unlock sequence the islands are not redrawn here; refs runs its named methods
		// after 0.5 and 1.0 seconds instead.
		if (playUnlock)
		{
			refs.Invoke("CallCompletePrvsQuestCard", 0.5f);
			refs.Invoke("CallUnlockNewQuestCard", 1.0f);
		}
		else
		{
			RefreshIslands();
		}
	}

	public static void InvokedCompletedPrvsQuestCard()
	{
		RefreshIslands();
	}

	public static void InvokedUnlockNewQuestCard()
	{
		RefreshIslands();
	}

	public static void PlayBiteSound()
	{
		cAudio.PlaySound(cAudio.Sound.candyBiteSound);
	}
}
