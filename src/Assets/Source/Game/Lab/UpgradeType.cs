/// <summary>
/// Coin lab tabs; their int values are saved, and 0 means Chip.
/// </summary>
public enum UpgradeType
{
	Chip,
	Karma,
	Special
}
