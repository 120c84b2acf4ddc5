/*
 * Drives the game through scripted text commands to check startup. It covers loading the built-in
 * economy and replacing it with one served from a temporary folder named by the COINPARTY_SERVER
 * environment variable. It also covers caching that economy, falling back when the server fails,
 * pausing and resuming, and the back button. Each test starts or restarts the game with commands,
 * then reads Game.Log, Game.Show, PlayerPrefs and static game fields. Tests that set the server
 * variable clear it in finally, because environment variables are shared by every test in the
 * process.
 */
using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

public class StartupTests
{
	[Fact]
	public void S1_LaunchLoadsEconomyAndOpensTheTable()
	{
		// A bare "click" with no target is expected to be logged as a missing argument, not to
		// stop the run, so the Main scene still loads for the checks below.
		Game.Start("wait 1", "click");
		Assert.Contains("missing argument: click", Game.Log());
		string shown = Game.Show();
		Assert.Contains("scene: Main", shown);
		Assert.Contains("Coins: 100", shown);
		Assert.True(gEconomy.levels.Count > 0);
		Assert.Equal(ScreenOrientation.AutoRotation, Screen.orientation);
		Assert.False(Screen.autorotateToLandscapeLeft);
	}

	// the economy server: a folder serving version 2 of the built-in economy, with these starting coins and level 2 at 60 XP
	static string Serve(int startingCoins)
	{
		string server = Directory.CreateTempSubdirectory().FullName;
		File.WriteAllText(Path.Combine(server, "live_coinparty_android_4_1_5_version.txt"), "2");
		string economy = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Resources", "Economy.csv"));
		// Each Replace matches a leading newline plus the first column values, so only the row
		// starting 100,5, and the row starting 2,100, change; if the CSV no longer holds those
		// rows, the served file equals the built-in one.
		File.WriteAllText(Path.Combine(server, "live_coinparty_android_4_1_5.unity3d"),
			economy.Replace("\n100,5,", "\n" + startingCoins + ",5,").Replace("\n2,100,", "\n2,60,"));
		Environment.SetEnvironmentVariable("COINPARTY_SERVER", server);
		// The path is returned so a test can later delete the bundle or rewrite the version file.
		return server;
	}

	[Fact]
	public void S2_OfflineThenTheServerEconomyReplacesTheBuiltInOne()
	{
		Game.Start("wait 2");
		// With no server set, the first start finds no cached version and keeps the built-in
		// economy.
		Assert.Contains("version not found in prefs", Game.Log());
		Serve(100);
		try
		{
			Game.Restart("wait 2");
			// After Serve the restart downloads version 2 and stores it under kEconomyVersion.
			Assert.Contains("Bundle Downloaded sucessfully", Game.Log());
			Assert.Equal(2, PlayerPrefs.GetInt("kEconomyVersion"));
			// Three coin25 pickups are enough for level 2 only because the served economy lowers
			// that threshold to 60 XP.
			Game.Run("trigger eObjectCollected coin25", "trigger eObjectCollected coin25", "trigger eObjectCollected coin25");
			Assert.Contains("label levelText: 2", Game.Show());
		}
		finally
		{
			Environment.SetEnvironmentVariable("COINPARTY_SERVER", null);
		}
	}

	[Fact]
	public void S2_TheHudShowsTheServerEconomysCoinsAndLevel()
	{
		Serve(150);
		try
		{
			Game.Start();
			// XP is written after Start but before the first wait, so the HUD reads 75 XP, which
			// is over the served 60, and shows level 2 beside the served 150 coins.
			PlayerPrefs.SetInt("XP", 75);
			Game.Run("wait 2");
			string shown = Game.Show();
			Assert.Contains("label coinText: 150", shown);
			Assert.Contains("label levelText: 2", shown);
		}
		finally
		{
			Environment.SetEnvironmentVariable("COINPARTY_SERVER", null);
		}
	}

