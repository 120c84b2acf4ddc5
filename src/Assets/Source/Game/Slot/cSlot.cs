/*
 * Runs the slot machine screen. OnOpen caches the scene's reference component, resets the win
 * display and shows the current bet; methods that touch the screen return early while no
 * references are cached. A spin checks and charges the bet in gold bars or bucks, remembers it in
 * lastBet and starts the three reels. GiveSpinReward then reads the symbol each reel shows on the
 * pay line, prices the result with the pay tables and credits the prize through cData. isSpinning
 * blocks a second spin or handle pull until the reward step clears it, and the last result is kept
 * for PlayLabelAddAnim.
 */
using UnityEngine;

public static class cSlot
{
	public enum PrizeType
	{
		coins,
		potions,
		bucks,
		goldbar,
		tokens,
		diamond,
		car
	}

	/// <summary>
	/// Set by SpinSlots and cleared by GiveSpinReward; while it is true, SpinSlots and
	/// AnimateHandle return at once.
	/// </summary>
	public static bool isSpinning = false;
	/// <summary>
	/// These index betGoldFactors and betBucksFactors; UpdateBet and UpdateBetBucks put an
	/// out-of-range value back to 0.
	/// </summary>
	public static int betGoldFactorIndex = 0;
	public static int betBucksFactorIndex = 0;
	/// <summary>
	/// Reel objects picked at random, one per reel, when a spin starts; this class only assigns
	/// them.
	/// </summary>
	public static GameObject prizeSlot1;
	public static GameObject prizeSlot2;
	public static GameObject prizeSlot3;

	// reel sprite for each PrizeType
	static string[] symbolNames = new string[]
	{
		"slot_coins",
		"slot_potion",
		"slot_bucks",
		"slot_goldBar",
		"slot_token",
		"slot_diamond",
		"slot_car"
	};

	// the 20 symbols of each reel, as PrizeType values
	public static string[][] reelsList = new string[][]
	{
		BuildReel("01030420135041036245"),
		BuildReel("30401205103640215034"),
		BuildReel("04103250413026104530")
	};

	// pay table, per unit of bet: three of a kind, two of a kind
	static int[] payThree = new int[] { 100, 3, 10, 10, 5, 3, 10 };
	/// <summary>
	/// Both tables are indexed by PrizeType value; a 0 entry, as for diamond and car pairs, means
	/// that pair pays nothing.
	/// </summary>
	static int[] payTwo = new int[] { 20, 1, 2, 2, 1, 0, 0 };

	/// <summary>
	/// The chosen factor is both the cost of a spin and the multiplier applied to the pay table.
	/// </summary>
	static int[] betGoldFactors = new int[] { 1, 2, 5, 10 };
	static int[] betBucksFactors = new int[] { 1, 2, 5, 10 };

	/// <summary>
	/// Display names and small icons per PrizeType; car uses the diamond name and icon, and Award
	/// credits a car win as diamonds.
	/// </summary>
	static string[] prizeNames = new string[] { "COINS", "POTIONS", "BUCKS", "GOLD BARS", "TOKENS", "DIAMONDS", "DIAMONDS" };
	static string[] iconNames = new string[] { "Icon_coin_small", "Icon_potion_small", "Icon_buck_small", "Icon_goldBar_small", "Icon_spinToken_small", "Icon_diamond_small", "Icon_diamond_small" };

	/// <summary>
	/// Passed to every reel's StartSpin together with that reel's reelTimes entry, so the reels get
	/// 1.0, 1.5 and 2.0 in turn.
	/// </summary>
	const float reelSpeed = 600f;
	static float[] reelTimes = new float[] { 1.0f, 1.5f, 2.0f };

