/*
 * Credits what the player collects on the table and keeps two table timers. Each Collect method
 * adds its reward through cData or cMasterPrefs, often grants XP through AddXP, and shows a
 * blast-out via cBlastOuts. Coin rewards go through CreditCoins, which also updates the HUD and
 * the coin score. TickRegenCounter adds one coin per regen interval while coins are below the
 * regen cap, and UseLimiter with TickLimiter rations uses to five, refilled one at a time.
 */
using UnityEngine;

public static class cBanker {

	public static bool doRecordCoins = false;

	// drop limiter: taps left before the next refill
	const int limiterMax = 5;
	/// <summary>
	/// Starts full; UseLimiter takes one, and TickLimiter returns one per
	/// gSimulation.limiterWaitTime, never past limiterMax.
	/// </summary>
	static int limiterCount = limiterMax;
	/// <summary>
	/// Time of the last refill, or of the first use taken from full.
	/// </summary>
	static float limiterStamp = 0f;

	/// <summary>
	/// Time the regen interval last restarted.
	/// </summary>
	static float regenStamp = 0f;

	const int coin25Value = 25;
	const int bonusCoinValue = 10;
	const int karmaCoinValue = 20;
	const int blitzCoinCount = 10;
	const int cometCount = 5;
	const float portalSeconds = 15f;

	////////////////
	// Collect
	////////////////

	public static void CollectCoin (float score) {
		CreditCoins(1);
		cBlastOuts.Show("smallCoin", 1);
	}

	public static void CollectCoin25 (float score) {
		CreditCoins(coin25Value);
		cBlastOuts.Show("coin25", coin25Value);
	}

	public static void CollectPotion (float score) {
		cData.AddPotions(1);
		cHud.UpdatePotionCount();
		cBlastOuts.Show("potion", 1);
	}

	public static void CollectBonusCoin (float score) {
		CreditCoins(bonusCoinValue);
		AddXP(gEconomy.generalSettings.specialToXP);
		cBlastOuts.Show("bonusCoin", bonusCoinValue);
	}

	public static void CollectPremiumCoin (float score) {
		cData.AddDollars(1);
		AddXP(gEconomy.generalSettings.specialToXP);
		cBlastOuts.Show("premiumCoin", 1);
	}

	public static void CollectXPCoin (float score) {
		AddXP(gEconomy.generalSettings.specialToXP);
		cBlastOuts.Show("xpCoin", gEconomy.generalSettings.specialToXP);
	}

	public static void CollectKarmaCoin (float score) {
		cData.AddKarma(karmaCoinValue);
		cHud.UpdateKarmaFill(true);
		AddXP(gEconomy.generalSettings.specialToXP);
		cBlastOuts.Show("karmaCoin", karmaCoinValue);
	}

	public static void CollectPrizeCoin (float score) {
		cSpawner.SpawnPrize();
		AddXP(gEconomy.generalSettings.specialToXP);
		cBlastOuts.Show("prizeCoin", 1);
	}

	/// <summary>
	/// Spawns ten small coins at table points made by RandomTablePoint(6.0), (6.5) and so on up to
	/// (10.5), but only if coin reference data is loaded; XP and the blast-out are given either
	/// way.
	/// </summary>
	public static void CollectBlitzCoin (float score) {
		if (cSpawner.coinRefData != null) {
			for (int i = 0; i < blitzCoinCount; i++) {
				cSpawner.Spawn(cSpawner.coinRefData.coinSmall, cSpawner.RandomTablePoint(6f + i * 0.5f));
			}
		}
		AddXP(gEconomy.generalSettings.specialToXP);
		cBlastOuts.Show("blitzCoin", blitzCoinCount);
	}

	public static void CollectJokerCoin (float score) {
		// The integer Random.Range returns 0 to 3, so each outcome has one chance in four; the
		// chosen collect shows its own blast-out as well as the joker one.
		int pick = Random.Range(0, 4);
		if (pick == 0) {
			CollectBonusCoin(score);
		}
		else if (pick == 1) {
			CollectXPCoin(score);
		}
		else if (pick == 2) {
			CollectKarmaCoin(score);
		}
		else {
			CollectPremiumCoin(score);
		}
		cBlastOuts.Show("jokerCoin", 1);
	}

