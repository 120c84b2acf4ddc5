/*
 * Each property reads or writes PlayerPrefs on every access, with no copy kept in memory, so a
 * value set anywhere is seen at once by every reader. A getter's default applies only while its
 * key was never written, and reading never writes it. Booleans go through GetBool and SetBool as 1
 * or 0. Level is not stored at all but worked out from XP and gEconomy.levels on each read, and
 * the Coins and Dollars defaults come from gEconomy.generalSettings, so those reads depend on the
 * economy being loaded first.
 */
using UnityEngine;

/// <summary>
///  The player's saved progress. Every value is written through to PlayerPrefs under its own name,
///  so that the next start resumes where this one stopped.
/// </summary>
public class cMasterPrefs
{
	/// <summary>
	/// Created by the first read of Instance and kept for the run; the class has no instance
	/// fields, so it only gives a shared place to reach the properties.
	/// </summary>
	private static cMasterPrefs instance;

	public static cMasterPrefs Instance
	{
		get
		{
			if(instance == null)
			{
				instance = new cMasterPrefs();
			}
			return instance;
		}
	}

	#region Currencies
	public int Coins
	{
		// Until Coins is first set, the economy's defaultCoins is returned on each read, so a
		// changed default still shows; the int fields of a fresh mGeneralSettings are 0.
		get { return PlayerPrefs.GetInt("Coins", gEconomy.generalSettings.defaultCoins); }
		set { PlayerPrefs.SetInt("Coins", value); }
	}

	public int Dollars
	{
		get { return PlayerPrefs.GetInt("Dollars", gEconomy.generalSettings.defaultDollars); }
		set { PlayerPrefs.SetInt("Dollars", value); }
	}

	public int GoldBars
	{
		get { return PlayerPrefs.GetInt("GoldBars", 0); }
		set { PlayerPrefs.SetInt("GoldBars", value); }
	}

	public int InstantKarmaCount
	{
		get { return PlayerPrefs.GetInt("InstantKarmaCount", 0); }
		set { PlayerPrefs.SetInt("InstantKarmaCount", value); }
	}

	public int SpinTokens
	{
		get { return PlayerPrefs.GetInt("SpinTokens", 0); }
		set { PlayerPrefs.SetInt("SpinTokens", value); }
	}

	public int Diamonds
	{
		get { return PlayerPrefs.GetInt("Diamonds", 0); }
		set { PlayerPrefs.SetInt("Diamonds", value); }
	}

	// prizes collected, by prize id (1-10) and colour (0-2)
	public int GetPrizeCount(int id, int color)
	{
		// The key joins id and colour, so prize 3 in colour 1 is "Prize3_1"; a pair never set
		// reads 0.
		return PlayerPrefs.GetInt("Prize" + id + "_" + color, 0);
	}

	public void SetPrizeCount(int id, int color, int count)
	{
		PlayerPrefs.SetInt("Prize" + id + "_" + color, count);
	}
	#endregion

	#region Progress
	public int XP
	{
		get { return PlayerPrefs.GetInt("XP", 0); }
		// Every write also calls cHud.UpdateLevel, so adding experience refreshes the shown level
		// at once.
		set { PlayerPrefs.SetInt("XP", value); cHud.UpdateLevel(); }
	}

	// the highest level whose experience is reached
	public int Level
	{
		get
		{
			// Takes the largest level key whose exp is at or below xp, so dictionary order does
			// not matter. Example: levels 1 (0), 2 (100), 3 (250) and xp 180 give 2; with no
			// levels loaded, 1 is returned.
			int xp = XP;
			int level = 1;
			foreach(int key in gEconomy.levels.Keys)
			{
				if(gEconomy.levels[key].exp <= xp && key > level)
				{
					level = key;
				}
			}
			return level;
		}
	}

	public int TableId
	{
		// Read-only here: with no saved TableId the ocean table is used.
		get { return PlayerPrefs.GetInt("TableId", (int)gConstants.TableId.OCEAN); }
	}

