/*
 * Exercises the coin pusher table through the same command-driven game: tap drops, coin landing
 * and banking, prizes, the side portal, comets, karma powers and the instant karma dialog. It also
 * checks how dialogs interact with the tutorial, and the development-build spawner and editor
 * scenes. Most tests call Game.Start and write TutorialStarted = 1 before the first wait so the
 * table runs outside the tutorial. They then send click, trigger, collide, wait and load commands
 * and check Host.Objects tags, HUD labels, dialog groups and static fields. Random.InitState fixes
 * the draws when a test depends on which coin a tap makes.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class TableTests
{
	[Fact]
	public void T1_TapDropsACoinThatLandsAndIsBanked()
	{
		Game.Start();
		PlayerPrefs.SetInt("TutorialStarted", 1);
		Game.Run("wait 2");
		// Seeding fixes the tap's random draws, so each run sees the same dropped object.
		Random.InitState(1);
		Game.Run("click eTableTap");
		pCoinState dropped = null;
		// The coin that still has canPlaySound is taken to be the one just dropped; renaming it
		// lets the collide commands address it as eCoinLand@dropped.
		foreach (GameObject go in Host.Objects())
			if (go.GetComponent<pCoinState>() != null && go.GetComponent<pCoinState>().canPlaySound)
				dropped = go.GetComponent<pCoinState>();
		dropped.name = "dropped";
		// Landing first on a coin and then on the table should arm the long drop sound, clear
		// canPlaySound and remove eCoinLand, so landing is handled once.
		Game.Run("collide eCoinLand@dropped dropped", "collide eCoinLand@dropped TableTap");
		Assert.True(dropped.playLongDropSound);
		Assert.False(dropped.canPlaySound);
		Assert.True(dropped.GetComponent<eCoinLand>() == null);
		Game.Run("trigger eObjectCollected dropped", "trigger eObjectCollected coin25", "trigger eObjectCollected spinToken", "trigger eObjectCollected coinTypeBonus");
		string shown = Game.Show();
		// From 99 after the tap, the dropped coin, the +25 coin and the +10 bonus add up to 135,
		// and the spin token counts 1.
		Assert.Contains("Coins: 135", shown);
		Assert.Contains("SpinTokens: 1", shown);
		Assert.Contains("label boCoins25: +25", shown);
		Assert.Contains("label boBonusCoinCounter: +10", shown);
		// Unity's overloaded == reports a destroyed object as null, so this checks that the banked
		// coin was destroyed.
		Assert.True(dropped == null);
		Game.Run("trigger eObjectCollected coin25", "trigger eObjectCollected coin25", "trigger eObjectCollected coin25");
		Assert.Contains("label levelText: 2", Game.Show());
	}

	[Fact]
	public void T1_DropsStopAtTheLimiterAndWithoutCoins()
	{
		Game.Start();
		PlayerPrefs.SetInt("TutorialStarted", 1);
		Game.Run("wait 2");
		// Six quick taps spend only five coins (100 to 95), so the limiter holds one back; after
		// 1.5 s a tap goes through again and takes coins to 94.
		Game.Run("click eTableTap", "click eTableTap", "click eTableTap", "click eTableTap", "click eTableTap", "click eTableTap");
		Assert.Contains("Coins: 95", Game.Show());
		Game.Run("wait 1.5", "click eTableTap");
		Assert.Contains("Coins: 94", Game.Show());
		cMasterPrefs.Instance.Coins = 0;
		// With coins at 0, a tap must open the need-coins dialog and leave the balance at 0.
		Game.Run("wait 6", "click eTableTap");
		Assert.True(Game.Find<pUIHudDialogReferences>().dlgNeedCoinsGroup.activeSelf);
		Assert.Equal(0, cMasterPrefs.Instance.Coins);
	}

	[Fact]
	public void T1_TapsDropSpecialCoinsAtTheLevelsRateDrawnByTheLabsChips()
	{
		Game.Start();
		PlayerPrefs.SetInt("TutorialStarted", 1);
		Game.Run("wait 2");
		// seed 321: the tap's draw falls in the XP chip's share, and in the bonus chip's once that is researched to level 2
		Random.InitState(321);
		Game.Run("click eTableTap");
		Assert.Single(Host.Objects().FindAll(o => o.tag == "xpCoin"));
		// Two prize pickups pay for the lab research, and the speed-up finishes it before the lab
		// closes; the seed is then reset so the second tap repeats the same draw.
		Game.Run("trigger eObjectCollected prizeOne0", "trigger eObjectCollected prizeOne0", "click eLabClick", "wait 1",
			"click eResearchBtnClicked", "click eSpeedUpBtnClicked", "click eLabCloseClick", "wait 2");
		Random.InitState(321);
		Game.Run("click eTableTap");
		Assert.Single(Host.Objects().FindAll(o => o.tag == "bonusCoin"));
		// Seed 3 fixes the 60 draws below, so the range check gives the same result on every run.
		Random.InitState(3);
		for (int i = 0; i < 60; i++)
			Game.Run("click eTableTap", "wait 1");
		// 60 more taps at level 1's 5%
		Assert.InRange(gSimulation.tableSpecialCoinCount, 2 + 1, 2 + 6);
	}

	[Fact]
	public void T2_PrizeIsCountedAndFloatsAway()
	{
		Game.Start();
		PlayerPrefs.SetInt("TutorialStarted", 1);
		Game.Run("wait 2");
		Game.Run("trigger eObjectCollected prizeThree1");
		// Collecting prizeThree1 should count one for set 3, item 1, show +1 and leave its clone
		// floating away with PrizeFloatAway enabled.
		Assert.Equal(1, cMasterPrefs.Instance.GetPrizeCount(3, 1));
		Assert.Contains("label boPrizeWonCounter: +1", Game.Show());
		PrizeFloatAway dummy = Game.Find<PrizeFloatAway>();
		Assert.True(dummy.enabled);
		Assert.Equal("prizeThree1(Clone)", dummy.name);
		Assert.False(Game.Find<pUIMainHudReferences>().questCounterParent.activeSelf);
		// The quest counter stays hidden until CoinScore is 50 and another prize comes in, and
		// then it reads 2.
		cMasterPrefs.Instance.CoinScore = 50;
		Game.Run("trigger eObjectCollected prizeOne0");
		Assert.Contains("label questCounterLabel: 2", Game.Show());
	}

	[Fact]
	public void T3_PortalCollectsSideCoinsOnlyWhileOpen()
	{
		Game.Start();
		PlayerPrefs.SetInt("TutorialStarted", 1);
		Game.Run("wait 2");
		// Before the portal opens, a side coin adds nothing; coinTypeSidePortal opens it, after
		// which one side coin adds 1 and spawns a firework.
		Game.Run("trigger ePortalCoinCollected coinSmall");
		Assert.Contains("Coins: 100", Game.Show());
		Game.Run("trigger eObjectCollected coinTypeSidePortal", "trigger ePortalCoinCollected coinSmall");
		Assert.Contains("Coins: 101", Game.Show());
		Assert.True(GameObject.Find("portalCoinFirWork(Clone)") != null);
		// After 16 seconds the portal has stopped collecting.
		Game.Run("wait 16");
		Assert.False(gSimulation.collectPortalCoins);
	}

	[Fact]
	public void T4_AwwWhenAPrizeFallsOffTheSide()
	{
		Game.Start("wait 2", "trigger ePrizeAww coinSmall");
		AudioSource source = GameObject.Find("AudioReferences").GetComponent<AudioSource>();
		// The null check stops this line from throwing when nothing has played yet; a small coin
		// falling off must not play aww, while coin25 must.
		Assert.NotEqual("aww", source.lastOneShot == null ? null : source.lastOneShot.name);
		Game.Run("trigger ePrizeAww coin25");
		Assert.Equal("aww", source.lastOneShot.name);
	}

	[Fact]
	public void T5_DEV7_MagnetCoinHoldsSmallCoins()
	{
		// The magnet is spawned from the Spawner scene before returning to Main; a small coin
		// entering its inner trigger is then marked touchingMagnet.
		StartDevBuild("wait 2", "click eSpawnerClick", "wait 0.5", "click SpawnMagnet", "load Main", "wait 1", "trigger eMagnetInner coinSmall");
		Assert.Equal(1, Host.Objects().FindAll(o => o.tag == "magnetCoin").Count);
		Assert.True(GameObject.Find("coinSmall(Clone)").GetComponent<pCoinState>().touchingMagnet);
	}

	[Fact]
	public void T6_DEV10_GiftBoxOpensIntoAPrizeAndGoes()
	{
		StartDevBuild("wait 2");
		Game.Run("trigger eObjectCollected coinTypePrize", "collide eGiftBoxAnimation TableTap", "wait 1");
		// The prize appears between 1 and 1.5 s after the box lands, and the box is gone by 3 s; a
		// second box from eTempPrizeSpawn adds a second prize within 3 s.
		Assert.Equal(0, Host.Objects().FindAll(o => o.tag == "prize").Count);
		Game.Run("wait 0.5");
		Assert.Equal(1, Host.Objects().FindAll(o => o.tag == "prize").Count);
		Game.Run("wait 1.5");
		Assert.Null(GameObject.Find("PrizeBox(Clone)"));
		Game.Run("click eTempPrizeSpawn", "collide eGiftBoxAnimation TableTap", "wait 3");
		Assert.Equal(2, Host.Objects().FindAll(o => o.tag == "prize").Count);
		Assert.Null(GameObject.Find("PrizeBox(Clone)"));
	}

	[Fact]
	public void T7_CometsFallAndShakeThePlate()
	{
		Game.Start();
		PlayerPrefs.SetInt("TutorialStarted", 1);
		Game.Run("wait 2");
		Game.Run("trigger eObjectCollected coinTypeComet", "wait 4");
		// A comet gives five burnt coins within 4 s; its landing turns on the quake plate's
		// collider within 0.1 s and turns it off within one more second.
		Assert.Equal(5, Host.Objects().FindAll(o => o.tag == "burntCoin").Count);
		BoxCollider quake = Game.Find<pInactiveReferences>().quakePlate.GetComponent<BoxCollider>();
		Game.Run("collide eCometLand TableTap", "wait 0.1");
		Assert.True(quake.enabled);
		Game.Run("wait 1");
		Assert.False(quake.enabled);
	}

	[Fact]
	public void T8_KarmaFiresMegaDozerInTheTutorial()
	{
		// Three tutorial clicks reach the karma step; firing karma there should start the mega
		// dozer, empty the fill and move the tutorial past SelectPowerUp.
		Game.Start("wait 1", "click eTutorial", "click eTutorial", "click eTutorial", "click eKarmaClicked");
		Assert.True(cTable.megaDozerOn);
		Assert.Equal(0, cTableCurrentKarmas.GetKarmaFillForCurrentTable());
		Assert.NotEqual(cTutorial.TutorialSteps.SelectPowerUp, cTutorial.tutorialStep);
		Game.Run("wait 1");
		// The camera field of view dips below 60 while the mega dozer runs and is back at 60, with
		// dozer and glow off, 21 s after firing.
		Assert.True(Game.Find<AnimateFOV>().GetComponent<Camera>().fov < 60);
		Game.Run("wait 20");
		Assert.Equal(60, Game.Find<AnimateFOV>().GetComponent<Camera>().fov);
		Assert.False(cTable.megaDozerOn);
		Assert.False(cTable.megaDozerGlowOn);
	}

	[Fact]
	public void T8_ShieldLastsItsRowsTimeAtLabLevelOneAndTwo()
	{
		Game.Start();
		PlayerPrefs.SetInt("TutorialStarted", 1);
		// At lab level 1 the shield is up at 9.5 s and down by 10.5 s; after karma upgrade 1 is
		// researched to level 2 it is up at 14.5 s and down by 15.5 s.
		Game.Run("wait 2", "trigger eObjectCollected potion", "click eHudInstantKarmaClick", "click eDlgInstantKarmaClick@instantKarmaShieldBtn", "wait 9.5");
		Assert.True(Game.Find<pInactiveReferences>().shieldLeftWall.activeSelf);
		Game.Run("wait 1");
		Assert.False(Game.Find<pInactiveReferences>().shieldLeftWall.activeSelf);
		Game.Run("trigger eObjectCollected prizeOne0", "trigger eObjectCollected prizeOne0", "click eLabClick", "wait 1", "click eKarmaUpgradesClicked",
			"click eResearchBtnClicked", "click eSpeedUpBtnClicked", "click eLabCloseClick", "wait 2",
			"trigger eObjectCollected potion", "click eHudInstantKarmaClick", "click eDlgInstantKarmaClick@instantKarmaShieldBtn", "wait 14.5");
		Assert.Equal(2, cMasterPrefs.Instance.GetUpgradeLevel(UpgradeType.Karma, 1));
		Assert.True(Game.Find<pInactiveReferences>().shieldLeftWall.activeSelf);
		Game.Run("wait 1");
		Assert.False(Game.Find<pInactiveReferences>().shieldLeftWall.activeSelf);
	}

	[Fact]
	public void T8_RevealedCard51OpensThePortalWithTheMegaDozer()
	{
		Game.Start();
		PlayerPrefs.SetInt("TutorialStarted", 1);
		// On the default quest card the mega dozer leaves the portal closed.
		Game.Run("wait 2", "trigger eObjectCollected coinTypeKarma", "trigger eObjectCollected coinTypeKarma", "click eKarmaClicked");
		Assert.True(cTable.megaDozerOn);
		Assert.False(gSimulation.collectPortalCoins);
		// A second Game.Start begins a fresh session, so CurrentQuestCard 52 is in place before
		// the first wait, and with it the mega dozer also opens the portal.
		Game.Start();
		PlayerPrefs.SetInt("TutorialStarted", 1);
		PlayerPrefs.SetInt("CurrentQuestCard", 52);
		Game.Run("wait 2", "trigger eObjectCollected coinTypeKarma", "trigger eObjectCollected coinTypeKarma", "click eKarmaClicked");
		Assert.True(gSimulation.collectPortalCoins);
	}

	[Fact]
	public void T9_T11_InstantKarmaDialogOpensAndFolds()
	{
		Game.Start();
		PlayerPrefs.SetInt("TutorialStarted", 1);
		Game.Run("wait 2");
		Game.Run("trigger eObjectCollected potion", "click eHudInstantKarmaClick");
		pUIHudDialogReferences refs = Game.Find<pUIHudDialogReferences>();
		Assert.True(refs.instantKarmaDialogGroup.activeSelf);
		// One collected potion shows as a count of "1"; closing folds the dialog within half a
		// second.
		Assert.Equal("1", refs.instantKarmaCount.text);
		Game.Run("click eInstandKarmaCloseClick", "wait 0.5");
		Assert.False(refs.instantKarmaDialogGroup.activeSelf);
	}

	[Fact]
	public void T8_T10_InstantKarmaDialogFiresEveryPower()
	{
		Game.Start();
		PlayerPrefs.SetInt("TutorialStarted", 1);
		// Clicking FreeGumBall before the dialog opens must not launch the umbrella.
		Game.Run("wait 2", "click eInstantKarmaClick@FreeGumBall", "click eHudInstantKarmaClick");
		Assert.False(PigmeUmbrella.islaunched);
		pUIHudDialogReferences refs = Game.Find<pUIHudDialogReferences>();
		Assert.True(refs.instantKarmaFreeTries.activeSelf);
		// The first four entries are free tries; the five eDlg buttons spend a potion, so the loop
		// collects one before each of them.
		string[] buttons = { "eInstantKarmaClick@FreeGumBall", "eInstantKarmaClick@FreeMegaDozer", "eInstantKarmaClick@FreeCandyWalls",
			"eInstantKarmaClick@FreeCocaWind", "eDlgInstantKarmaClick@instantKarmaShieldBtn", "eDlgInstantKarmaClick@instantCoinQuakeBtn",
			"eDlgInstantKarmaClick@instantKarmaDozerBtn", "eDlgInstantKarmaClick@instantKarmaCannonBtn", "eDlgInstantKarmaClick@instantTornadoBtn" };
		foreach (string button in buttons)
		{
			if (button.StartsWith("eDlg"))
				Game.Run("trigger eObjectCollected potion");
			Game.Run("click eHudInstantKarmaClick", "click " + button, "wait 0.5");
			// Each power must be active half a second after its click, with the umbrella counted
			// through umbrellaRemaining, and over after 60 s so the next starts clean; the button
			// name is the failure message.
			Assert.True(cHud.isPowerUpActive() || PigmeUmbrella.umbrellaRemaining > 0, button);
			Game.Run("wait 60");
			Assert.False(cHud.isPowerUpActive() || PigmeUmbrella.umbrellaRemaining > 0, button);
		}
		// After the loop every potion is spent, the CocaWind free try is recorded and the free
		// tries group hides, leaving FreeGumBall untappable.
		Assert.True(cMasterPrefs.Instance.InstantKarmaFreeTryCocaWind);
		Assert.Equal(0, cMasterPrefs.Instance.InstantKarmaCount);
		Game.Run("click eHudInstantKarmaClick", "click eInstantKarmaClick@FreeGumBall");
		Assert.False(refs.instantKarmaFreeTries.activeSelf);
		Assert.Contains("FreeGumBall is hidden: no tap", Game.Log());
	}

	[Fact]
	public void T12_D6_ZeroPotionsAsksForPotionsOverTheKarmaDialog()
	{
		Game.Start();
		PlayerPrefs.SetInt("TutorialStarted", 1);
		Game.Run("wait 2");
		// With no potions, the zero-potion click opens the need-potion dialog.
		Game.Run("click eHudInstantKarmaClick", "click eZeroPotionClick");
		pUIHudDialogReferences dialogs = Game.Find<pUIHudDialogReferences>();
		Assert.True(dialogs.needPotionDlgGroup.activeSelf);
		// After OK, back must leave the karma dialog open and must not open the exit dialog.
		Game.Run("click eHudDialogOk", "back", "wait 0.5");
		Assert.True(dialogs.instantKarmaDialogGroup.activeSelf);
		Assert.False(dialogs.exitGameDlgGroup.activeSelf);
	}

	[Fact]
	public void T13_ZombifyHandler_NothingCallsIt_AndTheWarningOpensTheDialog()
	{
		Game.Start();
		PlayerPrefs.SetInt("TutorialStarted", 1);
		Game.Run("wait 2");
		List<GameObject> coins = new List<GameObject> { GameObject.Find("coinSmall(Clone)") };
		// Zombify is called directly on one small coin; within 2 s the coin is destroyed and the
		// zombie dialog is showing.
		Game.Find<ZombieHelper>().Zombify(coins);
		Game.Run("wait 2");
		Assert.True(coins[0] == null);
		Assert.True(Game.Find<pUIHudDialogReferences>().dlgZombieGroup.activeSelf);
		Game.Start();
		PlayerPrefs.SetInt("TutorialStarted", 1);
		Game.Run("wait 2");
		// In a fresh session, the warning click opens the same dialog and sets
		// isZombiedlgShownOnTap.
		Game.Run("click eZombieWarningClicked");
		Assert.True(Game.Find<pUIHudDialogReferences>().dlgZombieGroup.activeSelf);
		Assert.True(gSimulation.isZombiedlgShownOnTap);
	}

	[Fact]
	public void T14_ChangePrizeDialogOutsideTheTutorial()
	{
		// Without TutorialStarted the game is in the tutorial, and change-prize stays closed.
		Game.Start("wait 2", "click eChangePrize");
		Assert.False(Game.Find<pUIHudDialogReferences>().changeUpcomingPrizeDlg.activeSelf);
		Game.Start();
		PlayerPrefs.SetInt("TutorialStarted", 1);
		Game.Run("wait 2");
		// Outside the tutorial the dialog opens, and the level-up earned from four coin25 pickups
		// waits until the dialog closes.
		Game.Run("click eChangePrize", "trigger eObjectCollected coin25", "trigger eObjectCollected coin25", "trigger eObjectCollected coin25",
			"trigger eObjectCollected coin25");
		pUIHudDialogReferences dialogs = Game.Find<pUIHudDialogReferences>();
		Assert.True(dialogs.changeUpcomingPrizeDlg.activeSelf);
		Assert.False(dialogs.dlgLevelUpGroup.activeSelf);
		Game.Run("click eHudDialogCancel@changePrizeClose");
		Assert.False(dialogs.changeUpcomingPrizeDlg.activeSelf);
		Assert.True(dialogs.dlgLevelUpGroup.activeSelf);
	}

	[Fact]
	public void T15_DEV8_EventRewardDropsAndOpensItsDialog()
	{
		StartDevBuild("wait 2", "click eSpawnerClick", "wait 0.5", "click SpawnEventAward", "load Main", "wait 1");
		pUIMainHudReferences hud = Game.Find<pUIMainHudReferences>();
		Assert.True(hud.freeCupidBtn.activeSelf);
		// The first click hides the free cupid button and drops one event prefab; the second is
		// logged as hidden.
		Game.Run("click eSpawnEventReward", "click eSpawnEventReward");
		Assert.False(hud.freeCupidBtn.activeSelf);
		Assert.Contains("eSpawnEventReward is hidden: no tap", Game.Log());
		Assert.Equal(1, Host.Objects().FindAll(o => o.tag == cEventsManager.eventPrefabTag).Count);
		Game.Run("trigger eObjectCollected " + cSpawner.eventPrefab.name);
		pUIHudDialogReferences refs = Game.Find<pUIHudDialogReferences>();
		// Collecting the prefab opens one of the two event reward dialogs.
		Assert.True(refs.concertEventRewardDialog.activeSelf || refs.scienceEventRewardDialog.activeSelf);
	}

	[Fact]
	public void DEV1_DevBuildTogglesTheDevButtons()
	{
		// In a normal build four dev buttons are hidden and two are absent, and the clicks leave
		// the game in Main.
		Game.Start("wait 2", "click eVideoAppClick", "click eSpawnerClick", "click eEditorClick", "click eTempPrizeSpawn", "click SpawnEventAward", "click eResetCoins", "wait 0.5");
		string log = Game.Log();
		// Split returns one more piece than there are matches, so subtracting 1 counts the
		// hidden-button lines.
		Assert.Equal(4, log.Split("is hidden: no tap").Length - 1);
		Assert.Contains("no SpawnEventAward here\nno eResetCoins here", log);
		Assert.Contains("scene: Main", Game.Show());
		StartDevBuild("wait 2", "click eVideoAppClick");
		pUIMainHudReferences hud = Game.Find<pUIMainHudReferences>();
		Assert.False(hud.devBtnSpawner.activeSelf || hud.devBtnEditor.activeSelf);
		// In a dev build eVideoAppClick toggles the spawner and editor buttons: the first click
		// hides both and the second shows both.
		Game.Run("click eVideoAppClick");
		Assert.True(hud.devBtnSpawner.activeSelf && hud.devBtnEditor.activeSelf);
	}

	// COINPARTY_DEV=1: the player starts a development build
	static void StartDevBuild(params string[] commands)
	{
		System.Environment.SetEnvironmentVariable("COINPARTY_DEV", "1");
		Game.Start();
		// The variable is cleared straight after Start because environment variables are shared by
		// every test in the process.
		System.Environment.SetEnvironmentVariable("COINPARTY_DEV", null);
		PlayerPrefs.SetInt("TutorialStarted", 1);
		Game.Run(commands);
	}

	[Fact]
	public void DEV2_EditorShowsTheSavedCounters()
	{
		StartDevBuild("wait 2", "trigger eObjectCollected prizeOne0", "trigger eObjectCollected spinToken", "click eEditorClick", "wait 0.5");
		string shown = Game.Show();
		Assert.Contains("scene: PlayerEditor", shown);
		// The editor's labels must show the collected prize and spin token; prize counts appear as
		// three values separated by slashes.
		Assert.Contains("label coins: 100\nlabel xp: 1\nlabel level: 1\nlabel spinTokens: 1", shown);
		Assert.Contains("label upgradeBonus: 1", shown);
		Assert.Contains("label prizeCandy: 1/0/0", shown);
	}

	[Fact]
	public void DEV3_ResetCoinsAddsTheNextRegenCap()
	{
		StartDevBuild("wait 2", "click eSpawnerClick", "wait 0.5", "click eResetCoins");
		// Reset coins adds level 2's coinRegenLimit to the starting 100.
		Assert.Equal(100 + gEconomy.levels[2].coinRegenLimit, cMasterPrefs.Instance.Coins);
	}

	[Fact]
	public void DEV4_DEV5_DEV6_SpawnerDropsTheChosenObjects()
	{
		StartDevBuild("wait 2");
		// The Spawner scene stays up through several spawns; back in Main there is one XP coin,
		// one blitz coin and one prizeThree1, and the special coin counter reads 2.
		Game.Run("click eSpawnerClick", "wait 0.5", "click SpawnXP", "click SpawnRAND", "click eSpawnPrize@Prize3Color1", "click SpawnDROP");
		Assert.Contains("scene: Spawner", Game.Show());
		Game.Run("click SpawnBlitz", "click SpawnEDGE", "load Main", "wait 1");
		Assert.Equal(1, Host.Objects().FindAll(o => o.tag == "xpCoin").Count);
		Assert.Equal(1, Host.Objects().FindAll(o => o.tag == "blitzCoin").Count);
		Assert.Equal(1, Host.Objects().FindAll(o => o.tag == "prize" && o.name == "prizeThree1(Clone)").Count);
		Assert.Equal(2, gSimulation.tableSpecialCoinCount);
	}

	[Fact]
	public void DEV9_ResetTableLaysAFreshTable()
	{
		StartDevBuild("wait 2", "trigger eObjectCollected coinSmall", "click eSpawnerClick", "wait 0.5", "click SpawnMagnet", "click ResetTable", "load Main", "wait 1");
		// Even after a pickup and a magnet spawn, resetting lays 30 small coins, no magnet and no
		// special coins.
		Assert.Equal(30, Host.Objects().FindAll(o => o.tag == "smallCoin").Count);
		Assert.Equal(0, Host.Objects().FindAll(o => o.tag == "magnetCoin").Count);
		Assert.Equal(0, gSimulation.tableSpecialCoinCount);
	}

	[Fact]
	public void DEV11_RigidLogsItsVelocityEachPhysicsStep()
	{
		StartDevBuild("wait 2", "click eSpawnerClick", "wait 0.5");
		// The result is dropped so that the count below covers only the next 0.1 s.
		Game.Log();
		Game.Run("wait 0.1");
		// More than three pieces means at least three zero-velocity lines were logged in 0.1 s.
		Assert.True(Game.Log().Split("(0.0, 0.0, 0.0)").Length > 3);
	}

	[Fact]
	public void AUTO1_TablePropsAnimate()
	{
		Game.Start();
		PlayerPrefs.SetInt("TutorialStarted", 1);
		Game.Run("wait 2");
		Assert.NotEqual(Quaternion.identity, GameObject.Find("Pinwheel").transform.rotation);
		Assert.NotEqual(Quaternion.identity, GameObject.Find("Lollipops").transform.rotation);
		// TableLight must not exist in the scene.
		Assert.Null(GameObject.Find("TableLight"));
	}

	[Fact]
	public void AUTO2_FenceAndShieldsMove()
	{
		Game.Start();
		PlayerPrefs.SetInt("TutorialStarted", 1);
		// Free candy walls raise the fence to y ≥ 1 and narrow it below scale 1 within 2 s; after
		// 60 s it is back under 0.1.
		Game.Run("wait 2", "click eHudInstantKarmaClick", "click eInstantKarmaClick@FreeCandyWalls", "wait 2");
		Assert.True(Game.Find<FenceMoveUpDown>().transform.position.y >= 1);
		Assert.True(Game.Find<FenceMoveUpDown>().transform.localScale.x < 1);
		Game.Run("wait 60");
		Assert.True(Game.Find<FenceMoveUpDown>().transform.position.y < 0.1f);
		Game.Start();
		PlayerPrefs.SetInt("TutorialStarted", 1);
		Game.Run("wait 2", "trigger eObjectCollected potion", "click eHudInstantKarmaClick", "click eDlgInstantKarmaClick@instantKarmaShieldBtn", "wait 3");
		pInactiveReferences refs = Game.Find<pInactiveReferences>();
		// Three seconds after the shield fires, the left wall has moved to x ≥ 1 and the first
		// left shield has turned past 45 degrees.
		Assert.True(refs.shieldLeftWall.transform.position.x >= 1);
		Assert.True(refs.shieldLeft1.transform.eulerAngles.y > 45);
	}

	[Fact]
	public void AUTO3_CollectedItemsFloatAwayAndGo()
	{
		Game.Start();
		PlayerPrefs.SetInt("TutorialStarted", 1);
		Game.Run("wait 2");
		Game.Run("trigger eObjectCollected potion", "wait 0.1");
		PrizeFloatAway potion = Game.Find<PrizeFloatAway>();
		float y = potion.transform.position.y;
		Game.Run("wait 1");
		// Over one second the collected potion rises, turns kinematic and carries the collect
		// particle child.
		Assert.True(potion.transform.position.y > y);
		Assert.True(potion.GetComponent<Rigidbody>().isKinematic);
		Assert.NotNull(potion.transform.FindChild("pfx_prizeCollect(Clone)"));
		Game.Run("wait 4.5");
		// Within 4.5 s more it is destroyed, which Unity's == reports as null.
		Assert.True(potion == null);
	}
}