	/// <summary>
	/// Cached by OnOpen and cleared by OnClose.
	/// </summary>
	static pSlotMachineReferences refs;
	/// <summary>
	/// The currency of the bet; it is kept across visits, so OnOpen restores the last mode.
	/// </summary>
	static bool betInBucks = false;
	/// <summary>
	/// The bet charged by the latest spin. GiveSpinReward pays on this value, so changing the
	/// factor while the reels turn does not change the payout.
	/// </summary>
	static int lastBet = 0;
	/// <summary>
	/// Result of the latest GiveSpinReward, 0 after a loss; read by PlayLabelAddAnim.
	/// </summary>
	static int lastWinAmount = 0;
	static PrizeType lastWinType = PrizeType.coins;

	/// <summary>
	/// Turns a digit string into sprite names: each character minus '0' indexes symbolNames, so '2'
	/// becomes the bucks sprite. Only digits 0 to 6 are in range.
	/// </summary>
	static string[] BuildReel(string strip)
	{
		string[] reel = new string[strip.Length];
		for (int i = 0; i < strip.Length; i++)
		{
			reel[i] = symbolNames[strip[i] - '0'];
		}
		return reel;
	}

	/// <summary>
	/// Nothing else runs unless both the SlotMachineReferences object and its component are found.
	/// </summary>
	public static void OnOpen()
	{
		GameObject go = GameObject.Find("SlotMachineReferences");
		if (go == null) return;
		refs = go.GetComponent<pSlotMachineReferences>();
		if (refs == null) return;

		// Clears a spin left from an earlier visit, and closes every dialog and the touch blocker
		// before the display is rebuilt.
		isSpinning = false;
		NGUITools.SetActive(refs.moreGoldBarDlg, false);
		NGUITools.SetActive(refs.moreBuckBarDlg, false);
		NGUITools.SetActive(refs.diamondDlg, false);
		NGUITools.SetActive(refs.touchBlocker, false);
		ResetWinShow();

		// Calling the update for the saved mode also checks its factor index and redraws the bet
		// labels.
		if (betInBucks)
			UpdateBetBucks();
		else
			UpdateBet();

		RefreshLabels();

		// Each reel goes back to its start sprites; if any of the three lacks an eRotateReel, none
		// are reset.
		eRotateReel[] rotators = GetReels();
		if (rotators != null)
		{
			for (int i = 0; i < rotators.Length; i++)
			{
				rotators[i].SetStartSprites();
			}
		}
	}

	public static void OnClose()
	{
		refs = null;
	}

	/// <summary>
	/// Reads the factor of the active currency; e.g. bucks mode with index 2 gives 5.
	/// </summary>
	static int CurrentBet()
	{
		if (betInBucks)
			return betBucksFactors[betBucksFactorIndex];
		return betGoldFactors[betGoldFactorIndex];
	}

	/// <summary>
	/// Switches to gold-bar betting; an out-of-range index such as 4 falls back to 0, a bet of 1.
	/// </summary>
	public static void UpdateBet()
	{
		if (betGoldFactorIndex < 0 || betGoldFactorIndex >= betGoldFactors.Length)
			betGoldFactorIndex = 0;
		betInBucks = false;
		ShowBet();
	}

	public static void UpdateBetBucks()
	{
		if (betBucksFactorIndex < 0 || betBucksFactorIndex >= betBucksFactors.Length)
			betBucksFactorIndex = 0;
		betInBucks = true;
		ShowBet();
	}

	/// <summary>
	/// Writes the bet to both labels, the machine one with an "x" prefix, and shows the bucks or
	/// gold-bar icon for the mode.
	/// </summary>
	static void ShowBet()
	{
		if (refs == null) return;
		int bet = CurrentBet();
		string icon = betInBucks ? iconNames[(int)PrizeType.bucks] : iconNames[(int)PrizeType.goldbar];
		refs.lblBetAmount.text = bet.ToString();
		refs.lblBetFactorCountMachine.text = "x" + bet;
		refs.betMode.spriteName = icon;
		refs.betModeTotal.spriteName = icon;
	}

