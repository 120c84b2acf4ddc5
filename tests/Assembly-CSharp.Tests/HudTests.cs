/*
 * Drives the main table's HUD through the Game helper and checks what it shows: the tutorial, the
 * menu and its buttons, the HUD dialogs and the HUD animations. Each test calls Game.Start for a
 * fresh install. Most then set the TutorialStarted pref right after it and before the first wait,
 * and go on to send player commands. They assert on dialog objects found by component, on game
 * statics, and on the text returned by Game.Show and Game.Log. Game.Log empties the captured
 * output, so a test calls it once to drop earlier output before the commands whose messages it
 * checks.
 */
using UnityEngine;
using Xunit;

public class HudTests
{
	[Fact]
	public void T16_TutorialTapShowsTheNextStep()
	{
		// No TutorialStarted pref is set here, and after the first second the tutorial's welcome
		// dialog is up.
		Game.Start("wait 1");
		pTutorial tutorial = Game.Find<pTutorial>();
		Assert.True(tutorial.welcomeDialog.activeSelf);
		Game.Run("click eTutorial");
		Assert.False(tutorial.welcomeDialog.activeSelf);
		Assert.True(tutorial.letsStartDialog.activeSelf);
		// Two more taps move through the intro steps until the tutorial stops on picking a
		// power-up.
		Game.Run("click eTutorial", "click eTutorial");
		Assert.Equal(cTutorial.TutorialSteps.SelectPowerUp, cTutorial.tutorialStep);
		Assert.True(tutorial.powerUpBubble.activeSelf);
		// The karma tap, a twenty-second wait and the menu and tutorial taps carry the steps as
		// far as closing the spin-quest dialog.
		Game.Run("click eKarmaClicked", "wait 20", "click eTutorial", "click eMenuClick", "click eTutorial", "click eTutorial");
		Assert.Equal(cTutorial.TutorialSteps.SpinQuestDialogClose, cTutorial.tutorialStep);
		// The quest card is written straight into the prefs object before the Main scene is
		// reloaded. The taps and the spin after that end tutorial mode and mark it completed.
		cMasterPrefs.Instance.CurrentQuestCard = 2;
		Game.Run("load Main", "wait 1", "click eTutorial", "click eTutorial", "click eSpinClick", "wait 1", "click eTutorial");
		Assert.False(cTutorial.isTutorialMode);
		Assert.True(cMasterPrefs.Instance.IsTutorialCompleted);
	}

	[Fact]
	public void M1_MenuShowsLevelAndCurrencies()
	{
		Game.Start();
		// Start wipes PlayerPrefs, so the key is set after it and before the first wait.
		// M1_MenuIgnoredInTutorialUntilItsStep leaves it unset, and there the menu click is
		// ignored.
		PlayerPrefs.SetInt("TutorialStarted", 1);
		Game.Run("wait 1", "click eMenuClick");
		Assert.True(Game.Find<pUIHudDialogReferences>().menuDlgGroup.activeSelf);
		string shown = Game.Show();
		// A fresh install shows 100 coins, 5 bucks and level 1.
		Assert.Contains("label coins: 100", shown);
		Assert.Contains("label bucks: 5", shown);
		Assert.Contains("label level: 1", shown);
	}

	[Fact]
	public void M1_MenuIgnoredInTutorialUntilItsStep()
	{
		Game.Start("wait 1", "click eMenuClick");
		Assert.False(Game.Find<pUIHudDialogReferences>().menuDlgGroup.activeSelf);
	}

	[Fact]
	public void M2_CloseMenuGoesBackToTheTable()
	{
		Game.Start();
		PlayerPrefs.SetInt("TutorialStarted", 1);
		// The menu is closed once by its close button and once by the main menu's back handler.
		// After the first close, the bucks label is gone from the show output and dialogBusy is
		// false.
		Game.Run("wait 1", "click eMenuClick", "click eMenuCloseClick");
		Assert.False(Game.Find<pUIHudDialogReferences>().menuDlgGroup.activeSelf);
		Assert.DoesNotContain("label bucks", Game.Show());
		Assert.False(cHudDialogs.dialogBusy);
		Game.Run("click eMenuClick", "click eMainMenu BackBtnClicked");
		Assert.False(Game.Find<pUIHudDialogReferences>().menuDlgGroup.activeSelf);
	}

