/// <summary>
///  A quest card: its cells and the reward for completing them.
/// </summary>
public class mQuestCard
{
	public int id;
	public int questCells;
	public QuestRewardTypes rewardType;
	public int rewardQuantity;
	public mQuestCell[] cellsList;
}