	[Fact]
	public void S3_EconomyTablesFilledAndUnknownSectionLogged()
	{
		// a device whose decimal separator is a comma reads the economy's decimals as written
		CultureInfo culture = CultureInfo.CurrentCulture;
		CultureInfo.CurrentCulture = new CultureInfo("de-DE");
		try
		{
			Game.Start("wait 1");
		}
		finally
		{
			// Only the startup runs under de-DE; restoring the culture in finally keeps a failed
			// start from leaving later tests with a comma decimal separator.
			CultureInfo.CurrentCulture = culture;
		}
		Assert.Equal(0.09f, gEconomy.levels[9].specialSpawnProbability);
		Assert.Equal(2, gEconomy.upgradesChip["1_2"].quality);
		Assert.Equal(0, gEconomy.upgradesChip["1_2"].prize2);
		Assert.Equal(125, gEconomy.prizeValuesJungle["10"].Coins);
		Assert.Equal(10, gEconomy.levels.Count);
		Assert.Equal(2, gEconomy.questCardsList.Count);
		// The result is dropped so that the next read covers only the direct LoadEconomy call.
		Game.Log();
		// An unknown section header is expected to be logged and skipped rather than thrown.
		cSettingsLoader.LoadEconomy(new TextAsset("[BONUS]\nid\n1\n[END]\n"));
		Assert.Contains("Invalid sectionId : [BONUS]", Game.Log());
	}

	[Fact]
	public void S4_MainSceneStartsTheTable()
	{
		Game.Start("wait 2");
		string shown = Game.Show();
		Assert.Contains("label coinText: 100", shown);
		Assert.Contains("label levelText: 1", shown);
		// No TutorialStarted pref was written, so the table comes up in tutorial mode.
		Assert.True(gSimulation.initComplete);
		Assert.True(cTutorial.isTutorialMode);
		// The dozer's position is compared before and after half a second to show that it moves by
		// itself.
		Vector3 dozer = cTable.dozer.transform.position;
		Game.Run("wait 0.5");
		Assert.NotEqual(dozer, cTable.dozer.transform.position);
	}

	[Fact]
	public void S5_PauseSavesAndResumeWelcomesBack()
	{
		Game.Start();
		// Prefs written between Start and the first wait seed the session: the tutorial is skipped
		// and the game starts with 10 coins.
		PlayerPrefs.SetInt("TutorialStarted", 1);
		PlayerPrefs.SetInt("Coins", 10);
		Game.Run("wait 2");
		Game.Run("pause");
		string log = Game.Log();
		Assert.Contains("PlayAreaEnd", log);
		Assert.Contains("Android LocalPushShowCoinsRegen 2400", log);
		Assert.True(cMasterPrefs.Instance.LastSeen > 0);
		// Moving LastSeen back 600 seconds makes the resume look like a ten-minute absence, which
		// should open welcomeBack and raise coins from 10 to 20.
		PlayerPrefs.SetInt("LastSeen", cMasterPrefs.Instance.LastSeen - 600);
		Game.Run("resume", "wait 1");
		Assert.Contains("PlayAreaStart", Game.Log());
		Assert.Equal(mHudDialogs.DialogId.welcomeBack, cHudDialogs.currentDialogId);
		Assert.Contains("label coinText: 20", Game.Show());
	}

	[Fact]
	public void S6_BackOpensAndClosesExitDialogAndLeavesScreens()
	{
		Game.Start();
		PlayerPrefs.SetInt("TutorialStarted", 1);
		Game.Run("wait 2");
		// The first back opens the exit dialog and the second closes it; after that, back leads
		// from settings to the main menu and from the slot screen to Main.
		Game.Run("back", "wait 0.5");
		Assert.Equal(mHudDialogs.DialogId.exitGame, cHudDialogs.currentDialogId);
		Game.Run("back", "wait 0.5");
		Assert.Equal(mHudDialogs.DialogId.none, cHudDialogs.currentDialogId);
		Game.Run("click eMenuClick", "click eMainMenu SettingsBtnClicked", "wait 1", "back", "wait 1");
		Assert.Contains("scene: Main\nscreen: mainMenu", Game.Show());
		Game.Run("click eMenuClick", "click eMainMenu SlotBtnClicked", "wait 1", "back", "wait 1");
		Assert.Contains("scene: Main", Game.Show());
	}

