/*
 * Credits an offer reward and slides in a notice for it, or slides in a research-started or
 * upgrade-complete notice. Both kinds find their widgets through GetRefs, switch on only the
 * groups for the given type, and call Slide. Slide plays the tween forward and starts a coroutine
 * on the references object, which plays the tween back after showTime seconds.
 */
using UnityEngine;
using System.Collections;

public static class cLabNotification
{
	public enum OfferType
	{
		coins,
		bucks,
		spintokens
	}

	const float showTime = 3f;

	static pLabNotifications GetRefs()
	{
		return cUI.appState.uiLabNotification.GetComponent<pLabNotifications>();
	}

	public static void showOfferNotification(int amount, OfferType type)
	{
		// The reward is credited before the references are looked up, so it is given even when the
		// notice cannot show.
		switch (type)
		{
		case OfferType.coins:
			cData.AddCoins(amount);
			if (cUI.activeId == cUI.UI.mainMenu)
				cHud.SetCoinText(cMasterPrefs.Instance.Coins.ToString());
			break;
		case OfferType.bucks:
			cData.AddDollars(amount);
			break;
		case OfferType.spintokens:
			cData.AddSpinTokens(amount);
			if (cUI.activeId == cUI.UI.mainMenu)
				cHud.UpdateSpinTokenOnHud();
			break;
		}
		cShop.RefreshLabels();

		pLabNotifications refs = GetRefs();
		if (refs == null) return;
		NGUITools.SetActive(refs.offer_slide, true);
		// Each group is on only for its own type, so exactly one offer shows; all three counters
		// get the amount because only one of them is visible.
		NGUITools.SetActive(refs.coinsOffer, type == OfferType.coins);
		NGUITools.SetActive(refs.bucksOffer, type == OfferType.bucks);
		NGUITools.SetActive(refs.bucksbonus, type == OfferType.bucks);
		NGUITools.SetActive(refs.bonusBucksDialogue, type == OfferType.bucks);
		NGUITools.SetActive(refs.SpinTokenOffer, type == OfferType.spintokens);
		NGUITools.SetActive(refs.spinTokenBonus, type == OfferType.spintokens);
		NGUITools.SetActive(refs.bonusSpinTokenDialogue, type == OfferType.spintokens);
		refs.coinsCount.text = amount.ToString();
		refs.bucksCount.text = amount.ToString();
		refs.tokenCount.text = amount.ToString();
		Slide(refs, refs.tweenOfferNotification);
	}

	public static void ShowResearchNotification(UpgradeType type, int id, int level, bool completed)
	{
		pLabNotifications refs = GetRefs();
		if (refs == null) return;
		NGUITools.SetActive(refs.bgStarted, !completed);
		NGUITools.SetActive(refs.bgCompleted, completed);
		// Only the icon group of the given upgrade type gets the id; the other two get 0, which
		// hides every icon in them.
		ShowIcon(refs.iconCoins, type == UpgradeType.Chip ? id : 0);
		ShowIcon(refs.iconKarma, type == UpgradeType.Karma ? id : 0);
		ShowIcon(refs.iconSpeical, type == UpgradeType.Special ? id : 0);
		refs.level.text = level.ToString();
		refs.title.text = completed ? "UPGRADE COMPLETE" : "RESEARCH STARTED";
		Slide(refs, refs.tween);
	}

	/// <summary>
	/// id counts from 1: id 2 shows icons[1] and hides the rest, and id 0 hides them all.
	/// </summary>
	static void ShowIcon(GameObject[] icons, int id)
	{
		if (icons == null) return;
		for (int i = 0; i < icons.Length; i++)
		{
			NGUITools.SetActive(icons[i], i == id - 1);
		}
	}

	static void Slide(pLabNotifications refs, TweenPosition tween)
	{
		tween.ResetToBeginning();
		tween.Play(true);
		refs.StartCoroutine(SlideBack(tween));
	}

	static IEnumerator SlideBack(TweenPosition tween)
	{
		yield return new WaitForSeconds(showTime);
		if (tween != null)
			tween.Play(false);
	}
}
