/// <summary>
///  What a prize sells for in the prize cabinet.
/// </summary>
public class mPrizeValues
{
	public int Coins;
	public int Bucks;
}
