/// <summary>
///  A player level: the total experience that reaches it, and its regeneration and drop settings.
/// </summary>
public class mLevel
{
	public int exp;
	public float specialSpawnProbability;
	public int coinRegenOffline;	// seconds per coin while away
	public int coinRegenLimit;
	public int PrizeDropRate;		// coins per prize drop
}
