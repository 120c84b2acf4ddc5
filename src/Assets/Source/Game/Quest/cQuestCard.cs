/*
 * Moves the player through quest cards. The card definitions come from gEconomy.questCardsList,
 * and the player's place is the current card id and cell index kept in cMasterPrefs. Cells are
 * done strictly in order: a coin cell needs the coin score to reach its quantity, and a prize cell
 * spends that many of one prize. Setting isCellPurchased lets UpdateProgress pass the next cell
 * without its goal. When the last cell is passed, the card's reward is paid, the next card by id
 * becomes current, and cardCompleted stays raised until the card view closes.
 */
using UnityEngine;

public static class cQuestCard
{
	// mQuestCell.type codes
	const int cellCoins = 0;
	const int cellPrize = 1;

	/// <summary>
	/// Set to true to let UpdateProgress pass one cell without checking or spending its goal; it is
	/// false again whenever UpdateProgress returns.
	/// </summary>
	public static bool isCellPurchased = false;

	static pQuestCardReferences refs;
	/// <summary>
	/// Raised when UpdateProgress finishes a card; CloseCardGoBackToQuest reads and clears it, and
	/// OnClose clears it.
	/// </summary>
	static bool cardCompleted = false;
	/// <summary>
	/// Show indexes this by the int value of the card's reward type; a value outside the array
	/// gives no name.
	/// </summary>
	static string[] rewardNames = new string[] { "COINS", "BUCKS", "SPIN TOKENS", "POTIONS", "GOLD BARS" };

	// the coin score at which the current coin cell is done
	public static int CoinsRequiredForCellComplete
	{
		get
		{
			// Falls back to the current score whenever no coin goal is pending: an unknown card, a
			// finished card or a prize cell. Example: a cell quantity of 500 with a score of 320
			// gives 500; a score of 650 gives 650.
			int score = cMasterPrefs.Instance.CoinScore;
			mQuestCard card;
			if (!gEconomy.questCardsList.TryGetValue(cMasterPrefs.Instance.CurrentQuestCard, out card)) return score;
			int index = cMasterPrefs.Instance.CurrentQuestCell;
			if (index >= card.questCells || card.cellsList[index].type != cellCoins) return score;
			return card.cellsList[index].quantity > score ? card.cellsList[index].quantity : score;
		}
	}

	// completes the cells whose goal is met (or that the key bought), and the cards whose cells are all done
	public static void UpdateProgress()
	{
		cMasterPrefs prefs = cMasterPrefs.Instance;
		mQuestCard card;
		// Loops so one call can pass several met cells and roll over several cards; it stops at
		// the first unmet cell or when the current card id has no definition.
		while (gEconomy.questCardsList.TryGetValue(prefs.CurrentQuestCard, out card))
		{
			int index = prefs.CurrentQuestCell;
			if (index < card.questCells)
			{
				// A bought cell is passed without its goal being checked or any prize spent, and
				// one purchase passes only one cell.
				if (isCellPurchased)
					isCellPurchased = false;
				else if (!TakeCellGoal(card.cellsList[index]))
					return;
				// A cell index equal to questCells marks the card as fully done; the next pass of
				// the loop pays it out.
				prefs.CurrentQuestCell = index + 1;
				cAudio.PlaySound(cAudio.Sound.cellReveal);
			}
			else
			{
				GiveReward(card);
				// The smallest defined id above this one becomes current, starting again from cell
				// 0.
				prefs.CurrentQuestCard = NextCardId(card.id);
				prefs.CurrentQuestCell = 0;
				cardCompleted = true;
			}
		}
		isCellPurchased = false;
	}

	// how many cells of the current card, in order, have their goal met
	public static int ReadyCells()
	{
		mQuestCard card;
		if (!gEconomy.questCardsList.TryGetValue(cMasterPrefs.Instance.CurrentQuestCard, out card)) return 0;
		int ready = 0;
		// Counts from the current cell and stops at the first unmet one, so a met goal behind an
		// unmet cell is not counted. Example: cells needing 100, 500 and 200 coins, with a score
		// of 300 and current cell 0, give 1.
		for (int i = cMasterPrefs.Instance.CurrentQuestCell; i < card.questCells && GoalMet(card.cellsList[i]); i++)
			ready++;
		return ready;
	}

	/// <summary>
	/// Coin cells compare against the coin score; prize cells compare against the held count of one
	/// prize id and color; any other type is not met.
	/// </summary>
	static bool GoalMet(mQuestCell cell)
	{
		if (cell.type == cellCoins)
			return cMasterPrefs.Instance.CoinScore >= cell.quantity;
		return cell.type == cellPrize && cMasterPrefs.Instance.GetPrizeCount(cell.prizeId, cell.prizeColor) >= cell.quantity;
	}

	/// <summary>
	/// Only prize cells use up what they need; a coin cell leaves the coin score as it is.
	/// </summary>
	static bool TakeCellGoal(mQuestCell cell)
	{
		if (!GoalMet(cell))
			return false;
		if (cell.type == cellPrize)
			cMasterPrefs.Instance.SetPrizeCount(cell.prizeId, cell.prizeColor, cMasterPrefs.Instance.GetPrizeCount(cell.prizeId, cell.prizeColor) - cell.quantity);
		return true;
	}