	[Fact]
	public void M3_MoreSlidesTheMenuPage()
	{
		Game.Start();
		PlayerPrefs.SetInt("TutorialStarted", 1);
		// The first More tap comes before the menu is open and only logs that the button is
		// hidden. The second slides the page, which after half a second of tween sits at x = -600
		// and goes back to 0 after Back.
		Game.Run("wait 1", "click eMenuMoreBtnClick@More", "click eMenuClick", "click eMenuMoreBtnClick@More", "wait 0.5");
		Assert.Contains("More is hidden: no tap", Game.Log());
		Transform page = Game.Find<eMenuMoreBtnClick>().tween.transform;
		Assert.Equal(-600f, page.localPosition.x, 1);
		Game.Run("click eMenuMoreBtnClick@Back", "wait 0.5");
		Assert.Equal(0f, page.localPosition.x, 1);
	}

	[Fact]
	public void M4_M5_M6_M7_M9_ButtonsOpenTheirScreens()
	{
		// Each row lists the commands to run and, as its last entry, the text Show must contain.
		// For example, the Upgrades row runs its two clicks (i = 0 and 1) and then expects the
		// CoinLab scene and screen.
		string[][] paths = {
			new string[] { "click eShopClick", "scene: Shop\nscreen: shop" },
			new string[] { "click eSpinClick", "scene: GrandWheel\nscreen: grandWheel" },
			new string[] { "click eSlotMachineClick", "scene: SlotMachine\nscreen: slotMachine" },
			new string[] { "click eLabClick@LabBtn", "scene: CoinLab\nscreen: coinLab" },
			new string[] { "click eMenuClick", "click eLabClick@upgradesReadyBanner", "scene: CoinLab\nscreen: coinLab" },
			new string[] { "click eMenuClick", "click Menu_btns_event@Upgrades", "scene: CoinLab\nscreen: coinLab" },
			new string[] { "click eOptionsClick", "scene: Options\nscreen: options" } };
		foreach (string[] path in paths)
		{
			// Start inside the loop gives each row its own fresh install, so no row depends on the
			// screen the row before it left.
			Game.Start();
			PlayerPrefs.SetInt("TutorialStarted", 1);
			Game.Run("wait 1");
			for (int i = 0; i < path.Length - 1; i++)
				Game.Run(path[i]);
			Game.Run("wait 0.5");
			Assert.Contains(path[path.Length - 1], Game.Show());
		}
	}

	[Fact]
	public void M4_PowerUpBlocksTheMenuButtons()
	{
		Game.Start();
		PlayerPrefs.SetInt("TutorialStarted", 1);
		// Two karma collects come before the power-up tap. While the power-up runs, the shop, slot
		// and leaderboard taps leave the player on the main menu with the leaderboard dialog
		// closed.
		Game.Run("wait 1", "click eMenuClick", "trigger eObjectCollected coinTypeKarma", "trigger eObjectCollected coinTypeKarma", "click eKarmaClicked", "click eShopClick", "click eMainMenu SlotBtnClicked", "click Menu_btns_event@Leaderboard", "wait 0.5");
		Assert.Contains("scene: Main\nscreen: mainMenu", Game.Show());
		Assert.False(Game.Find<pUIHudDialogReferences>().LeaderBoardDlgGroup.activeSelf);
	}

	[Fact]
	public void M11_ProfileShowsAndHides()
	{
		Game.Start();
		PlayerPrefs.SetInt("TutorialStarted", 1);
		// The first profile tap comes before the menu is open and is refused as hidden.
		Game.Run("wait 1", "click eProfileClick", "click eMenuClick", "click eProfileClick");
		Assert.Contains("eProfileClick is hidden: no tap", Game.Log());
		Assert.True(Game.Find<pUIHudDialogReferences>().MenuRefs.userProfile.activeSelf);
		Game.Run("click eMainMenu CloseProfileClicked");
		Assert.False(Game.Find<pUIHudDialogReferences>().MenuRefs.userProfile.activeSelf);
	}

