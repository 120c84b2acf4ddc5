/*
 * Reads a CSV text asset of game economy settings into the shared collections and settings objects
 * of gEconomy. LoadEconomy empties the keyed collections, then walks the text as sections. Each
 * section is a title line, a header row that is skipped, data rows, and an [END] row. Each data
 * row is handed to the loader for its section. Every row loader reads its fields by fixed column
 * position through toInt, toFloat or toChar, which turn an empty or "-" field into zero, then
 * stores the result.
 */
using System;
using System.IO;
using System.Globalization;
using UnityEngine;

//Script para leer .csv con la informacion de configuracion del juego.

public static class cSettingsLoader
{
    #region Load Economy
	public static void LoadEconomy(TextAsset data)
	{
		if(data == null)
		{
			Debug.Log ("Economy data not found");
			return;
		}
		StringReader text = new StringReader(data.text);
		
		if(text == null)
		{
			Debug.Log ("Economy data not readable");
			return;
		}
		
		// each load replaces the economy
		gEconomy.upgradesChip.Clear();
		gEconomy.upgradesKarma.Clear();
		gEconomy.upgradesSpecial.Clear();
		gEconomy.researchSpeedups.Clear();
		gEconomy.prizeValuesOcean.Clear();
		gEconomy.prizeValuesJungle.Clear();
		gEconomy.standardWheelSlots.Clear();
		gEconomy.megaWheelSlots.Clear();
		gEconomy.levels.Clear();
		gEconomy.questCardsList.Clear();

		string line;
		// Each line the outer loop reads is taken as a section title, and only its first comma
		// field is kept. Lines between one [END] and the next title are therefore read as titles
		// too. For example, a blank line yields sectionId "", its next line is skipped as a
		// header, and each later row logs an invalid-section error.
		while((line = text.ReadLine()) != null)
		{
			string[] elementos = line.Split(',');
			
			string sectionId = elementos[0];
			
			bool flagNextSection = false;
			
			string tmpString;
			
			// Consumes rows until a row whose first field is [END], or until the text runs out.
			// The outer loop then resumes at the line after [END].
			while((tmpString = text.ReadLine()) != null)
			{
				string[] tmpArray = tmpString.Split(',');
				
				if(tmpArray[0] == "[END]")
				{
					break;
				}
				
				//ignore the first element (header)
				if(flagNextSection == false)
				{
					flagNextSection = true;
					continue;
				}
				
				// The title is re-matched for every row, so an unknown section logs one error per
				// data row, not one per section.
				switch(sectionId)
				{
					case "[GENERAL SETTINGS]":
						LoadGeneralSettings(tmpArray);
						break;
					case "[CHIP UPGRADES]":
						LoadCoinUpgrades(tmpArray);
						break;
					case "[KARMA UPGRADES]":
						LoadKarmaUpgrades(tmpArray);
						break;
					case "[SPECIAL UPGRADES]":
						LoadSpecialUpgrades(tmpArray);
						break;
					case "[RESEARCH SPEEDUPS]":
						LoadResearchSpeedups(tmpArray);
						break;
					case "[PRIZE VALUES]":
						LoadPrizeValues(tmpArray);
						break;
					case "[WHEEL GENERAL]":
						LoadWheelSettings(tmpArray);
						break;
					case "[WHEEL GRAND]":
						LoadStandardWheelSlots(tmpArray);
						break;
					case "[WHEEL MEGA]":
						LoadMegaWheelSlots(tmpArray);
						break;
					case "[LEVELS]":
						LoadLevels(tmpArray);
						break;
						
					case "[QUEST CARDS]":
						LoadQuestCards(tmpArray);
						break;
						
					default:
						Debug.LogError ("Invalid sectionId : "+sectionId);
						break;
				}
			}
		}
		// Releases the TextAsset once parsing is done, so callers should not use data after this
		// call.
		Resources.UnloadAsset(data);
	}
	
	/// <summary>
	/// Writes fixed fields rather than adding to a collection. If the section has several data
	/// rows, the last one wins.
	/// </summary>
	public static void LoadGeneralSettings(string[] elements)
	{
		gEconomy.generalSettings.defaultCoins = toInt (elements[0]);
		gEconomy.generalSettings.defaultDollars = toInt (elements[1]);
		gEconomy.generalSettings.maxKarma = toInt (elements[2]);
		gEconomy.generalSettings.minKarma = toInt (elements[3]);
		gEconomy.generalSettings.midKarma   = toInt (elements[4]);
		gEconomy.generalSettings.coinsToXP  = toInt (elements[5]);
		gEconomy.generalSettings.specialToXP = toInt(elements[6]);
	}
	
