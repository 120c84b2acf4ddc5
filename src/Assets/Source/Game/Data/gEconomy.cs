/*
 * Shared, mutable tables that start empty and stay empty until the economy is loaded. Upgrade
 * tables are keyed "id_level", so "3_2" is upgrade 3 at level 2; levels are keyed by level number.
 */
using System.Collections.Generic;

/// <summary>
///  The economy, filled by cSettingsLoader.LoadEconomy. Upgrade keys are "id_level".
/// </summary>
public static class gEconomy
{
	public static mGeneralSettings generalSettings = new mGeneralSettings();
	public static mWheelSettings wheelSettings = new mWheelSettings();

	public static Dictionary<string, mUpgradeChip> upgradesChip = new Dictionary<string, mUpgradeChip>();
	public static Dictionary<string, mUpgradeKarma> upgradesKarma = new Dictionary<string, mUpgradeKarma>();
	public static Dictionary<string, mUpgradeSpecial> upgradesSpecial = new Dictionary<string, mUpgradeSpecial>();
	/// <summary>
	/// Keyed by the target level of a research, the same level number used in the upgrade keys;
	/// cCoinLab treats a level missing here as not reachable.
	/// </summary>
	public static Dictionary<int, mResearchSpeedup> researchSpeedups = new Dictionary<int, mResearchSpeedup>();

	public static Dictionary<string, mPrizeValues> prizeValuesOcean = new Dictionary<string, mPrizeValues>();
	public static Dictionary<string, mPrizeValues> prizeValuesJungle = new Dictionary<string, mPrizeValues>();

	public static Dictionary<int, mWheelSlot> standardWheelSlots = new Dictionary<int, mWheelSlot>();
	public static Dictionary<int, mWheelSlot> megaWheelSlots = new Dictionary<int, mWheelSlot>();

	public static Dictionary<int, mLevel> levels = new Dictionary<int, mLevel>();
	public static Dictionary<int, mQuestCard> questCardsList = new Dictionary<int, mQuestCard>();
}