	[Fact]
	public void M12_MenuOpensTheSdkViewsAndBackClosesThem()
	{
		Game.Start();
		PlayerPrefs.SetInt("TutorialStarted", 1);
		Game.Run("wait 1", "click Menu_btns_event@MoreGames", "click eMenuClick");
		Assert.Contains("MoreGames is hidden: no tap", Game.Log());
		// Each SDK view is opened from the menu and the back command closes the KTPlay ones.
		// Afterwards no KTPlay view is showing and the menu still counts as open.
		Game.Run("click Menu_btns_event@MoreGames", "click Menu_btns_event@KTPlayCommunity", "back", "click Menu_btns_event@Exchange", "back", "wait 0.5", "click Menu_btns_event@MailBox");
		string log = Game.Log();
		Assert.Contains("mmSDK more games", log);
		Assert.Contains("KTPlay view shown", log);
		Assert.Contains("KTPlay redemption view shown", log);
		Assert.False(KTPlay.IsShowing());
		Assert.True(gSimulation.isMenuOpened);
	}

	[Fact]
	public void M13_SlotButtonStaysOnStoresWithSlot()
	{
		Game.Start();
		PlayerPrefs.SetInt("TutorialStarted", 1);
		Game.Run("wait 1");
		Assert.True(Game.Find<eDisableSlotMachine>().SlotMachine.activeSelf);
		Assert.NotNull(Game.Find<eDisableSlotMachine>().SlotMachine.GetComponent<eSlotMachineClick>());
	}

	[Fact]
	public void M14_LabBackShowsTheHud()
	{
		Game.Start();
		PlayerPrefs.SetInt("TutorialStarted", 1);
		Game.Run("wait 1");
		Game.Log();
		// Both back buttons are pressed from the table. The log must hold no 'has no receiver'
		// message, and the side panels must stay visible with the lab and rewards panels hidden.
		Game.Run("click eLabBackClick", "click eRewardsBackClick");
		Assert.DoesNotContain("has no receiver", Game.Log());
		eHudPanels hud = Game.Find<eHudPanels>();
		Assert.True(cHud.refs.hudLeftPanel.gameObject.activeSelf && cHud.refs.hudRightPanel.gameObject.activeSelf);
		Assert.False(hud.lab.activeSelf || hud.rewards.activeSelf);
	}

	[Fact]
	public void D1_GetMoreCoinsOpensNeedCoins()
	{
		Game.Start();
		PlayerPrefs.SetInt("TutorialStarted", 1);
		// VisitSlot is tapped before its dialog is up and only logs the hidden message.
		// eGetMoreCoins then opens the dialog.
		Game.Run("wait 1", "click eNeedCoinDialog VisitSlot", "click eGetMoreCoins");
		Assert.Contains("eNeedCoinDialog is hidden: no tap", Game.Log());
		Assert.True(Game.Find<pUIHudDialogReferences>().dlgNeedCoinsGroup.activeSelf);
	}

	[Fact]
	public void D2_NeedCoinsVisitSlotOpensSlotAndCloses()
	{
		Game.Start();
		PlayerPrefs.SetInt("TutorialStarted", 1);
		Game.Run("wait 1", "click eGetMoreCoins", "click eNeedCoinDialog VisitSlot", "wait 0.5");
		Assert.Contains("scene: SlotMachine", Game.Show());
		Assert.False(cHudDialogs.dialogBusy);
	}

	[Fact]
	public void D3_MoreCoinsRedirectOpensFreeShop()
	{
		Game.Start();
		PlayerPrefs.SetInt("TutorialStarted", 1);
		Game.Run("wait 1", "click eMoreCoinsRedirect", "wait 0.5");
		Assert.Contains("Analytics: BankFreeHud", Game.Log());
		Assert.True(cShop.isFreeShopOpen);
		Game.Run("click eShopCloseClicked", "wait 0.5", "click eGetMoreCoins", "click eHudDialogShopClick", "wait 0.5");
		Assert.Contains("scene: Shop", Game.Show());
		Assert.False(cShop.isFreeShopOpen);
	}

