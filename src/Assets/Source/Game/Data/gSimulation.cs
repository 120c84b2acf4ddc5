/*
 * Plain public static fields that any script may read or change at run time; nothing here is
 * persisted, so every value returns to these initial settings at each start. Tuning values include
 * dozer positions and per-step speeds, and the run-time region carries state passed between
 * systems.
 */
using UnityEngine;

/// <summary>
///  Build settings, table tuning and the run-time state shared by the scripts.
/// </summary>
public static class gSimulation
{
	public enum Platform
	{
		Amazon,
		Google,
		Apple,
		WP8
	}

	#region Build settings (the addresses this build does not know are empty)
	public static Platform platform = Platform.Google;
	public static bool isDevelopmentBuild = false;

	public static string amazonURL = "amzn://apps/android?p=com.lorrevex.candy.party.coin.mania.google";
	public static string goodleStoreURL = "market://details?id=com.lorrevex.candy.party.coin.mania.google";
	public static string appStoreURL = "";
	public static string Wp8StoreURL = "";
	public static string tutorialVideoUrl = "";

	public static string assetBundleURL_Live = "";
	public static string assetBundleURL_Dev = "";
	#endregion

	#region Table tuning (z steps are per FixedUpdate)
	public static float dozerMinPos = 0f;
	/// <summary>
	/// Base of the mega dozer push in cData.GetPushForKarma: mid-tier fill at upgrade level 1 gives
	/// 1.5 + 2 × 0.5 + 1 × 0.25 = 2.75.
	/// </summary>
	public static float dozerMaxPos = 1.5f;
	public static float dozerSpeed = 0.02f;
	public static float dozerSpeedFast = 0.04f;
	public static float dozerBackSpeed = 0.02f;
	public static float megaDozerSpeed = 0.03f;
	public static float megaKarmaLevelUnit = 0.5f;
	public static float megaUpgradeUnit = 0.25f;
	public static float quakePulseInterval = 0.5f;
	public static float limiterWaitTime = 1f;
	public static float coinFloatSpeedY = 0.05f;
	public static float prizeFloatSpeed = 0.05f;
	public static float prizeRotSpeed = 10f;
	#endregion

	#region Run-time state
	public static bool initComplete = false;
	public static bool isMenuOpened = false;
	public static bool isMenuRedirected = false;
	public static bool isZombiedlgShownOnTap = false;
	public static bool collectPortalCoins = false;
	public static int spinTokenCount = 0;
	public static int tableSpecialCoinCount = 0;
	/// <summary>
	/// Set to 0 by cData.SetWelcomeBackDialogInfo, then to the daily award when a new day has
	/// begun.
	/// </summary>
	public static int dailySpinTokenAwardCount = 0;
	public static mBundleItems[] bundleItemsInBuyQueue;
	public static Material redCoinMaterial;
	public static Material regularCoinMaterial;
	#endregion
}
