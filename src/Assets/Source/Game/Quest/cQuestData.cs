public static class cQuestData
{
	// card ids: island * 10 + card number on that island
	public enum Quest
	{
		cannonBallSuper = 1,
		jungleRevolution = 61
	}

	// a card is revealed once it is completed; cards are played in id order
	public static bool IsQuestCardRevealed(int cardId)
	{
		return cardId < cMasterPrefs.Instance.CurrentQuestCard;
	}
}