	[Fact]
	public void D4_S4_WelcomeBackOkDropsSpinTokensSavedAtQuit()
	{
		Game.Start();
		PlayerPrefs.SetInt("TutorialStarted", 1);
		// A LastSeen of 1 makes the welcome-back dialog show at start, with one spin token counted
		// on it.
		PlayerPrefs.SetInt("LastSeen", 1);
		Game.Run("wait 1");
		Assert.True(Game.Find<pUIHudDialogReferences>().welcomeDialogGroup.activeSelf);
		Assert.Contains("label spinCountLbl: 1", Game.Show());
		Game.Run("click eHudDialogOk", "wait 1");
		Assert.False(Game.Find<pUIHudDialogReferences>().welcomeDialogGroup.activeSelf);
		Assert.DoesNotContain("label spinCountLbl", Game.Show());
		Assert.Contains(Host.Objects(), o => o.name == "spinToken(Clone)");
		// collected just before quitting: not on the table at the next start
		Game.Run("trigger eObjectCollected spinToken");
		// The restart keeps the save: SpinTokens is still 1, but no spinToken clone is on the
		// table after two seconds.
		Game.Restart("wait 2");
		Assert.DoesNotContain(Host.Objects(), o => o.name == "spinToken(Clone)");
		Assert.Equal(1, cMasterPrefs.Instance.SpinTokens);
	}

	[Fact]
	public void D5_D10_UpdateAndFbRetrieveOkHandlers_NothingOpensThem()
	{
		Game.Start();
		PlayerPrefs.SetInt("TutorialStarted", 1);
		Game.Run("wait 1");
		// The two dialogs are shown directly through cHudDialogs before tapping OK.
		cHudDialogs.ShowDialog(mHudDialogs.DialogId.updateAvailable);
		Game.Log();
		Game.Run("click eHudDialogOk");
		Assert.Contains("OpenURL: market://details?id=", Game.Log());
		Assert.False(Game.Find<pUIHudDialogReferences>().updateDialogGroup.activeSelf);
		cHudDialogs.ShowDialog(mHudDialogs.DialogId.fbRetrieve);
		Game.Run("click eHudDialogOk");
		Assert.Contains("retrieving state...", Game.Log());
		Assert.False(Game.Find<pUIHudDialogReferences>().fbRetriveDlgGroup.activeSelf);
	}

	[Fact]
	public void D6_NeedPotionOkBuysTwoPotions()
	{
		Game.Start();
		PlayerPrefs.SetInt("TutorialStarted", 1);
		Game.Run("wait 1", "click eZeroPotionClick");
		Assert.True(Game.Find<pUIHudDialogReferences>().needPotionDlgGroup.activeSelf);
		// Marks the next store purchase as paid, so OK completes the buy and the count reaches 2.
		// Start clears the flag again.
		mmSDKDelegate.TestNextPurchasePaid = true;
		Game.Run("click eHudDialogOk", "wait 1");
		Assert.False(Game.Find<pUIHudDialogReferences>().needPotionDlgGroup.activeSelf);
		Assert.Contains("InstantKarmaCount: 2", Game.Show());
	}

	[Fact]
	public void D7_ExitDialogOkQuits()
	{
		Game.Start();
		PlayerPrefs.SetInt("TutorialStarted", 1);
		// An OK tap and then back bring up the exit dialog; its OK is logged as Application.Quit.
		Game.Run("wait 1", "click eHudDialogOk", "back", "wait 0.1");
		Assert.True(Game.Find<pUIHudDialogReferences>().exitGameDlgGroup.activeSelf);
		Game.Log();
		Game.Run("click eHudDialogOk");
		Assert.Contains("Application.Quit", Game.Log());
	}

	[Fact]
	public void D8_LevelUpWaitsForTheMenuThenOkCloses()
	{
		Game.Start();
		PlayerPrefs.SetInt("TutorialStarted", 1);
		Game.Run("wait 1", "click eMenuClick");
		// With XP at 99, one small coin takes the player to level 2. The level-up dialog stays
		// hidden while the menu is open and appears once it closes.
		PlayerPrefs.SetInt("XP", 99);
		// The object is created under the name the next trigger passes, with the smallCoin tag.
		new GameObject("aCoin").tag = "smallCoin";
		Game.Run("trigger eObjectCollected aCoin");
		pUIHudDialogReferences dialogs = Game.Find<pUIHudDialogReferences>();
		Assert.False(dialogs.dlgLevelUpGroup.activeSelf);
		Game.Run("click eMenuCloseClick");
		Assert.True(dialogs.dlgLevelUpGroup.activeSelf);
		Assert.Contains("label lblLevel: 2", Game.Show());
		Game.Run("click eHudDialogOk");
		Assert.False(dialogs.dlgLevelUpGroup.activeSelf);
		Assert.Contains(Host.Objects(), o => o.name.StartsWith("PrizeBox"));
	}

