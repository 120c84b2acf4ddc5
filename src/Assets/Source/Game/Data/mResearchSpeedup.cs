/// <summary>
///  Research cost of an upgrade level: seconds, bucks to speed it up, bucks to finish it at once.
/// </summary>
public class mResearchSpeedup
{
	public int researchTime;
	public int dollars;
	public int instantCost;
}