	public static void LoadCoinUpgrades(string[] elements)
	{
		// The key joins the first two columns with an underscore; for example, columns "3" and "2"
		// give "3_2". The same scheme is used for karma and special upgrades.
		string key = elements[0] + "_" + elements[1];
		
		mUpgradeChip upgrade = new mUpgradeChip();
		
		upgrade.spawnRate = toFloat(elements[2]);
		upgrade.quality = toInt(elements[3]);
		upgrade.prize1 = toInt(elements[4]);
		upgrade.prize1Color = toChar(elements[5]);
		upgrade.prize2 = toInt(elements[6]);
		upgrade.prize2Color = toChar(elements[7]);
		upgrade.prize3 = toInt(elements[8]);
		upgrade.prize3Color = toChar(elements[9]);

		// Columns 10 and 11 are floats that sit between the prize/color columns and the three
		// prize counts.
		upgrade.value1 	 = toFloat (elements[10]);
		upgrade.value2   = toFloat (elements[11]);

		upgrade.prize1Count = toInt(elements[12]);
		upgrade.prize2Count = toInt(elements[13]);
		upgrade.prize3Count = toInt(elements[14]);
		gEconomy.upgradesChip.Add(key,upgrade);
	}
	
	public static void LoadKarmaUpgrades(string[] elements)
	{
		string key = elements[0] + "_" + elements[1];
		
		mUpgradeKarma upgrade = new mUpgradeKarma();
		
		upgrade.prize1 		= toInt(elements[2]);
		upgrade.prize1Color = toChar(elements[3]);
		upgrade.prize2 		= toInt(elements[4]);
		upgrade.prize2Color = toChar(elements[5]);
		upgrade.prize3 = toInt(elements[6]);
		upgrade.prize3Color = toChar(elements[7]);
		upgrade.value1  = toFloat(elements[8]);
		upgrade.value2 	 = toFloat (elements[9]);
		upgrade.value3   = toFloat (elements[10]);

		upgrade.prize1Count = toInt(elements[11]);
		upgrade.prize2Count = toInt(elements[12]);
		upgrade.prize3Count = toInt(elements[13]);

		gEconomy.upgradesKarma.Add(key,upgrade);
	}
	
	public static void LoadSpecialUpgrades(string[] elements)
	{
		string key = elements[0] + "_" + elements[1];
		
		mUpgradeSpecial upgrade = new mUpgradeSpecial();
		
		upgrade.prize1 		= toInt(elements[2]);
		upgrade.prize1Color = toChar(elements[3]);
		upgrade.prize2 		= toInt(elements[4]);
		upgrade.prize2Color = toChar(elements[5]);
		upgrade.prize3 = toInt(elements[6]);
		upgrade.prize3Color = toChar(elements[7]);
		upgrade.value1  = toFloat(elements[8]);
		upgrade.value2 	 = toFloat (elements[9]);

		upgrade.prize1Count = toInt(elements[10]);
		upgrade.prize2Count = toInt(elements[11]);
		upgrade.prize3Count = toInt(elements[12]);
		
		gEconomy.upgradesSpecial.Add(key,upgrade);
	}
	
	public static void LoadResearchSpeedups(string[] elements)
	{
		// Uses int.Parse directly, so an empty or "-" key throws here instead of becoming 0 as it
		// would through toInt.
		int key = int.Parse(elements[0]);
		
		mResearchSpeedup speedup = new mResearchSpeedup();
		
		speedup.researchTime = toInt (elements[1]);
		speedup.dollars = toInt (elements[2]);
		speedup.instantCost = toInt (elements[3]);

		gEconomy.researchSpeedups.Add(key,speedup);
	}
	
	public static void LoadPrizeValues(string[] elements)
	{
		int location = toInt(elements[0]);
		string key = elements[1];
		mPrizeValues value = new mPrizeValues();

		value.Coins = toInt (elements[2]);
		value.Bucks = toInt (elements[3]);

		// Only the ocean and jungle table ids are stored. A row with any other location is parsed
		// and then dropped.
		if(location == (int)gConstants.TableId.OCEAN)
		{
			gEconomy.prizeValuesOcean.Add(key,value);
		}
		else if(location == (int)gConstants.TableId.JUNGLE)
		{
			gEconomy.prizeValuesJungle.Add(key,value);
		}
		
	}
	
