using UnityEngine;

/// <summary>
///  The app's life cycle: launch (load the economy, open the table), pause and quit.
/// </summary>
public static class cAppManager
{
	public static bool dataLoaded = false;
	public static bool awakeCalled = false;

	public static void GameLaunched(TextAsset economy)
	{
		// Only the first launch loads data; later calls just reopen the main menu.
		if(!dataLoaded)
		{
			// an economy already loaded (a served one, by eEconomyUpdate) is kept
			if(gEconomy.levels.Count == 0)
			{
				cSettingsLoader.LoadEconomy(economy);
			}
			// The shop is initialized even when a served economy was kept.
			cShop.Initialize();
		}
		awakeCalled = true;
		dataLoaded = true;

		cUI.SetUI(cUI.UI.mainMenu);
	}

	public static void GamePaused()
	{
		SaveProgress();
	}

	public static void GameQuit()
	{
		SaveProgress();
	}

	// the prefs are written as they change; what is left is the time the player left, for the welcome back
	static void SaveProgress()
	{
		cMasterPrefs.Instance.LastSeen = cData.GetTimeStamp();
		cSpawner.SaveSpawns();
	}
}