	[Fact]
	public void S7_OfflineTheCachedEconomyLoads_AVersionNoneHoldsShowsTheCrashDialogAndBothButtonsQuit()
	{
		string server = Serve(100);
		try
		{
			// The first start is online and caches version 2; the restart with the server cleared
			// must load it from prefs, with level 2 at 60 XP.
			Game.Start("wait 2");
			Environment.SetEnvironmentVariable("COINPARTY_SERVER", null);
			Game.Restart("wait 2");
			Assert.Contains("pref version is .......2", Game.Log());
			Assert.Equal(60, gEconomy.levels[2].exp);
			// The server now announces version 3 with no bundle, so the download fails, the
			// built-in level 2 at 100 XP returns and the crash dialog shows the WWW error.
			File.Delete(Path.Combine(server, "live_coinparty_android_4_1_5.unity3d"));
			File.WriteAllText(Path.Combine(server, "live_coinparty_android_4_1_5_version.txt"), "3");
			Environment.SetEnvironmentVariable("COINPARTY_SERVER", server);
			Game.Restart("wait 2");
			Assert.Equal(100, gEconomy.levels[2].exp);
			Assert.Contains("label crashLabel: Exception: WWW download had an error", Game.Show());
			Game.Run("click eSubmitCrash");
			string log = Game.Log();
			Assert.Contains("Crash report: ", log);
			// EndsWith proves the quit is the last thing logged; submitting reports the crash
			// first, while cancel after a fresh restart quits with no report.
			Assert.EndsWith("\nApplication.Quit\n", log);
			Game.Restart("wait 2", "click eCancelCrash");
			log = Game.Log();
			Assert.DoesNotContain("Crash report: ", log);
			Assert.EndsWith("\nApplication.Quit\n", log);
		}
		finally
		{
			Environment.SetEnvironmentVariable("COINPARTY_SERVER", null);
		}
	}

	[Fact]
	public void AUTO10_AppObjectsSurviveSceneLoads()
	{
		// After loading Options these app-wide objects are still found, while the loading animator
		// is gone.
		Game.Start("wait 2", "load Options", "wait 1");
		Assert.NotNull(Game.Find<AppstateHelper>());
		Assert.NotNull(Game.Find<pAudioReferences>());
		Assert.NotNull(Game.Find<YouMiTimer>());
		Assert.Null(Game.Find<LoadingAnimator>());
	}

	[Fact]
	public void AUTO11_CoinsRegenerateUpToTheCap()
	{
		Game.Start("wait 2");
		// Coins under the cap rise one at a time: 48 reaches 49 within 12 seconds and 50 after 30
		// more.
		cMasterPrefs.Instance.Coins = 48;
		Game.Run("wait 12");
		Assert.Equal(49, cMasterPrefs.Instance.Coins);
		Game.Run("wait 30");
		Assert.Equal(50, cMasterPrefs.Instance.Coins);
	}

	[Fact]
	public void S4_S5_D14_ASecondStartResumesCoinsAndTheTableWithItsOnePostcard()
	{
		// One tap spends a coin, taking 100 to 99; after the restart the same number of small
		// coins and exactly one wxSharePrize are back, so the saved table is restored.
		Game.Start("wait 2", "click eTableTap", "wait 2");
		int coins = Host.Objects().FindAll(o => o.tag == "smallCoin").Count;
		Game.Restart("wait 2");
		Assert.Contains("Coins: 99", Game.Show());
		Assert.Equal(coins, Host.Objects().FindAll(o => o.tag == "smallCoin").Count);
		Assert.Single(Host.Objects().FindAll(o => o.tag == "wxSharePrize"));
	}
}
