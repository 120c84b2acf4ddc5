/*
 * Copies the player's saved values from cMasterPrefs into the labels of the player editor scene,
 * once, when the scene helper wakes. The references are searched for under the given kit; if they
 * are missing, nothing is shown. The upgrade label arrays map position i to upgrade number i + 1
 * of their type. Each prize label joins the counts of colours 0, 1 and 2 with slashes.
 */
using UnityEngine;

public static class cPlayerEditor
{
	static pUIPlayerEditorReferences refs;

	public static void OnOpen(GameObject activeKit)
	{
		Transform child = activeKit.transform.FindChild("UIPlayerEditorReferences");
		if (child == null) return;
		refs = child.GetComponent<pUIPlayerEditorReferences>();
		if (refs == null) return;

		cMasterPrefs prefs = cMasterPrefs.Instance;
		refs.dollars.text = prefs.Dollars.ToString();
		refs.coins.text = prefs.Coins.ToString();
		refs.xp.text = prefs.XP.ToString();
		refs.level.text = prefs.Level.ToString();
		refs.spinTokens.text = prefs.SpinTokens.ToString();
		// The karma fill is cut to a whole number, so 37.8 shows as "37".
		refs.karma.text = ((int)cTableCurrentKarmas.GetKarmaFillForCurrentTable()).ToString();
		refs.bonus.text = prefs.PrizeDropperCoins.ToString();
		refs.potion.text = prefs.InstantKarmaCount.ToString();
		refs.DiamondLabel.text = prefs.Diamonds.ToString();

		// coin upgrades 1-10, karma powers 1-5 (ocean), special upgrades 1-4
		UILabel[] chips = new UILabel[] { refs.upgradeBonus, refs.upgradeXP, refs.upgradeMagnet, refs.upgradeKarma, refs.upgradeBlitz, refs.upgradeComet, refs.upgradePortal, refs.upgradePrize, refs.upgradeDollar, refs.upgradeJoker };
		UILabel[] karmas = new UILabel[] { refs.upgradeCage, refs.upgradeQuake, refs.upgradeDozer, refs.upgradeCannon, refs.upgradeTornado };
		UILabel[] specials = new UILabel[] { refs.upgradeRegen, refs.upgradeCap, refs.upgradeLuckPrize, refs.upgradeLuckCoin };
		ShowUpgrades(chips, UpgradeType.Chip);
		ShowUpgrades(karmas, UpgradeType.Karma);
		ShowUpgrades(specials, UpgradeType.Special);

		// prize ids 1-10: yellow/blue/red counts
		UILabel[] prizes = new UILabel[] { refs.prizeCandy, refs.prizePuppy, refs.prizeBoomBox, refs.prizeChocolates, refs.prizePenguin, refs.prizeClock, refs.prizePanda, refs.prizeCar, refs.prizeMonkey, refs.prizeJester };
		for (int i = 0; i < prizes.Length; i++)
		{
			// Example: 2 yellow, 0 blue and 1 red candy show as "2/0/1".
			prizes[i].text = prefs.GetPrizeCount(i + 1, 0) + "/" + prefs.GetPrizeCount(i + 1, 1) + "/" + prefs.GetPrizeCount(i + 1, 2);
		}
	}

	static void ShowUpgrades(UILabel[] labels, UpgradeType type)
	{
		for (int i = 0; i < labels.Length; i++)
		{
			labels[i].text = cMasterPrefs.Instance.GetUpgradeLevel(type, i + 1).ToString();
		}
	}
}