	[Fact]
	public void D9_PowerLockedHandlers_NothingOpensIt()
	{
		Game.Start();
		PlayerPrefs.SetInt("TutorialStarted", 1);
		Game.Run("wait 1");
		GameObject dialog = Game.Find<pUIHudDialogReferences>().instantKarmaPowerLockedDialogGroup;
		// The dialog is shown twice, once for each way out: OK and the lock dialog's own close
		// button each hide it.
		cHudDialogs.ShowDialog(mHudDialogs.DialogId.karmaPowerLocked);
		Assert.True(dialog.activeSelf);
		Game.Run("click eHudDialogOk");
		Assert.False(dialog.activeSelf);
		cHudDialogs.ShowDialog(mHudDialogs.DialogId.karmaPowerLocked);
		Assert.True(dialog.activeSelf);
		Game.Run("click eClosepowerUplockDialoge");
		Assert.False(dialog.activeSelf);
	}

	[Fact]
	public void D10_CancelClosesTheDialog()
	{
		Game.Start();
		PlayerPrefs.SetInt("TutorialStarted", 1);
		Game.Run("wait 1", "click eZombieWarningClicked");
		Assert.True(Game.Find<pUIHudDialogReferences>().dlgZombieGroup.activeSelf);
		Game.Run("click eHudDialogCancel");
		Assert.False(Game.Find<pUIHudDialogReferences>().dlgZombieGroup.activeSelf);
		Assert.False(cHudDialogs.dialogBusy);
		Game.Log();
		// Once the dialog is closed, a second Cancel finds the button hidden.
		Game.Run("click eHudDialogCancel");
		Assert.Contains("eHudDialogCancel is hidden: no tap", Game.Log());
	}

	[Fact]
	public void AUTO4_HudFeedbackMoves()
	{
		Game.Start();
		Transform spinner = Game.Find<LoadingAnimator>().transform;
		PlayerPrefs.SetInt("TutorialStarted", 1);
		Game.Run("wait 1");
		// After a second the loading spinner has turned away from zero rotation.
		Assert.NotEqual(0f, spinner.localRotation.z);
		// Five karma coins fill the karma meter to its third fill and set the blink tween's target
		// alpha to 1.
		for (int i = 0; i < 5; i++)
		{
			new GameObject("aKarmaCoin").tag = "karmaCoin";
			Game.Run("trigger eObjectCollected aKarmaCoin");
		}
		Assert.True(cHud.refs.karmaFill3Obj.activeSelf);
		Assert.Equal(1f, Game.Find<eKarmaBlink>().GetComponent<TweenAlpha>().to);
		// With coins at 48, the +1 popup has risen after 12 seconds while the max popup is still
		// at 0. Ten seconds later the max popup has risen as well.
		PlayerPrefs.SetInt("Coins", 48);
		Game.Run("wait 12");
		Assert.True(cHud.refs.plusOne.transform.localPosition.y > 0);
		Assert.Equal(0f, cHud.refs.plusOneMax.transform.localPosition.y);
		Game.Run("wait 10");
		Assert.True(cHud.refs.plusOneMax.transform.localPosition.y > 0);
		// With the prize dropper counter at 49, one coinSmall collect starts the prize animation
		// and drops a PrizeBox.
		PlayerPrefs.SetInt("PrizeDropperCoins", 49);
		Game.Run("trigger eObjectCollected coinSmall", "wait 0.3");
		Assert.True(Game.Find<ePrizeAnimate>().transform.localPosition.y > 0);
		Assert.Contains(Host.Objects(), o => o.name.StartsWith("PrizeBox"));
	}
}
