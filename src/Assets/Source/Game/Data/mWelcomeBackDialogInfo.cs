/// <summary>
///  The values shown by the welcome back and stats dialogs.
/// </summary>
public class mWelcomeBackDialogInfo
{
	public int level;
	public int currentCoins;
	public int xpToNextLevel;
	public int regenLimit;
	public int playRegenTime;
	public int offlineRegenTime;
}
