/// <summary>
///  One level of a chip (coin) upgrade.
/// </summary>
public class mUpgradeChip : mUpgrade
{
	public float spawnRate;
	public int quality;
}
