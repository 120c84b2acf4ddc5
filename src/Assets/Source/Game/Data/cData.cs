using System;
using UnityEngine;

/// <summary>
///  Changes to the player's data, and the values derived from the economy and the player's level.
/// </summary>
public static class cData
{
	// seconds per coin while playing; the economy only holds the offline rate
	const int onlineRegenRate = 10;
	const int dailySpinTokens = 1;
	static readonly DateTime epoch = new DateTime(2015, 1, 1, 0, 0, 0, DateTimeKind.Utc);

	#region Currencies
	public static int AddCoins(int amount)
	{
		cMasterPrefs.Instance.Coins += amount;
		return cMasterPrefs.Instance.Coins;
	}

	public static void AddDollars(int amount)
	{
		cMasterPrefs.Instance.Dollars += amount;
	}

	public static void AddGoldbars(int amount)
	{
		cMasterPrefs.Instance.GoldBars += amount;
	}

	public static void AddPotions(int amount)
	{
		cMasterPrefs.Instance.InstantKarmaCount += amount;
	}

	public static void AddSpinTokens(int amount)
	{
		cMasterPrefs.Instance.SpinTokens += amount;
	}

	public static void AddDiamonds(int amount)
	{
		cMasterPrefs.Instance.Diamonds += amount;
	}

	public static void AddKarma(int amount)
	{
		int tableId = cMasterPrefs.Instance.TableId;
		int fill = (int)cTableCurrentKarmas.GetKarmaFillForTable(tableId) + amount;
		fill = Mathf.Clamp(fill, 0, gEconomy.generalSettings.maxKarma);
		cTableCurrentKarmas.SetKarmaFillForTable(tableId, fill);
	}
	#endregion

	#region Level and regeneration
	public static int GetRegenMax()
	{
		return gEconomy.levels[cMasterPrefs.Instance.Level].coinRegenLimit;
	}

	public static int GetOfflineRegenRate()
	{
		return gEconomy.levels[cMasterPrefs.Instance.Level].coinRegenOffline;
	}

	public static int GetOnlineRegenRate()
	{
		return onlineRegenRate;
	}

	public static int GetXPToNextLevel()
	{
		mLevel next;
		if(!gEconomy.levels.TryGetValue(cMasterPrefs.Instance.Level + 1, out next))
		{
			return 0;
		}
		return next.exp - cMasterPrefs.Instance.XP;
	}
	#endregion

	#region Karma powers (at the power's upgrade level)
	public static int GetBallsForCoinCannon()
	{
		return (int)GetKarmaUpgrade((int)gConstants.Weapons.cannon).value1;
	}

	public static float GetMonkeyDrumDuration()
	{
		return GetKarmaUpgrade((int)gConstants.Weapons.coinQuake).value1;
	}

	public static float GetTimeForFence()
	{
		return GetKarmaUpgrade((int)gConstants.Weapons.fence).value1;
	}

	public static int GetUmbrellaForPigme()
	{
		return (int)GetKarmaUpgrade((int)FlipType.tUmbrella).value1;
	}

	public static float GetPushForMegaDozer()
	{
		return GetPushForKarma(cTableCurrentKarmas.GetKarmaFillForCurrentTable(), (int)cTableCurrentKarmas.KarmaType.MegaDozer);
	}

	public static float GetPushForAngryMonkeyMegaDozer(float karmaFill)
	{
		return GetPushForKarma(karmaFill, (int)cTableCurrentKarmas.KarmaType.AngryGod);
	}

	public static mTornado GetTornadoInfo()
	{
		gTornadoSettings.initialize();
		return gTornadoSettings.tornadoList[GetUpgradeLevel((int)cTableCurrentKarmas.KarmaType.Tornado) + 1];
	}

	public static mTornado GetSpirtInfo()
	{
		gTornadoSettings.initialize();
		return gTornadoSettings.tornadoList[GetUpgradeLevel((int)cTableCurrentKarmas.KarmaType.SpiritCall) + 1];
	}

	// the level the coin lab has researched for a karma power
	static int GetUpgradeLevel(int karmaId)
	{
		return cMasterPrefs.Instance.GetUpgradeLevel(UpgradeType.Karma, karmaId);
	}

	static mUpgradeKarma GetKarmaUpgrade(int karmaId)
	{
		return gEconomy.upgradesKarma[karmaId + "_" + GetUpgradeLevel(karmaId)];
	}

	// the dozer's push limit: one unit per karma tier (min, mid, max) and per upgrade level
	static float GetPushForKarma(float karmaFill, int karmaId)
	{
		int tier = 1;
		if(karmaFill >= gEconomy.generalSettings.maxKarma)
		{
			tier = 3;
		}
		else if(karmaFill >= gEconomy.generalSettings.midKarma)
		{
			tier = 2;
		}
		return gSimulation.dozerMaxPos
			+ (tier * gSimulation.megaKarmaLevelUnit)
			+ (GetUpgradeLevel(karmaId) * gSimulation.megaUpgradeUnit);
	}
	#endregion

	#region Welcome back
	// seconds since 2015-01-01 (UTC); the saved "last seen" times use it
	public static int GetTimeStamp()
	{
		return (int)(DateTime.UtcNow - epoch).TotalSeconds;
	}

	public static void SetWelcomeBackDialogInfo()
	{
		int now = GetTimeStamp();
		int lastSeen = cMasterPrefs.Instance.LastSeen;
		cMasterPrefs.Instance.LastSeen = now;
		gSimulation.dailySpinTokenAwardCount = 0;

		// the first start has nobody to welcome back
		if(lastSeen == 0)
		{
			cMasterPrefs.Instance.LastDailyAwardDay = now / 86400;
			return;
		}

		// coins regenerated while away, up to the regeneration limit
		int coins = cMasterPrefs.Instance.Coins;
		int regenMax = GetRegenMax();
		if(coins < regenMax)
		{
			cMasterPrefs.Instance.Coins = Mathf.Min(regenMax, coins + (now - lastSeen) / GetOfflineRegenRate());
			cHud.SetCoinText(cMasterPrefs.Instance.Coins.ToString());
		}

		// research runs on while away
		cCoinLab.Tick(now - lastSeen);

		// spin tokens once a day
		if(now / 86400 != cMasterPrefs.Instance.LastDailyAwardDay)
		{
			cMasterPrefs.Instance.LastDailyAwardDay = now / 86400;
			gSimulation.dailySpinTokenAwardCount = dailySpinTokens;
		}

		cHudDialogs.ShowDialog(mHudDialogs.DialogId.welcomeBack);
	}
	#endregion

	public static void SpawnLevelupReward()
	{
		cSpawner.SpawnPrize();
	}

	// no prize coin limit is kept
	public static void ResetPrizeCoinLimit()
	{
	}

	public static float GetTimeForShield()
	{
		return GetKarmaUpgrade((int)cTableCurrentKarmas.KarmaType.Shield).value1;
	}
}
