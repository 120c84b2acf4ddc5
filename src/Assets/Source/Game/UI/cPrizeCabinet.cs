/*
 * Runs the prize cabinet screen: it shows ten prize slots with counts per colour and the coin and
 * buck values from the economy table for the current table, jungle or ocean. A sell button opens a
 * confirmation dialog and stores which prize and colour it belongs to. SellPrizes pays out the
 * whole count and sets it to zero. OnOpen must run first because every other method uses refs.
 */
using UnityEngine;
using System.Collections.Generic;

public static class cPrizeCabinet
{
	static pUIPrizeCabinetReferences refs;
	/// <summary>
	/// Set by ShowSellDialog and read by SellPrizes; they hold the prize id (1-10) and the colour
	/// (0-2).
	/// </summary>
	static int sellId;
	static int sellColor;

	// prize ids 1-10
	static readonly string[] prizeNames = new string[] { "Candy", "Puppy", "Boom Box", "Chocolates", "Penguin", "Clock", "Panda", "Car", "Monkey", "Jester" };

	public static void OnOpen(GameObject activeKit)
	{
		Transform child = activeKit.transform.FindChild("UIPrizeCabinetReferences");
		if (child == null) return;
		refs = child.GetComponent<pUIPrizeCabinetReferences>();
		if (refs == null) return;

		CloseSellDialog();
		Refresh();
	}

	static Dictionary<string, mPrizeValues> PrizeValues()
	{
		if (cTable.IsJungleTable()) return gEconomy.prizeValuesJungle;
		return gEconomy.prizeValuesOcean;
	}

	// yellow, blue, red: the colours 0, 1, 2 of the saved prize counts
	static GameObject[] SellButtons(pUIPrizeCabinetSlotReferences slot)
	{
		return new GameObject[] { slot.btnSellYellow, slot.btnSellBlue, slot.btnSellRed };
	}

	// slot i holds prize i + 1
	static pUIPrizeCabinetSlotReferences Slot(int i)
	{
		return refs.slots[i].GetComponent<pUIPrizeCabinetSlotReferences>();
	}

	static void Refresh()
	{
		refs.coinsLabel.text = cMasterPrefs.Instance.Coins.ToString();
		refs.bucksLabel.text = cMasterPrefs.Instance.Dollars.ToString();
		Dictionary<string, mPrizeValues> values = PrizeValues();
		for (int i = 0; i < refs.slots.Length; i++)
		{
			pUIPrizeCabinetSlotReferences slot = Slot(i);
			// The value tables are keyed by the prize id written as text, "1" to "10".
			mPrizeValues value = values[(i + 1).ToString()];
			slot.prizeNameLbl.text = prizeNames[i];
			slot.coinsLabel.text = value.Coins.ToString();
			slot.bucksLabel.text = value.Bucks.ToString();
			UILabel[] counts = new UILabel[] { slot.countYellow, slot.countBlue, slot.countRed };
			for (int color = 0; color < 3; color++)
			{
				counts[color].text = cMasterPrefs.Instance.GetPrizeCount(i + 1, color).ToString();
			}
		}
	}

	public static void ShowSellDialog(GameObject button)
	{
		for (int i = 0; i < refs.slots.Length; i++)
		{
			// The button's position in the slot gives the colour: btnSellBlue gives 1. Any other
			// slot gives -1 and is skipped.
			int color = System.Array.IndexOf(SellButtons(Slot(i)), button);
			if (color < 0) continue;
			sellId = i + 1;
			sellColor = color;
			refs.dlgPrizeName.text = prizeNames[i];
			NGUITools.SetActive(refs.sellDialog, true);
			NGUITools.SetActive(refs.dialogBlocker, true);
			return;
		}
	}

	public static void SellPrizes()
	{
		cMasterPrefs prefs = cMasterPrefs.Instance;
		int count = prefs.GetPrizeCount(sellId, sellColor);
		mPrizeValues value = PrizeValues()[sellId.ToString()];
		// Example: 4 blue pandas worth 50 coins and 2 bucks each pay 200 coins and 8 bucks.
		cData.AddCoins(count * value.Coins);
		cData.AddDollars(count * value.Bucks);
		prefs.SetPrizeCount(sellId, sellColor, 0);
		CloseSellDialog();
		Refresh();
	}

	public static void CloseSellDialog()
	{
		NGUITools.SetActive(refs.sellDialog, false);
		NGUITools.SetActive(refs.dialogBlocker, false);
	}
}