	public int CurrentQuestCard
	{
		get { return PlayerPrefs.GetInt("CurrentQuestCard", 1); }
		set { PlayerPrefs.SetInt("CurrentQuestCard", value); }
	}

	public int CurrentQuestCell
	{
		get { return PlayerPrefs.GetInt("CurrentQuestCell", 0); }
		set { PlayerPrefs.SetInt("CurrentQuestCell", value); }
	}

	public int CoinScore
	{
		get { return PlayerPrefs.GetInt("CoinScore", 0); }
		set { PlayerPrefs.SetInt("CoinScore", value); }
	}

	public int PrizeDropperCoins
	{
		get { return PlayerPrefs.GetInt("PrizeDropperCoins", 0); }
		set { PlayerPrefs.SetInt("PrizeDropperCoins", value); }
	}

	public int TotalPrizesOceanTable
	{
		get { return PlayerPrefs.GetInt("TotalPrizesOceanTable", 0); }
		set { PlayerPrefs.SetInt("TotalPrizesOceanTable", value); }
	}

	// coin lab: the researched level of each upgrade (1 at start), and the research running (ResearchId 0 when none)
	public int GetUpgradeLevel(UpgradeType type, int id)
	{
		// The enum's name and the id form the key, so Karma 3 is "UpgradeKarma3"; anything not yet
		// researched reads level 1.
		return PlayerPrefs.GetInt("Upgrade" + type + id, 1);
	}

	public void SetUpgradeLevel(UpgradeType type, int id, int level)
	{
		PlayerPrefs.SetInt("Upgrade" + type + id, level);
	}

	public int ResearchId
	{
		get { return PlayerPrefs.GetInt("ResearchId", 0); }
		set { PlayerPrefs.SetInt("ResearchId", value); }
	}

	public UpgradeType ResearchType
	{
		// Saved as its int value; the default 0 is Chip, the enum's first member.
		get { return (UpgradeType)PlayerPrefs.GetInt("ResearchType", 0); }
		set { PlayerPrefs.SetInt("ResearchType", (int)value); }
	}

	public int ResearchTimeLeft
	{
		// Seconds left on the running research; cCoinLab.Tick counts it down and CompleteResearch
		// sets it back to 0.
		get { return PlayerPrefs.GetInt("ResearchTimeLeft", 0); }
		set { PlayerPrefs.SetInt("ResearchTimeLeft", value); }
	}

	// seconds (cData.GetTimeStamp) when the player last left the game; 0 before the first pause or quit
	public int LastSeen
	{
		get { return PlayerPrefs.GetInt("LastSeen", 0); }
		set { PlayerPrefs.SetInt("LastSeen", value); }
	}

	// day number of the last daily spin token award
	public int LastDailyAwardDay
	{
		get { return PlayerPrefs.GetInt("LastDailyAwardDay", 0); }
		set { PlayerPrefs.SetInt("LastDailyAwardDay", value); }
	}
	#endregion

	#region Flags
	public bool AfxSoundOn
	{
		get { return GetBool("AfxSoundOn", true); }
		set { SetBool("AfxSoundOn", value); }
	}

	public bool MusicOn
	{
		get { return GetBool("MusicOn", true); }
		set { SetBool("MusicOn", value); }
	}

	public bool NotificationsOn
	{
		// Checked by cNotifications before it schedules either local push; on by default.
		get { return GetBool("NotificationsOn", true); }
		set { SetBool("NotificationsOn", value); }
	}

	public bool VibrationOn
	{
		get { return GetBool("VibrationOn", true); }
		set { SetBool("VibrationOn", value); }
	}

	public int Language
	{
		get { return PlayerPrefs.GetInt("Language", 0); }
		set { PlayerPrefs.SetInt("Language", value); }
	}

	public bool IsTutorialCompleted
	{
		get { return GetBool("IsTutorialCompleted", false); }
		set { SetBool("IsTutorialCompleted", value); }
	}

	public bool PaidUserEventSent
	{
		get { return GetBool("PaidUserEventSent", false); }
		set { SetBool("PaidUserEventSent", value); }
	}