	public static void CollectPortalCoin (float score) {
		cTable.ActivatePortal(portalSeconds);
		AddXP(gEconomy.generalSettings.specialToXP);
		cBlastOuts.Show("portalCoin", 1);
	}

	public static void CollectCometCoin (float score) {
		cTable.SpawnComet(cometCount);
		AddXP(gEconomy.generalSettings.specialToXP);
		cBlastOuts.Show("cometCoin", cometCount);
	}

	public static void CollectSpinToken (float score) {
		cData.AddSpinTokens(1);
		cBlastOuts.Show("spinToken", 1);
	}

	/// <summary>
	/// Raises the stored count of this prize id and color by one and plays a table firework.
	/// </summary>
	public static void CollectPrize (int id, int color, float score) {
		cMasterPrefs prefs = cMasterPrefs.Instance;
		prefs.SetPrizeCount(id, color, prefs.GetPrizeCount(id, color) + 1);
		cFireworks.Play();
		cBlastOuts.Show("prize", 1);
	}

	/// <summary>
	/// Shows the total returned by cData.AddCoins and raises CoinScore and PrizeDropperCoins by the
	/// same amount. Coins convert to XP; e.g. 25 coins at a coinsToXP of 2 give 50 XP.
	/// </summary>
	static void CreditCoins (int amount) {
		cHud.SetCoinText(cData.AddCoins(amount).ToString());
		cMasterPrefs.Instance.CoinScore += amount;
		cMasterPrefs.Instance.PrizeDropperCoins += amount;
		AddXP(amount * gEconomy.generalSettings.coinsToXP);
	}

	/// <summary>
	/// Zero or negative amounts are ignored. Level is read before and after adding the XP, and the
	/// level-up dialog opens once if it rose, even by several levels.
	/// </summary>
	static void AddXP (int amount) {
		if (amount <= 0) return;
		int level = cMasterPrefs.Instance.Level;
		cMasterPrefs.Instance.XP += amount;
		if (cMasterPrefs.Instance.Level > level) {
			cHudDialogs.ShowDialog(mHudDialogs.DialogId.levelUp);
		}
	}

	////////////////
	// Ticks
	////////////////

	public static void TickRegenCounter () {
		int rate = cData.GetOnlineRegenRate();
		if (cMasterPrefs.Instance.Coins >= cData.GetRegenMax() || rate <= 0) {
			regenStamp = Time.time;
			return;
		}
		if ((Time.time - regenStamp) >= rate) {
			regenStamp = Time.time;
			cHud.SetCoinText(cData.AddCoins(1).ToString());
			cHud.FloatPlusOne();
		}
	}

	public static void TickLimiter () {
		// The stamp restarts on each refill, so only one use returns per wait, however long the
		// ticks were missed.
		if (limiterCount < limiterMax && (Time.time - limiterStamp) >= gSimulation.limiterWaitTime) {
			limiterCount++;
			limiterStamp = Time.time;
			UpdateLimiter();
		}
	}

	/// <summary>
	/// Returns false at zero without using anything. Taking the first use from full starts the
	/// refill timer; e.g. two uses from 5 leave 3, and TickLimiter brings 4 and then 5 after one
	/// wait each.
	/// </summary>
	public static bool UseLimiter () {
		if (limiterCount <= 0) return false;
		if (limiterCount == limiterMax) {
			limiterStamp = Time.time;
		}
		limiterCount--;
		UpdateLimiter();
		return true;
	}

	/// <summary>
	/// Shows as many of the five HUD markers as uses remain; skipped when the HUD references are
	/// missing.
	/// </summary>
	static void UpdateLimiter () {
		pUIMainHudReferences hudRefs = cHud.refs;
		if (hudRefs == null) return;
		NGUITools.SetActive(hudRefs.limiter1, limiterCount >= 1);
		NGUITools.SetActive(hudRefs.limiter2, limiterCount >= 2);
		NGUITools.SetActive(hudRefs.limiter3, limiterCount >= 3);
		NGUITools.SetActive(hudRefs.limiter4, limiterCount >= 4);
		NGUITools.SetActive(hudRefs.limiter5, limiterCount >= 5);
	}
}
