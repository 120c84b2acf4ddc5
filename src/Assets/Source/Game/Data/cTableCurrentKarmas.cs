/*
 * Reads per-table karma settings straight from PlayerPrefs, keyed by table id, with no cache; this
 * class writes only the fill, never the power type. Fill is stored as an int but handed out as a
 * float.
 */
using UnityEngine;

/// <summary>
///  The karma power each table's karma button fires, and each table's karma fill (0..maxKarma), saved per table.
/// </summary>
public static class cTableCurrentKarmas
{
	public enum KarmaType
	{
		Shield = 1,
		Quake = 2,
		MegaDozer = 3,
		Cannon = 4,
		Tornado = 5,
		AngryStorm = 6,
		PigmyAmbush = 7,
		AngryGod = 8,
		WoodFence = 9,
		SpiritCall = 10
	}

	public static int GetKarmaTypeForCurrentTable()
	{
		return GetKarmaTypeForTable(cMasterPrefs.Instance.TableId);
	}

	public static int GetKarmaTypeForTable(int tableId)
	{
		int defaultType = (int)KarmaType.MegaDozer;
		// The jungle table defaults to the pigmy ambush power, every other table to mega dozer,
		// until a "KarmaType" key for that table exists.
		if(tableId == (int)gConstants.TableId.JUNGLE)
		{
			defaultType = (int)KarmaType.PigmyAmbush;
		}
		return PlayerPrefs.GetInt("KarmaType" + tableId, defaultType);
	}

	public static float GetKarmaFillForCurrentTable()
	{
		return GetKarmaFillForTable(cMasterPrefs.Instance.TableId);
	}

	public static float GetKarmaFillForTable(int tableId)
	{
		return PlayerPrefs.GetInt("KarmaFill" + tableId, 0);
	}

	public static void SetKarmaFillForTable(int tableId, int fill)
	{
		PlayerPrefs.SetInt("KarmaFill" + tableId, fill);
	}
}
