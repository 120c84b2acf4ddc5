/*
 * Checks the coin lab reached from the table: its tabs, research paid with recipe prizes and its
 * timer, instant and speed-up upgrades, the info and need-bucks dialogs, and the trip to the shop
 * and back. It also covers the prize cabinet and the quest map. Most tests start a fresh install,
 * wait two seconds and open the lab with eLabClick. They then assert on pUICoinLabReferences
 * objects, cMasterPrefs values and Show output. Prizes come from triggering eObjectCollected on
 * prizeOne0 or prizeTwo0, and two of them are collected before each research. Tests that run Start
 * and then Restart play once first, so the second run starts from a saved game, and close its
 * first dialog with eHudDialogOk.
 */
using UnityEngine;
using Xunit;

public class LabTests
{
	[Fact]
	public void CL1_LabOpensOnTheCoinTabWithBucks()
	{
		// A fresh install has 5 dollars, shown on the coin tab.
		Game.Start("wait 2", "click eLabClick", "wait 1");
		pUICoinLabReferences refs = Game.Find<pUICoinLabReferences>();
		string shown = Game.Show();
		Assert.Contains("scene: CoinLab", shown);
		Assert.Contains("screen: coinLab", shown);
		Assert.Contains("label dollars: 5", shown);
		Assert.True(refs.bg_coins.activeSelf);
		Assert.False(refs.bg_karma.activeSelf);
	}

	[Fact]
	public void CL2_KarmaTabShowsTheKarmaSlots()
	{
		Game.Start("wait 2", "click eLabClick", "wait 1", "click eKarmaUpgradesClicked");
		pUICoinLabReferences refs = Game.Find<pUICoinLabReferences>();
		Assert.True(refs.bg_karma.activeSelf);
		Assert.True(refs.karma_slot_set[0].activeSelf);
		Assert.False(refs.coin_slot_set[0].activeSelf);
	}

	[Fact]
	public void CL3_ResearchTakesTheRecipePrizesAndRunsTheTimer()
	{
		Game.Start("wait 2", "click eLabClick", "wait 1");
		pUICoinLabReferences refs = Game.Find<pUICoinLabReferences>();
		// With no prizes collected, research shows the need-recipe dialog and ResearchId stays 0.
		Game.Run("click eResearchBtnClicked");
		Assert.True(refs.dlgNeedRecipeRegular[0].activeSelf);
		Assert.Equal(0, cMasterPrefs.Instance.ResearchId);

		// A second Start gives a new install, and two prizeOne0 collects supply the recipe for the
		// first row.
		Game.Start("wait 2", "trigger eObjectCollected prizeOne0", "trigger eObjectCollected prizeOne0", "click eLabClick", "wait 1");
		Game.Run("click eResearchBtnClicked", "wait 3");
		Assert.Contains("label title: RESEARCH STARTED", Game.Show());
		// The first row researches id 1, uses up both prizes and starts a timer. The range allows
		// for the three seconds waited.
		Assert.Equal(1, cMasterPrefs.Instance.ResearchId);
		Assert.Equal(0, cMasterPrefs.Instance.GetPrizeCount(1, 0));
		Assert.InRange(cMasterPrefs.Instance.ResearchTimeLeft, 290, 299);
		Game.Run("click eLabCloseClick", "wait 1");
		// Leaving the lab while research runs shows the in-progress animation on the HUD.
		Assert.True(Game.Find<pUIMainHudReferences>().upgradeInprogressAnim.activeSelf);
	}

	[Fact]
	public void CL3_ASecondRowResearchesItsOwnUpgrade()
	{
		// The click targets the second row's research button by path, so that row's prizeTwo0
		// prizes are spent and ResearchId becomes 2.
		Game.Start("wait 2", "trigger eObjectCollected prizeTwo0", "trigger eObjectCollected prizeTwo0", "click eLabClick", "wait 1",
			"click eResearchBtnClicked@coin_slot_set1/btnResearch", "wait 3");
		Assert.Equal(2, cMasterPrefs.Instance.ResearchId);
		Assert.Equal(0, cMasterPrefs.Instance.GetPrizeCount(2, 0));
	}