	/// <summary>
	/// Resets the handle animation to its beginning and plays the lever sound; it starts no spin
	/// itself.
	/// </summary>
	public static void AnimateHandle()
	{
		if (isSpinning || refs == null) return;
		refs.handleAnimation.ResetToBeginning();
		cAudio.PlaySound(cAudio.Sound.pullLever);
	}

	/// <summary>
	/// If the balance is below the bet, the matching "more" dialog opens and the method returns
	/// before anything is charged.
	/// </summary>
	public static void SpinSlots()
	{
		if (isSpinning || refs == null) return;
		eRotateReel[] rotators = GetReels();
		if (rotators == null) return;

		int bet = CurrentBet();
		if (betInBucks)
		{
			if (cMasterPrefs.Instance.Dollars < bet)
			{
				ShowDialog(refs.moreBuckBarDlg);
				return;
			}
			// The bet is taken as a negative add, before any outcome is known.
			cData.AddDollars(-bet);
		}
		else
		{
			if (cMasterPrefs.Instance.GoldBars < bet)
			{
				ShowDialog(refs.moreGoldBarDlg);
				return;
			}
			cData.AddGoldbars(-bet);
		}
		// Stored for GiveSpinReward; the old win display is cleared and the balances redrawn, so
		// the deduction shows at once.
		lastBet = bet;
		ResetWinShow();
		RefreshLabels();

		prizeSlot1 = PickSlot(rotators[0]);
		prizeSlot2 = PickSlot(rotators[1]);
		prizeSlot3 = PickSlot(rotators[2]);

		// Set before the reels start so that no second spin or handle pull can begin; the rolling
		// sound object is switched on only when audio references exist.
		isSpinning = true;
		if (cAudio.references != null)
			NGUITools.SetActive(cAudio.references.ReelRolling, true);

		for (int i = 0; i < rotators.Length; i++)
		{
			rotators[i].StartSpin(reelSpeed, reelTimes[i]);
		}
	}

	/// <summary>
	/// Needs refs.reels to hold at least three objects. Returns null if any of the first three has
	/// no eRotateReel, so callers stop instead of using a partial set.
	/// </summary>
	static eRotateReel[] GetReels()
	{
		eRotateReel[] rotators = new eRotateReel[3];
		for (int i = 0; i < 3; i++)
		{
			rotators[i] = refs.reels[i].GetComponent<eRotateReel>();
			if (rotators[i] == null) return null;
		}
		return rotators;
	}

	/// <summary>
	/// Every reel object is equally likely, because the integer Random.Range excludes its upper
	/// bound.
	/// </summary>
	static GameObject PickSlot(eRotateReel reel)
	{
		return reel.reelObjects[Random.Range(0, reel.reelObjects.Length)];
	}

	// the symbol that the stopped reel shows on the pay line
	static int SymbolOnLine(eRotateReel reel)
	{
		// The pay line is where local y lies strictly between -1 and 1, and the first object found
		// there decides. A result of -1 means no object was on the line or its sprite is not a
		// reel symbol.
		for (int i = 0; i < reel.reelObjects.Length; i++)
		{
			float y = reel.reelObjects[i].transform.localPosition.y;
			if (y > -1f && y < 1f)
			{
				return SymbolIndex(reel.reelObjects[i].GetComponent<UISprite>().spriteName);
			}
		}
		return -1;
	}

	/// <summary>
	/// Linear search; the returned index equals the PrizeType value, and an unknown name gives -1.
	/// </summary>
	static int SymbolIndex(string spriteName)
	{
		for (int i = 0; i < symbolNames.Length; i++)
		{
			if (symbolNames[i] == spriteName) return i;
		}
		return -1;
	}

