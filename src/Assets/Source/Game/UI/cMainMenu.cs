using UnityEngine;

/// <summary>
/// The menu dialog over the table (pUIHudDialogReferences.menuDlgGroup and its pMenuRefs).
/// eMainMenu holds its click handlers.
/// </summary>
public static class cMainMenu
{
	// the lab tab and slot that the "upgrades ready" banner leads to
	public static UpgradeType tabToOpen = UpgradeType.Chip;
	public static int idToFocus = 0;

	static pMenuRefs GetMenuRefs()
	{
		if (cHudDialogs.refs == null)
			return null;

		return cHudDialogs.refs.MenuRefs;
	}

	public static void ShowMenuDialog()
	{
		if (cHudDialogs.refs == null)
			return;

		NGUITools.SetActive(cHudDialogs.refs.menuDlgGroup, true);

		pMenuRefs menu = GetMenuRefs();
		if (menu != null)
		{
			cMasterPrefs prefs = cMasterPrefs.Instance;
			SetText(menu.level, prefs.Level);
			SetText(menu.coins, prefs.Coins);
			SetText(menu.bucks, prefs.Dollars);
			SetText(menu.spinTokens, prefs.SpinTokens);
			SetText(menu.goldbars, prefs.GoldBars);
			SetText(menu.potions, prefs.InstantKarmaCount);
			SetText(menu.maxRegen, cData.GetRegenMax());
			SetText(menu.offlineRegen, cData.GetOfflineRegenRate());
			SetText(menu.xpToNextLevel, cData.GetXPToNextLevel());

			NGUITools.SetActive(menu.spinTokenNotification, prefs.SpinTokens > 0);
			SetText(menu.spinTokenLabel, prefs.SpinTokens);
		}
		UpdateBottomBanner();

		gSimulation.isMenuOpened = true;
		cHudDialogs.dialogBusy = true;
	}

	public static void CloseMenuDialog()
	{
		if (cHudDialogs.refs != null)
		{
			NGUITools.SetActive(cHudDialogs.refs.menuDlgGroup, false);
		}
		gSimulation.isMenuOpened = false;
		cHudDialogs.dialogBusy = false;

		cTable.OpenQuedDlgs();
	}

	public static void ShowUserProfile()
	{
		pMenuRefs menu = GetMenuRefs();
		if (menu == null)
			return;

		NGUITools.SetActive(menu.userProfile, true);
		cHudDialogs.dialogBusy = true;
	}

	public static void HideUserProfile()
	{
		pMenuRefs menu = GetMenuRefs();
		if (menu == null)
			return;

		NGUITools.SetActive(menu.userProfile, false);
	}

	// the share banner while sharing pays (10 levels after the last share), the default banner otherwise,
	// the rate-us banner while rating is on and not yet done
	public static void UpdateBottomBanner()
	{
		pMenuRefs menu = GetMenuRefs();
		if (menu == null)
			return;

		bool share = UmengDelegate.getInstnace().IsShareEnable();

		NGUITools.SetActive(menu.likeOnFbBanner, share);
		NGUITools.SetActive(menu.defaultBannerCoins, !share);
		NGUITools.SetActive(menu.rateUsBanner, mmSDKDelegate.getInstance().IsRatingUsEnable && !cMasterPrefs.Instance.ReviewDialogAccepted);
	}

	static void SetText(UILabel label, int value)
	{
		label.text = value.ToString();
	}
}