	[Fact]
	public void CL3_SDK3_ResearchPushesWhenLeftAndRunsOnWhileAway()
	{
		Game.Start("wait 2", "trigger eObjectCollected prizeOne0", "trigger eObjectCollected prizeOne0", "click eLabClick", "wait 1",
			"click eResearchBtnClicked", "wait 3");
		Game.Log();
		Game.Run("pause");
		// Pausing logs a local push set to the research time left.
		Assert.Contains("Android LocalPushUpgradeFinish " + cMasterPrefs.Instance.ResearchTimeLeft, Game.Log());
		Game.Run("resume");
		Game.Restart();
		// After the restart, LastSeen is moved 300 seconds back before the first wait. The
		// research then finishes as time spent away, and Chip row 1 goes from level 1 to 2.
		PlayerPrefs.SetInt("LastSeen", cMasterPrefs.Instance.LastSeen - 300);
		Game.Run("wait 2");
		Assert.Contains("label title: UPGRADE COMPLETE", Game.Show());
		Assert.Equal(2, cMasterPrefs.Instance.GetUpgradeLevel(UpgradeType.Chip, 1));
	}

	[Fact]
	public void CL4_SpeedUpPaysAndCompletesTheUpgrade()
	{
		Game.Start("wait 2", "trigger eObjectCollected prizeOne0", "trigger eObjectCollected prizeOne0", "click eLabClick", "wait 1");
		// Speed-up spends the 5 starting dollars, down to 0, completes the upgrade at once and
		// clears ResearchId.
		Game.Run("click eResearchBtnClicked", "click eSpeedUpBtnClicked");
		string shown = Game.Show();
		Assert.Contains("Dollars: 0", shown);
		Assert.Contains("label title: UPGRADE COMPLETE", shown);
		Assert.Equal(2, cMasterPrefs.Instance.GetUpgradeLevel(UpgradeType.Chip, 1));
		Assert.Equal(0, cMasterPrefs.Instance.ResearchId);
	}

	[Fact]
	public void CL5_InfoShowsThenFadesOut()
	{
		Game.Start("wait 2", "click eLabClick", "wait 1");
		pUICoinLabReferences refs = Game.Find<pUICoinLabReferences>();
		Game.Run("click eInfoClick");
		Assert.True(refs.infoDialog.activeSelf);
		// Tapping the info dialog hides it, and a second later the text has faded to alpha 0.
		Game.Run("click eInfoDlgTapped", "wait 1");
		Assert.False(refs.infoDialog.activeSelf);
		Assert.Equal(0f, refs.infoText.GetComponent<UIWidget>().alpha);
	}

	[Fact]
	public void CL6_NeedBucksDialogClosesAndTheUpgradeWaits()
	{
		Game.Start("wait 2", "click eLabClick", "wait 1");
		pUICoinLabReferences refs = Game.Find<pUICoinLabReferences>();
		// With too few dollars, the instant upgrade opens the need-dollars dialog and the Chip
		// level stays at 1.
		Game.Run("click eInstantUpgradeClicked");
		Assert.True(refs.dlgNeedDollarsRegular[0].activeSelf);
		Assert.Equal(1, cMasterPrefs.Instance.GetUpgradeLevel(UpgradeType.Chip, 1));
		Game.Run("click eDialogClosed");
		Assert.False(refs.dlgNeedDollarsRegular[0].activeSelf);
	}

	[Fact]
	public void CL7_BuyBucksOpensTheShopAndComesBack()
	{
		// The first shop redirect comes before the need-dollars dialog and is logged as hidden.
		// Closing the shop returns to the lab.
		Game.Start("wait 2", "click eLabClick", "wait 1", "click eShopRedirect", "click eInstantUpgradeClicked", "click eShopRedirect", "wait 1");
		Assert.Contains("eShopRedirect is hidden: no tap", Game.Log());
		Assert.Contains("screen: shop", Game.Show());
		Game.Run("click eShopCloseClicked", "wait 1");
		Assert.Contains("scene: CoinLab", Game.Show());
	}

	[Fact]
	public void CL8_CloseGoesBackToTheTable()
	{
		Game.Start("wait 2", "click eLabClick", "wait 1", "click eLabCloseClick", "wait 1");
		string shown = Game.Show();
		Assert.Contains("scene: Main", shown);
		Assert.Contains("screen: mainMenu", shown);
		Assert.False(Game.Find<pUIMainHudReferences>().upgradeInprogressAnim.activeSelf);
	}