	public static void LoadWheelSettings(string[] elements)
	{
		// Reads one column, so later rows in this section overwrite earlier ones.
		gEconomy.wheelSettings.spinTokenSpawnProb = toFloat(elements[0]);
	}
	
	public static void LoadStandardWheelSlots(string[] elements)
	{
		int key = toInt(elements[0]);
		mWheelSlot slot = new mWheelSlot();

		slot.rewardType 	= toInt (elements[1]);
		slot.quantity 		= toInt (elements[2]);
		slot.probability	= toFloat(elements[3]);
		slot.startAngle		= toFloat(elements[4]);
		slot.endAngle		= toFloat(elements[5]);

		gEconomy.standardWheelSlots.Add(key,slot);
	}
	
	public static void LoadMegaWheelSlots(string[] elements)
	{
		int key = toInt(elements[0]);
		mWheelSlot slot = new mWheelSlot();

		slot.rewardType 	= toInt (elements[1]);
		// Mega rows carry winningId and winningColor at columns 2 and 3. This shifts quantity,
		// probability and angles two columns to the right compared with standard wheel rows.
		slot.winningId		= toInt (elements[2]);
		slot.winningColor	= toChar(elements[3]);
		slot.quantity 		= toInt (elements[4]);
		slot.probability	= toFloat(elements[5]);
		slot.startAngle		= toFloat(elements[6]);
		slot.endAngle		= toFloat(elements[7]);
		
		gEconomy.megaWheelSlots.Add(key,slot);
	}
	
	public static void LoadLevels(string[] elements)
	{
		int key = toInt(elements[0]);
		mLevel level = new mLevel();

		level.exp 						 = toInt (elements[1]);
		level.specialSpawnProbability 	 = toFloat (elements[2]);
		level.coinRegenOffline 			 = toInt (elements[3]);
		level.coinRegenLimit 		     = toInt (elements[4]);
	    level.PrizeDropRate              = toInt(elements[5]);
		gEconomy.levels.Add(key,level);
	}
	
	/// <summary>
	/// Parses with the invariant culture, so "0.5" uses a decimal point whatever the device locale
	/// is.
	/// </summary>
	private static float toFloat(string val)
	{
		if(val.Length == 0 ||(val == ("-")))
		{
			return 0;
		}
		return float.Parse(val, CultureInfo.InvariantCulture);
	}
	private static int toInt(string val)
	{
		if(val.Length == 0 ||(val == ("-")))
		{
			return 0;
		}
		// int.Parse without a culture uses the current culture.
		return int.Parse(val);
	}
	private static char toChar(string val)
	{
		if(val.Length == 0 ||(val == ("-")))
		{
			return '\0';
		}
		// Convert.ToChar on a string needs exactly one character, so a field such as "RB" throws a
		// FormatException.
		return Convert.ToChar(val);
	}

	/// <summary>
	/// Row layout is id, cell count n, reward type and reward quantity, followed by n groups of
	/// five cell columns. For example, n = 2 reads columns 4 through 13, so the row needs at least
	/// 14 fields.
	/// </summary>
	public static void LoadQuestCards(string[] elements)
	{
		mQuestCard card = new mQuestCard();
		card.id 			= toInt(elements[0]);
		int nElements 		= toInt(elements[1]);
		card.questCells 	= nElements;
		card.rewardType 	= (QuestRewardTypes)toInt(elements[2]);
		card.rewardQuantity = toInt(elements[3]);
		card.cellsList = new mQuestCell[nElements];
		
		// j starts at 3 and is pre-incremented, so the first cell field read is elements[4], and
		// each iteration advances five columns.
		int j=3;
		for(int i = 0; i < nElements; i++)
		{
			card.cellsList[i].type 		 = toInt(elements[++j]);
			card.cellsList[i].quantity 	 = toInt(elements[++j]);
			card.cellsList[i].prizeId 	 = toInt(elements[++j]);
			card.cellsList[i].prizeColor = toInt(elements[++j]);
			card.cellsList[i].key 		 = toInt(elements[++j]);
		}
		
		// Cards are keyed by their own id column, not by their order in the file.
		gEconomy.questCardsList.Add(card.id,card);
		
	}

	#endregion
}
