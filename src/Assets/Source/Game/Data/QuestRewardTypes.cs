/// <summary>
/// The currency a completed quest card pays, held in mQuestCard.rewardType.
/// </summary>
public enum QuestRewardTypes
{
	coins,
	dollars,
	spinTokens,
	potions,
	goldBars
}