	[Fact]
	public void M8_CabinetShowsAndSellsThePrizesThenCloses()
	{
		Game.Start("wait 2");
		// Two yellow prizes at 30 coins and 1 buck each sell for 60 and 2: 100 + 60 = 160 coins
		// and 5 + 2 = 7 dollars. The early sell-OK tap is refused as hidden.
		Game.Restart("wait 2", "click eHudDialogOk", "trigger eObjectCollected prizeOne0", "trigger eObjectCollected prizeOne0", "click eMenuClick",
			"click eMainMenu PrizesBtnClicked", "wait 1", "click ePrizeSellOkClick");
		Assert.Contains("is hidden: no tap", Game.Log());
		string shown = Game.Show();
		Assert.Contains("screen: prizeCabinet", shown);
		Assert.Contains("label countYellow: 2\nlabel countBlue: 0\nlabel countRed: 0\nlabel coinsLabel: 30\nlabel bucksLabel: 1\nlabel prizeNameLbl: Candy", shown);
		Game.Run("click ePrizeSellClick");
		Assert.Contains("label dlgPrizeName: Candy", Game.Show());
		Game.Run("click ePrizeSellOkClick");
		shown = Game.Show();
		Assert.Contains("Coins: 160\nDollars: 7", shown);
		Assert.Contains("label coinsLabel: 160\nlabel bucksLabel: 7", shown);
		Assert.Contains("label countYellow: 0\nlabel countBlue: 0\nlabel countRed: 0\nlabel coinsLabel: 30", shown);
		Assert.DoesNotContain("label dlgPrizeName", shown);
		Game.Run("click ePrizeCabinetCloseClick", "wait 1");
		Assert.Contains("label coinText: 160", Game.Show());
	}

	[Fact]
	public void M10_QuestButtonsOpenTheMapAtTheFirstIsland()
	{
		Game.Start("wait 2");
		// The first quest tap, before the menu and profile are open, is refused. The map then
		// opens with the cannon island unlocked and the shield still locked.
		Game.Restart("wait 2", "click eHudDialogOk", "click eProfileQuestClick", "click eMenuClick", "click eProfileClick", "click eProfileQuestClick", "wait 1");
		Assert.Contains("eProfileQuestClick is hidden: no tap", Game.Log());
		Assert.Contains("screen: quest", Game.Show());
		pQuestReferences refs = Game.Find<pQuestReferences>();
		Assert.True(refs.questUI.activeSelf);
		Assert.True(refs.arrowOcean_Cannon.activeSelf);
		Assert.False(refs.cannonLock.activeSelf);
		Assert.True(refs.shieldLock.activeSelf);

		Game.Start();
		PlayerPrefs.SetInt("TutorialStarted", 1);
		// When the quest scene is opened from the lab's complete-quest button, back returns to
		// CoinLab.
		Game.Run("wait 2", "click eLabClick", "wait 1", "click eCompleteQuestBtnClicked", "wait 1");
		Assert.Contains("scene: Quest", Game.Show());
		Game.Run("back", "wait 1");
		Assert.Contains("scene: CoinLab", Game.Show());
	}

	[Fact]
	public void M10_BoughtKeyOpensACardThatClosesBackToTheMap()
	{
		Game.Start("wait 2");
		Game.Restart("wait 2", "click eHudDialogOk", "click eMenuClick", "click eProfileClick", "click eProfileQuestClick", "wait 1");
		// The paid purchase flag lets BuyBronzeKey go through and a quest card opens. Each back
		// then steps out one level: card to map, then map to Main.
		mmSDKDelegate.TestNextPurchasePaid = true;
		cShop.BuyBronzeKey();
		Game.Run("wait 0.5");
		pQuestReferences refs = Game.Find<pQuestReferences>();
		Assert.Contains("screen: questCard", Game.Show());
		Assert.True(refs.questCardUI.activeSelf);
		Game.Run("back", "wait 0.5");
		Assert.Contains("screen: quest\n", Game.Show());
		Assert.True(refs.questUI.activeSelf);
		Game.Run("back", "wait 1");
		Assert.Contains("scene: Main", Game.Show());
	}

	[Fact]
	public void AUTO7_EagleTurnsFishJumpsAndUnlockRelayRefreshesIslands()
	{
		Game.Start("wait 2");
		Game.Restart("wait 2", "click eHudDialogOk", "click eMenuClick", "click eProfileClick", "click eProfileQuestClick");
		pQuestReferences refs = Game.Find<pQuestReferences>();
		int jumps = 0;
		bool jumping = false;
		// Over 100 steps of 0.1 seconds, the loop counts each time the fish animation goes from
		// stopped to playing, so one long jump counts only once.
		for (int i = 0; i < 100; i++)
		{
			Game.Run("wait 0.1");
			UISpriteAnimation[] fish = refs.FishObject.GetComponents<UISpriteAnimation>();
			if (fish.Length > 0 && fish[0].isPlaying && !jumping)
				jumps++;
			jumping = fish.Length > 0 && fish[0].isPlaying;
		}
		Assert.True(jumps >= 3);
		Assert.Equal(-90f, refs.EagleObject.transform.localScale.x);
		// The arrow is hidden by hand so that the unlock relay can be seen turning it back on.
		refs.arrowOcean_Cannon.SetActive(false);
		Game.Run("click pQuestReferences CallUnlockNewQuestCard");
		Assert.True(refs.arrowOcean_Cannon.activeSelf);
	}
}
