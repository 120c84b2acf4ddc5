/// <summary>
/// The HUD dialogs that go by an id (opened, queued and answered by id).
/// </summary>
public static class mHudDialogs
{
	public enum DialogId
	{
		none,
		welcomeBack,
		updateAvailable,
		needKarmaPotion,
		hallofFameLogin,
		saveState,
		exitGame,
		fbRetrieve,
		levelUp,
		karmaPowerLocked,
		zombie
	}
}