	/// <summary>
	/// Three equal known symbols pay payThree; e.g. three coins at bet 5 give 100 * 5 = 500 coins.
	/// Otherwise any two equal symbols, adjacent or not, pay payTwo; e.g. bucks, token, bucks at
	/// bet 2 give 2 * 2 = 4 bucks.
	/// </summary>
	static int GetPayout(int[] symbols, int bet, out PrizeType type)
	{
		// type defaults to coins, so the out value is set even when nothing is won.
		type = PrizeType.coins;
		int s0 = symbols[0], s1 = symbols[1], s2 = symbols[2];
		if (s0 >= 0 && s0 == s1 && s1 == s2)
		{
			type = (PrizeType)s0;
			return payThree[s0] * bet;
		}
		int pair = -1;
		if (s0 == s1 || s0 == s2)
			pair = s0;
		else if (s1 == s2)
			pair = s1;
		// Two unknown symbols leave pair at -1 and pay nothing. Three unknown symbols fail the s0
		// >= 0 check and end here too.
		if (pair < 0) return 0;
		type = (PrizeType)pair;
		return payTwo[pair] * bet;
	}

	/// <summary>
	/// Every type without its own case, that is diamond and car, is credited as diamonds.
	/// </summary>
	static void Award(PrizeType type, int amount)
	{
		switch (type)
		{
		case PrizeType.coins: cData.AddCoins(amount); break;
		case PrizeType.potions: cData.AddPotions(amount); break;
		case PrizeType.bucks: cData.AddDollars(amount); break;
		case PrizeType.goldbar: cData.AddGoldbars(amount); break;
		case PrizeType.tokens: cData.AddSpinTokens(amount); break;
		default: cData.AddDiamonds(amount); break;
		}
	}

	public static void GiveSpinReward()
	{
		// Cleared first, so the machine unlocks even when the references are gone.
		isSpinning = false;
		if (refs == null) return;
		eRotateReel[] rotators = GetReels();
		if (rotators == null) return;

		int[] symbols = new int[3];
		for (int i = 0; i < 3; i++)
		{
			symbols[i] = SymbolOnLine(rotators[i]);
		}
		PrizeType type;
		int amount = GetPayout(symbols, lastBet, out type);
		// Stored even when 0, so the label animation always reflects the latest spin.
		lastWinAmount = amount;
		lastWinType = type;
		if (amount > 0)
		{
			Award(type, amount);
			ShowWin(symbols, type, amount);
		}
		RefreshLabels();
	}

	/// <summary>
	/// Plays the high sound only for three of a kind. It lights the win animation on each reel
	/// whose symbol matches the prize type, e.g. reels 1 and 3 for a split pair, and swaps the
	/// normal title for the win title.
	/// </summary>
	static void ShowWin(int[] symbols, PrizeType type, int amount)
	{
		bool three = symbols[0] == symbols[1] && symbols[1] == symbols[2];
		cAudio.PlaySound(three ? cAudio.Sound.slotWinHigh : cAudio.Sound.slotWinLow);

		GameObject[] slotAnims = new GameObject[] { refs.winningSlotAnimation_1, refs.winningSlotAnimation_2, refs.winningSlotAnimation_3 };
		for (int i = 0; i < 3; i++)
		{
			NGUITools.SetActive(slotAnims[i], symbols[i] == (int)type);
		}
		NGUITools.SetActive(refs.winningBoxes, true);
		NGUITools.SetActive(refs.normalTitle, false);
		NGUITools.SetActive(refs.winTitle, true);
		refs.winPrizeCountLabel.text = amount.ToString();
		refs.WinPrizeLabel.text = prizeNames[(int)type];
		if (refs.starAnimator != null)
			refs.starAnimator.SetWinAwardType(type);

		// Diamond and car wins also open the diamond dialog, which turns on the touch blocker.
		if (type == PrizeType.diamond || type == PrizeType.car)
		{
			refs.diamondCounLbl.text = amount.ToString();
			refs.diamondlbl.text = prizeNames[(int)type];
			ShowDialog(refs.diamondDlg);
		}
	}

