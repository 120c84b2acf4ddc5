using UnityEngine;
using Xunit;

public class HudTests
{
	[Fact]
	public void T16_TutorialTapShowsTheNextStep()
	{
		Game.Start("wait 1");
		pTutorial tutorial = Game.Find<pTutorial>();
		Assert.True(tutorial.welcomeDialog.activeSelf);
		Game.Run("click eTutorial");
		Assert.False(tutorial.welcomeDialog.activeSelf);
		Assert.True(tutorial.letsStartDialog.activeSelf);
		Game.Run("click eTutorial", "click eTutorial");
		Assert.Equal(cTutorial.TutorialSteps.SelectPowerUp, cTutorial.tutorialStep);
		Assert.True(tutorial.powerUpBubble.activeSelf);
		Game.Run("click eKarmaClicked", "wait 20", "click eTutorial", "click eMenuClick", "click eTutorial", "click eTutorial");
		Assert.Equal(cTutorial.TutorialSteps.SpinQuestDialogClose, cTutorial.tutorialStep);
		cMasterPrefs.Instance.CurrentQuestCard = 2;
		Game.Run("load Main", "wait 1", "click eTutorial", "click eTutorial", "click eSpinClick", "wait 1", "click eTutorial");
		Assert.False(cTutorial.isTutorialMode);
		Assert.True(cMasterPrefs.Instance.IsTutorialCompleted);
	}

	[Fact]
	public void M1_MenuShowsLevelAndCurrencies()
	{
		Game.Start();
		PlayerPrefs.SetInt("TutorialStarted", 1);
		Game.Run("wait 1", "click eMenuClick");
		Assert.True(Game.Find<pUIHudDialogReferences>().menuDlgGroup.activeSelf);
		string shown = Game.Show();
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
		Game.Run("wait 1", "click eMenuClick", "click eMenuCloseClick");
		Assert.False(Game.Find<pUIHudDialogReferences>().menuDlgGroup.activeSelf);
		Assert.False(cHudDialogs.dialogBusy);
		Game.Run("click eMenuClick", "click eMainMenu BackBtnClicked");
		Assert.False(Game.Find<pUIHudDialogReferences>().menuDlgGroup.activeSelf);
	}

	[Fact]
	public void M3_MoreSlidesTheMenuPage()
	{
		Game.Start();
		PlayerPrefs.SetInt("TutorialStarted", 1);
		Game.Run("wait 1", "click eMenuMoreBtnClick", "wait 0.5");
		Assert.Equal(-600f, Game.Find<eMenuMoreBtnClick>().tween.transform.localPosition.x, 1);
	}

	[Fact]
	public void M4_ShopButtonOpensTheShop()
	{
		Game.Start();
		PlayerPrefs.SetInt("TutorialStarted", 1);
		Game.Run("wait 1", "click eShopClick", "wait 0.5");
		Assert.Contains("scene: Shop\nscreen: shop", Game.Show());
	}

	[Fact]
	public void M4_PowerUpBlocksTheMenuButtons()
	{
		Game.Start();
		PlayerPrefs.SetInt("TutorialStarted", 1);
		Game.Run("wait 1", "trigger eObjectCollected coinTypeKarma", "trigger eObjectCollected coinTypeKarma", "click eKarmaClicked", "click eShopClick", "click eMainMenu SlotBtnClicked", "click Menu_btns_event", "wait 0.5");
		Assert.Contains("scene: Main\nscreen: mainMenu", Game.Show());
		Assert.False(Game.Find<pUIHudDialogReferences>().LeaderBoardDlgGroup.activeSelf);
	}

	[Fact]
	public void M5_SpinButtonOpensTheWheel()
	{
		Game.Start();
		PlayerPrefs.SetInt("TutorialStarted", 1);
		Game.Run("wait 1", "click eSpinClick", "wait 0.5");
		Assert.Contains("scene: GrandWheel\nscreen: grandWheel", Game.Show());
	}

	[Fact]
	public void M6_SlotButtonOpensTheSlotMachine()
	{
		Game.Start();
		PlayerPrefs.SetInt("TutorialStarted", 1);
		Game.Run("wait 1", "click eSlotMachineClick", "wait 0.5");
		Assert.Contains("scene: SlotMachine\nscreen: slotMachine", Game.Show());
	}

	[Fact]
	public void M7_LabButtonOpensTheCoinLab()
	{
		Game.Start();
		PlayerPrefs.SetInt("TutorialStarted", 1);
		Game.Run("wait 1", "click eLabClick", "wait 0.5");
		Assert.Contains("scene: CoinLab\nscreen: coinLab", Game.Show());
	}

	[Fact]
	public void M9_OptionsButtonOpensTheOptions()
	{
		Game.Start();
		PlayerPrefs.SetInt("TutorialStarted", 1);
		Game.Run("wait 1", "click eOptionsClick", "wait 0.5");
		Assert.Contains("scene: Options\nscreen: options", Game.Show());
	}