	/// <summary>
	/// Ids need not be consecutive. Example: keys 1, 2 and 61 with id 2 give 61. With no key above
	/// id, it returns id + 1, which is then not a key, so UpdateProgress stops.
	/// </summary>
	static int NextCardId(int id)
	{
		int next = -1;
		foreach (int key in gEconomy.questCardsList.Keys)
		{
			if (key > id && (next < 0 || key < next)) next = key;
		}
		return next < 0 ? id + 1 : next;
	}

	/// <summary>
	/// A reward type outside these five cases pays nothing.
	/// </summary>
	static void GiveReward(mQuestCard card)
	{
		int amount = card.rewardQuantity;
		switch (card.rewardType)
		{
		case QuestRewardTypes.coins: cData.AddCoins(amount); break;
		case QuestRewardTypes.dollars: cData.AddDollars(amount); break;
		case QuestRewardTypes.spinTokens: cData.AddSpinTokens(amount); break;
		case QuestRewardTypes.potions: cData.AddPotions(amount); break;
		case QuestRewardTypes.goldBars: cData.AddGoldbars(amount); break;
		}
	}

	static string CellText(mQuestCell cell)
	{
		if (cell.type == cellCoins)
			return "Reach a coin score of " + cell.quantity;
		if (cell.type == cellPrize)
			return "Collect " + cell.quantity + " of prize " + cell.prizeId;
		return "Use a key";
	}

	/// <summary>
	/// Returns without the scene's QuestCardReferences or for an unknown card id. Cards below the
	/// current id show every cell done, the current card shows the cells before the current cell
	/// done, and later cards show none.
	/// </summary>
	public static void Show(int cardId)
	{
		GameObject go = GameObject.Find("QuestCardReferences");
		refs = go == null ? null : go.GetComponent<pQuestCardReferences>();
		mQuestCard card;
		if (refs == null || !gEconomy.questCardsList.TryGetValue(cardId, out card)) return;

		int current = cMasterPrefs.Instance.CurrentQuestCard;
		int done = 0;
		if (cardId < current)
			done = card.questCells;
		else if (cardId == current)
			done = cMasterPrefs.Instance.CurrentQuestCell;

		for (int i = 0; i < refs.cellsList.Count; i++)
		{
			// Cell slots past the card's cell count are hidden and left unfilled.
			NGUITools.SetActive(refs.cellsList[i], i < card.questCells);
			if (i >= card.questCells || refs.cellsList[i] == null) continue;
			pQuestCellReferences cellRefs = refs.cellsList[i].GetComponent<pQuestCellReferences>();
			if (cellRefs == null) continue;
			mQuestCell cell = card.cellsList[i];
			cellRefs.costLabel.text = cell.quantity.ToString();
			cellRefs.cell_Descripton.text = CellText(cell);
			NGUITools.SetActive(cellRefs.coinImage.gameObject, cell.type == cellCoins);
			NGUITools.SetActive(cellRefs.prizeImage.gameObject, cell.type == cellPrize);
			NGUITools.SetActive(cellRefs.greenTick.gameObject, i < done);
			NGUITools.SetActive(cellRefs.CompeltedImage.gameObject, i < done);
		}

		// A card counts as complete only when its id is below the current one, because
		// UpdateProgress moves to the next id as soon as a card is paid.
		bool complete = cardId < current;
		NGUITools.SetActive(refs.congratsDescription, complete);
		NGUITools.SetActive(refs.hintDescription, !complete);
		NGUITools.SetActive(refs.paintingFader, !complete);
		if (complete)
		{
			refs.congratsTitle.text = "CARD COMPLETE";
			int type = (int)card.rewardType;
			refs.congratsText.text = "You won " + card.rewardQuantity + " " + (type >= 0 && type < rewardNames.Length ? rewardNames[type] : "");
		}
		else if (done < card.questCells)
		{
			// The hint describes the first undone cell; on a later card, done is 0, so it
			// describes the first cell.
			refs.hintText.text = CellText(card.cellsList[done]);
		}

		GameObject bar = GameObject.Find("QuestCardBottomBarReferences");
		pQuestCardBottomBarReferences barRefs = bar == null ? null : bar.GetComponent<pQuestCardBottomBarReferences>();
		if (barRefs != null)
		{
			barRefs.currentBonusCoins.text = cMasterPrefs.Instance.CoinScore.ToString();
			barRefs.currentPartyBucks.text = cMasterPrefs.Instance.Dollars.ToString();
		}
	}

	public static void CloseCardGoBackToQuest(bool playUnlock)
	{
		// The unlock animation plays only if requested and a card was finished since the view
		// opened; either way, the flag and the scene references are dropped.
		cQuest.ShowMap(playUnlock && cardCompleted);
		cardCompleted = false;
		refs = null;
	}

	public static void OnClose()
	{
		cardCompleted = false;
		refs = null;
	}
}
