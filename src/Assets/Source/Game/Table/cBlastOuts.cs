/*
 * Shows the pop-up for each collected object and hides it once it stops being shown. Initialize
 * looks up the scene's BlastOutReferences and hides all fourteen containers. Show picks the
 * container and counter for a tag and turns the container on. At each call, Tick hides containers
 * that were shown in the previous period but not in the current one.
 */
using UnityEngine;
using System.Collections.Generic;

public static class cBlastOuts {

	static pBlastOutReferences refs = null;
	/// <summary>
	/// Containers shown since the last Tick.
	/// </summary>
	static List<GameObject> shown = new List<GameObject>();
	/// <summary>
	/// Containers shown in the period before that. A blast-out stays on until the end of the period
	/// after its last Show; e.g. shown once before Tick A, it is hidden at Tick B.
	/// </summary>
	static List<GameObject> shownBefore = new List<GameObject>();

	public static void Initialize () {
		refs = null;
		shown.Clear();
		shownBefore.Clear();
		GameObject go = GameObject.Find("BlastOutReferences");
		if (go == null) return;
		refs = go.GetComponent<pBlastOutReferences>();
		if (refs == null) return;

		GameObject[] containers = { refs.boCoinUpContainer, refs.boBonusCoinContainer, refs.boXPCoinContainer,
			refs.boKarmaCoinContainer, refs.boPrizeCoinContainer, refs.boPremiumCoinContainer,
			refs.boBlitzCoinContainer, refs.boJokerCoinContainer, refs.boPortalCoinContainer,
			refs.boCometCoinContainer, refs.boSpinTokenContainer, refs.boPrizeWonContainer,
			refs.potionContainer, refs.Coins25Container };
		foreach (GameObject container in containers) {
			NGUITools.SetActive(container, false);
		}
	}

	public static void Tick () {
		foreach (GameObject container in shownBefore) {
			if (container != null && !shown.Contains(container)) {
				NGUITools.SetActive(container, false);
			}
		}
		// A fresh list is made instead of clearing, because shownBefore now refers to the same
		// list object and would be emptied too.
		shownBefore = shown;
		shown = new List<GameObject>();
	}

	// Shows the blast-out of a collected object, by its tag
	public static void Show (string tag, int amount) {
		// Every Show is ignored until Initialize finds the references, and an unknown tag is
		// ignored as well.
		if (refs == null) return;
		GameObject container = null;
		GameObject counter = null;
		switch (tag) {
			case "smallCoin": container = refs.boCoinUpContainer; counter = refs.boCoin; break;
			case "coin25": container = refs.Coins25Container; counter = refs.boCoins25; break;
			case "potion": container = refs.potionContainer; counter = refs.potionCounter; break;
			case "bonusCoin": container = refs.boBonusCoinContainer; counter = refs.boBonusCoinCounter; break;
			case "xpCoin": container = refs.boXPCoinContainer; counter = refs.boXPCoinCounter; break;
			case "karmaCoin": container = refs.boKarmaCoinContainer; counter = refs.boKarmaCoinCounter; break;
			case "prizeCoin": container = refs.boPrizeCoinContainer; counter = refs.boPrizeCoinCounter; break;
			case "premiumCoin": container = refs.boPremiumCoinContainer; counter = refs.boPremiumCoinCounter; break;
			case "blitzCoin": container = refs.boBlitzCoinContainer; counter = refs.boBlitzCoinCounter; break;
			case "jokerCoin": container = refs.boJokerCoinContainer; counter = refs.boJokerCoinCounter; break;
			case "portalCoin": container = refs.boPortalCoinContainer; counter = refs.boPortalCoinCounter; break;
			case "cometCoin": container = refs.boCometCoinContainer; counter = refs.boCometCoinCounter; break;
			case "spinToken": container = refs.boSpinTokenContainer; counter = refs.boSpinTokenCounter; break;
			case "prize": container = refs.boPrizeWonContainer; counter = refs.boPrizeWonCounter; break;
		}
		if (container == null) return;

		// A small coin shows the single-coin sprite and hides the double and triple ones instead
		// of writing a count, so its amount is not displayed.
		if (tag == "smallCoin") {
			NGUITools.SetActive(refs.boCoin, true);
			NGUITools.SetActive(refs.boDoubleCoin, false);
			NGUITools.SetActive(refs.boTripeCoin, false);
		}
		else if (counter != null) {
			UILabel label = counter.GetComponent<UILabel>();
			if (label != null) {
				label.text = "+" + amount;
			}
		}
		NGUITools.SetActive(container, true);
		// Adding the same container twice in one period is harmless, because Tick only checks
		// membership.
		shown.Add(container);
	}
}