	/// <summary>
	/// Uses refs without a null check, so every caller checks it first; the win title's animation
	/// is reset before the title is hidden.
	/// </summary>
	static void ResetWinShow()
	{
		SlotMachineWInAnimation winAnim = refs.winTitle == null ? null : refs.winTitle.GetComponent<SlotMachineWInAnimation>();
		if (winAnim != null)
			winAnim.resetStates();
		NGUITools.SetActive(refs.winTitle, false);
		NGUITools.SetActive(refs.normalTitle, true);
		NGUITools.SetActive(refs.winningSlotAnimation_1, false);
		NGUITools.SetActive(refs.winningSlotAnimation_2, false);
		NGUITools.SetActive(refs.winningSlotAnimation_3, false);
		NGUITools.SetActive(refs.winningBoxes, false);
		NGUITools.SetActive(refs.winningLabel.gameObject, false);
		NGUITools.SetActive(refs.winningSmallSprite.gameObject, false);
	}

	public static void PlayStarAnim()
	{
		if (refs == null || refs.starAnimator == null) return;
		refs.starAnimator.PlayStarAnim();
	}

	/// <summary>
	/// After a losing spin this shows +0 with the coin icon, since GetPayout reports coins when
	/// nothing is won.
	/// </summary>
	public static void PlayLabelAddAnim()
	{
		if (refs == null) return;
		refs.winningLabel.text = "+" + lastWinAmount;
		refs.winningSmallSprite.spriteName = iconNames[(int)lastWinType];
		NGUITools.SetActive(refs.winningLabel.gameObject, true);
		NGUITools.SetActive(refs.winningSmallSprite.gameObject, true);
	}

	/// <summary>
	/// Redraws all six balances from cMasterPrefs; the potion label shows InstantKarmaCount.
	/// </summary>
	public static void RefreshLabels()
	{
		if (refs == null) return;
		cMasterPrefs prefs = cMasterPrefs.Instance;
		refs.lblCoins.text = prefs.Coins.ToString();
		refs.lblBucks.text = prefs.Dollars.ToString();
		refs.lblGoldBars.text = prefs.GoldBars.ToString();
		refs.lblTokens.text = prefs.SpinTokens.ToString();
		refs.lblPotion.text = prefs.InstantKarmaCount.ToString();
		refs.lblDiamonds.text = prefs.Diamonds.ToString();
	}

	/// <summary>
	/// The touch blocker is shared, so hiding any one dialog also removes the blocker.
	/// </summary>
	static void ShowDialog(GameObject dialog)
	{
		NGUITools.SetActive(refs.touchBlocker, true);
		NGUITools.SetActive(dialog, true);
	}

	static void HideDialog(GameObject dialog)
	{
		NGUITools.SetActive(dialog, false);
		NGUITools.SetActive(refs.touchBlocker, false);
	}

	public static void ShowPayTableDlg()
	{
		if (refs == null || refs.payTableDlgController == null) return;
		refs.payTableDlgController.ShowPayTableDlg();
	}

	public static void HidePayTableDlg()
	{
		if (refs == null || refs.payTableDlgController == null) return;
		refs.payTableDlgController.HidePayTableDlg();
	}

	public static void HideMoreGoldBarDialog()
	{
		if (refs == null) return;
		HideDialog(refs.moreGoldBarDlg);
	}

	public static void HideMorePartyBucksDialog()
	{
		if (refs == null) return;
		HideDialog(refs.moreBuckBarDlg);
	}

	public static void HideDiamonddialog()
	{
		if (refs == null) return;
		HideDialog(refs.diamondDlg);
	}

	/// <summary>
	/// Replays the coming-soon highlight from its start.
	/// </summary>
	public static void HighlightComingSoon()
	{
		if (refs == null) return;
		refs.comingSoonAnim.ResetToBeginning();
		refs.comingSoonAnim.Play(true);
	}
}