	public bool ShouldShowEventRewardBtn
	{
		get { return GetBool("ShouldShowEventRewardBtn", false); }
		set { SetBool("ShouldShowEventRewardBtn", value); }
	}

	// "free try used" for the instant karma powers 7, 9, 8 and 10
	public bool InstantKarmaFreeTryGumBall
	{
		get { return GetBool("InstantKarmaFreeTryGumBall", false); }
		set { SetBool("InstantKarmaFreeTryGumBall", value); }
	}

	public bool InstantKarmaFreeTryCandyWalls
	{
		get { return GetBool("InstantKarmaFreeTryCandyWalls", false); }
		set { SetBool("InstantKarmaFreeTryCandyWalls", value); }
	}

	public bool InstantKarmaFreeTryMegaDozer
	{
		get { return GetBool("InstantKarmaFreeTryMegaDozer", false); }
		set { SetBool("InstantKarmaFreeTryMegaDozer", value); }
	}

	public bool InstantKarmaFreeTryCocaWind
	{
		get { return GetBool("InstantKarmaFreeTryCocaWind", false); }
		set { SetBool("InstantKarmaFreeTryCocaWind", value); }
	}

	public void SetReviewDialogAccepted()
	{
		// The only writer of this flag: it can be set to true but never back to false through this
		// class.
		SetBool("ReviewDialogAccepted", true);
	}

	public bool ReviewDialogAccepted
	{
		get { return GetBool("ReviewDialogAccepted", false); }
	}
	#endregion

	#region Iap totals (amount bought, price paid)
	/// <summary>
	/// Each Iap pair holds a count and a price total, both plain ints starting at 0.
	/// </summary>
	public int IapCoinsCount
	{
		get { return PlayerPrefs.GetInt("IapCoinsCount", 0); }
		set { PlayerPrefs.SetInt("IapCoinsCount", value); }
	}

	public int IapCoinsPrice
	{
		get { return PlayerPrefs.GetInt("IapCoinsPrice", 0); }
		set { PlayerPrefs.SetInt("IapCoinsPrice", value); }
	}

	public int IapBucksCount
	{
		get { return PlayerPrefs.GetInt("IapBucksCount", 0); }
		set { PlayerPrefs.SetInt("IapBucksCount", value); }
	}

	public int IapBucksPrice
	{
		get { return PlayerPrefs.GetInt("IapBucksPrice", 0); }
		set { PlayerPrefs.SetInt("IapBucksPrice", value); }
	}

	public int IapTokenCount
	{
		get { return PlayerPrefs.GetInt("IapTokenCount", 0); }
		set { PlayerPrefs.SetInt("IapTokenCount", value); }
	}

	public int IapTokenPrice
	{
		get { return PlayerPrefs.GetInt("IapTokenPrice", 0); }
		set { PlayerPrefs.SetInt("IapTokenPrice", value); }
	}

	public int IapPotionsCount
	{
		get { return PlayerPrefs.GetInt("IapPotionsCount", 0); }
		set { PlayerPrefs.SetInt("IapPotionsCount", value); }
	}

	public int IapPotionsPrice
	{
		get { return PlayerPrefs.GetInt("IapPotionsPrice", 0); }
		set { PlayerPrefs.SetInt("IapPotionsPrice", value); }
	}

	public int IapGoldbarsCount
	{
		get { return PlayerPrefs.GetInt("IapGoldbarsCount", 0); }
		set { PlayerPrefs.SetInt("IapGoldbarsCount", value); }
	}

	public int IapGoldbarsPrice
	{
		get { return PlayerPrefs.GetInt("IapGoldbarsPrice", 0); }
		set { PlayerPrefs.SetInt("IapGoldbarsPrice", value); }
	}
	#endregion

	private static bool GetBool(string key, bool defaultValue)
	{
		// Any stored value but 1 reads as false, and the default is encoded the same way so a
		// missing key returns defaultValue.
		return PlayerPrefs.GetInt(key, defaultValue ? 1 : 0) == 1;
	}

	private static void SetBool(string key, bool value)
	{
		PlayerPrefs.SetInt(key, value ? 1 : 0);
	}
}
