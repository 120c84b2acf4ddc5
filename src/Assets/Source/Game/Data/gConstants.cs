public static class gConstants
{
	/// <summary>
	/// Compared with cMasterPrefs TableId as ints, so the values must stay fixed.
	/// </summary>
	public enum TableId
	{
		OCEAN = 0,
		JUNGLE = 1
	}

	// karma power ids, as in [KARMA UPGRADES]
	public enum Weapons
	{
		cannon = 4,
		coinQuake = 6,
		fence = 9
	}

	// karma tiers: threshold1 the max, threshold2 the mid
	public enum KarmaTM
	{
		threshold1 = 1,
		threshold2 = 2
	}
}
