/// <summary>
///  A cell of a quest card: what to collect (type), how many, and which prize.
/// </summary>
public struct mQuestCell
{
	public int type;
	public int quantity;
	public int prizeId;
	public int prizeColor;
	public int key;
}