	[Fact]
	public void M11_ProfileShowsAndHides()
	{
		Game.Start();
		PlayerPrefs.SetInt("TutorialStarted", 1);
		Game.Run("wait 1", "click eProfileClick");
		Assert.True(Game.Find<pUIHudDialogReferences>().MenuRefs.userProfile.activeSelf);
		Game.Run("click eMainMenu CloseProfileClicked");
		Assert.False(Game.Find<pUIHudDialogReferences>().MenuRefs.userProfile.activeSelf);
	}

	[Fact]
	public void M12_MoreGamesOpensTheSdkView()
	{
		Game.Start();
		PlayerPrefs.SetInt("TutorialStarted", 1);
		Game.Run("wait 1");
		Game.Log();
		Game.Run("click eMainMenu viewMoreGamesBtnClicked");
		Assert.Contains("mmSDK more games", Game.Log());
	}

	[Fact]
	public void M13_SlotButtonStaysOnStoresWithSlot()
	{
		Game.Start();
		PlayerPrefs.SetInt("TutorialStarted", 1);
		Game.Run("wait 1", "click eDisableSlotMachine");
		Assert.True(Game.Find<eDisableSlotMachine>().SlotMachine.activeSelf);
	}

	[Fact]
	public void M14_LabBackShowsTheHud()
	{
		Game.Start();
		PlayerPrefs.SetInt("TutorialStarted", 1);
		Game.Run("wait 1");
		Game.Log();
		Game.Run("click eLabBackClick");
		Assert.DoesNotContain("Exception", Game.Log());
	}

	[Fact]
	public void D1_GetMoreCoinsOpensNeedCoins()
	{
		Game.Start();
		PlayerPrefs.SetInt("TutorialStarted", 1);
		Game.Run("wait 1", "click eGetMoreCoins");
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
	public void D4_WelcomeBackOkDropsSpinTokens()
	{
		Game.Start();
		PlayerPrefs.SetInt("TutorialStarted", 1);
		PlayerPrefs.SetInt("LastSeen", 1);
		Game.Run("wait 1");
		Assert.True(Game.Find<pUIHudDialogReferences>().welcomeDialogGroup.activeSelf);
		Assert.Contains("label spinCountLbl: 1", Game.Show());
		Game.Run("click eHudDialogOk");
		Assert.False(Game.Find<pUIHudDialogReferences>().welcomeDialogGroup.activeSelf);
		Assert.Contains(Host.Objects(), o => o.name.StartsWith("spinToken"));
	}

	[Fact]
	public void D5_UpdateOkOpensTheStore()
	{
		Game.Start();
		PlayerPrefs.SetInt("TutorialStarted", 1);
		Game.Run("wait 1");
		cHudDialogs.currentDialogId = mHudDialogs.DialogId.updateAvailable;
		Game.Log();
		Game.Run("click eHudDialogOk");
		Assert.Contains("OpenURL: market://details?id=", Game.Log());
		Assert.Equal(mHudDialogs.DialogId.none, cHudDialogs.currentDialogId);
	}

	[Fact]
	public void D6_NeedPotionOkBuysTwoPotions()
	{
		Game.Start();
		PlayerPrefs.SetInt("TutorialStarted", 1);
		Game.Run("wait 1", "click eZeroPotionClick");
		Assert.True(Game.Find<pUIHudDialogReferences>().needPotionDlgGroup.activeSelf);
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
		PlayerPrefs.SetInt("XP", 99);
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
	public void D9_PowerLockedClosesOnlyItsDialog()
	{
		Game.Start();
		PlayerPrefs.SetInt("TutorialStarted", 1);
		Game.Run("wait 1", "click eClosepowerUplockDialoge");
		Assert.False(Game.Find<eClosepowerUplockDialoge>().obj.activeSelf);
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
	}

	[Fact]
	public void AUTO4_HudFeedbackMoves()
	{
		Game.Start();
		PlayerPrefs.SetInt("TutorialStarted", 1);
		Game.Run("wait 1");
		for (int i = 0; i < 5; i++)
		{
			new GameObject("aKarmaCoin").tag = "karmaCoin";
			Game.Run("trigger eObjectCollected aKarmaCoin");
		}
		Assert.True(cHud.refs.karmaFill3Obj.activeSelf);
		Assert.Equal(1f, Game.Find<eKarmaBlink>().GetComponent<TweenAlpha>().to);
		Game.Run("click ePlusOneUpdate FloatUp", "click LoadingAnimator", "wait 5");
		Assert.True(Game.Find<ePlusOneUpdate>().transform.localPosition.y > 100);
		Assert.NotEqual(0f, Game.Find<LoadingAnimator>().transform.localRotation.z);
		PlayerPrefs.SetInt("PrizeDropperCoins", 49);
		Game.Run("trigger eObjectCollected coinSmall", "wait 0.3");
		Assert.True(Game.Find<ePrizeAnimate>().transform.localPosition.y > 0);
		Assert.Contains(Host.Objects(), o => o.name.StartsWith("PrizeBox"));
	}
}
