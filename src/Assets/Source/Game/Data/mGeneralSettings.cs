/// <summary>
///  [GENERAL SETTINGS] of the economy file.
/// </summary>
public class mGeneralSettings
{
	public int defaultCoins;
	public int defaultDollars;
	public int maxKarma;
	public int minKarma;
	public int midKarma;
	public int coinsToXP;
	public int specialToXP;
}
