/*
 * Drives the game through scripted command lists and checks the shop, the free shop, store
 * purchases, sale offers and the weekly events against what Game.Show and Game.Log report. Each
 * test begins with Game.Start and continues with Game.Run. Balances and labels are read back as
 * "name: value" lines from Show, and refused taps as "is hidden: no tap" lines from Log. A store
 * purchase stays unpaid unless mmSDKDelegate.TestNextPurchasePaid is set just before the buying
 * tap. Event tests move the private event clock with EventWeek after Start and before the first
 * wait. SH3 puts back the SMS flag it sets, in a finally block.
 */
using System;
using System.Reflection;
using UnityEngine;
using Xunit;

public class ShopTests
{
	[Fact]
	public void SH1_ShopOpensWithBalances()
	{
		// Starting balances: 100 coins and 5 bucks. The purchase and reward tests below count from
		// these figures.
		Game.Start("wait 2", "click eShopClick", "wait 2");
		string shown = Game.Show();
		Assert.Contains("scene: Shop", shown);
		Assert.Contains("label lblCoins: 100", shown);
		Assert.Contains("label lblBucks: 5", shown);
	}

	[Fact]
	public void SH1_TheBundleShowsItsItemsOnceOnAWeekdayAndTheFreeShopOnlyItsCoins()
	{
		Game.Start();
		// Set after Start and before the first wait, so the shop opens inside the event week that
		// day 7 selects.
		EventWeek(7);
		Game.Run("wait 2", "click eShopClick", "wait 2");
		string shown = Game.Show();
		// Splitting on the label prefix gives 2 parts when the label occurs once and 1 part when
		// it is absent. So the bundle item label shows exactly once on a weekday and not at all on
		// Saturday or Sunday. The weekend check reads the real clock, not the event clock set
		// above.
		bool weekend = DateTime.Now.DayOfWeek == DayOfWeek.Saturday || DateTime.Now.DayOfWeek == DayOfWeek.Sunday;
		Assert.Equal(weekend ? 1 : 2, shown.Split(new string[] { "label iBundleItemLbl2: " }, StringSplitOptions.None).Length);
		Assert.DoesNotContain("iBundleItemLbl1", shown);
		// Leaves the shop and reaches the free shop through the HUD banner's redirect. There
		// lblfreeShopCoins carries the 100 coins and the shop's lblCoins label is gone.
		Game.Run("click eShopCloseClicked", "wait 2", "click eMoreCoinsRedirect@FreeCoinsBanner", "wait 2");
		shown = Game.Show();
		Assert.Contains("label lblfreeShopCoins: 100", shown);
		Assert.DoesNotContain("lblCoins", shown);
	}

	[Fact]
	public void SH2_BuyPackAsksTheStoreAndStaysUnpaid()
	{
		// With no paid flag, buying the bucks pack and then the coins pack only logs the two store
		// requests, with item ids 20 and 2 and their prices.
		Game.Start("wait 2", "click eShopClick", "wait 2", "click eBuyShopItem@bucks4", "click eBuyShopItem@coins3");
		string log = Game.Log();
		Assert.Contains("mmSDK purchase 20 600钞票 price 328", log);
		Assert.Contains("mmSDK purchase 2 225金币 price 12", log);
		// The failure is reported for item 2, the coins pack, and Dollars stays at its starting 5.
		Assert.Contains("BankIAPFailed 2", log);
		Assert.Contains("Dollars: 5", Game.Show());
	}

	[Fact]
	public void SH3_PaymentModePaysBySmsOrWebOrCancels()
	{
		// a store that takes SMS payment (mmSwitches.txt isSupportSMSPurchase=1)
		FieldInfo sms = typeof(mmSDKDelegate).GetField("smsPurchase", BindingFlags.NonPublic | BindingFlags.Instance);
		// Reflection writes the private instance field on the singleton from getInstance. The
		// finally block sets it back to false, so later tests see a store without SMS payment.
		sms.SetValue(mmSDKDelegate.getInstance(), true);
		try
		{
			Game.Start("wait 2", "click eShopClick", "wait 2", "click eSwitchPurchaseMode@PaySms");
			// Before any purchase the payment-mode choice is not up, so its SMS button refuses the
			// tap and the shop blocker stays off.
			Assert.Contains("is hidden: no tap", Game.Log());
			Assert.False(cUI.appState.shopDlgBlocker.activeSelf);
			Game.Run("click eBuyShopItem@coins3");
			// A purchase in an SMS-capable store raises the shop blocker while the player picks
			// how to pay.
			Assert.True(cUI.appState.shopDlgBlocker.activeSelf);
			// Both mode buttons answer in turn, so picking SMS leaves the choice open. The log
			// gets mode 0 for SMS and mode 1 for web, both for the same item 2 at price 12.
			Game.Run("click eSwitchPurchaseMode@PaySms", "click eSwitchPurchaseMode@PayWeb");
			string log = Game.Log();
			Assert.Contains("mmSDK purchase 2 225金币 price 12 mode 0", log);
			Assert.Contains("mmSDK purchase 2 225金币 price 12 mode 1", log);
			// Cancel reports BankIAPCancel and closes the choice, so the web button tapped right
			// after it is refused.
			Game.Run("click eSwitchPurchaseMode@PayCancel", "click eSwitchPurchaseMode@PayWeb");
			log = Game.Log();
			Assert.Contains("BankIAPCancel", log);
			Assert.Contains("is hidden: no tap", log);
		}
		finally
		{
			sms.SetValue(mmSDKDelegate.getInstance(), false);
		}
	}

	[Fact]
	public void SH4_PaidPurchaseRaisesBalances()
	{
		Game.Start("wait 2", "click eShopClick", "wait 2");
		// Static flag, set after the shop is open and right before the tap it should pay.
		mmSDKDelegate.TestNextPurchasePaid = true;
		Game.Run("click eBuyShopItem@coins3");
		string shown = Game.Show();
		// The coins pack adds 225 to the starting 100, giving 325 in both the saved balance and
		// the shop label. Dollars stays at 5.
		Assert.Contains("Coins: 325", shown);
		Assert.Contains("label lblCoins: 325", shown);
		Assert.Contains("Dollars: 5", shown);
	}

	[Fact]
	public void SH5_EventBundleGivesEveryCurrency()
	{
		// This tap opens the event sale dialog (see D13); eHudBuyEventClick then buys its bundle
		// through the paid flag.
		Game.Start("wait 2", "click eBuySpecialSaleOffer");
		mmSDKDelegate.TestNextPurchasePaid = true;
		Game.Run("click eHudBuyEventClick");
		string shown = Game.Show();
		// From the starting 100 coins and 5 Dollars, the bundle adds 280 coins and 10 Dollars.
		// Spin tokens and karma reach 5 and 8, and hadBuyEBundle records the purchase as 1.
		Assert.Contains("Coins: 380", shown);
		Assert.Contains("Dollars: 15", shown);
		Assert.Contains("SpinTokens: 5", shown);
		Assert.Contains("InstantKarmaCount: 8", shown);
		Assert.Equal(1, PlayerPrefs.GetInt("hadBuyEBundle"));
	}

	[Fact]
	public void SH6_TabClickSpringsTheDragCamera()
	{
		Game.Start("wait 2", "click eShopClick", "wait 2");
		// Places the title of tab index 3 at world y 5 before the gold tab click, so the spring
		// target can be checked against a known position. It lands at 4.4, compared to three
		// decimal places.
		cShop.refs.tabTitles[3].transform.position = new Vector3(0, 5, 0);
		Game.Run("click eTopItemClicked@TabGold");
		SpringPosition spring = cShop.refs.dragComp.GetComponent<SpringPosition>();
		Assert.Equal(4.4f, spring.target.y, 3);
	}

	// no ad is available: the shop hides its free-shop cell, and the HUD's free-coins banner opens the free shop
	[Fact]
	public void SH7_FreeShopOpensFromTheHudBanner()
	{
		// With no ad available, the coins wall button inside the shop refuses the tap.
		Game.Start("wait 2", "click eShopClick", "wait 2", "click eOpenOfferWall@CoinsWallBtn");
		Assert.Contains("CoinsWallBtn is hidden: no tap", Game.Log());
		Game.Run("click eShopCloseClicked", "wait 2", "click eMoreCoinsRedirect", "wait 2");
		eOpenOfferWall wall = Game.Find<eOpenOfferWall>();
		// The free shop shows only its coins wall, hides the shop's scrolling list and swaps in
		// the free shop title sprite.
		Assert.True(cShop.isFreeShopOpen);
		Assert.True(wall.OfferWallCoins.activeInHierarchy);
		Assert.False(wall.OfferWallBucks.activeInHierarchy);
		Assert.False(cShop.refs.scrollUI.activeSelf);
		Assert.Equal("Free_shop_title", cShop.refs.title.spriteName);
	}

	[Fact]
	public void SH8_SDK5_WatchedVideoCallbackPaysCoins()
	{
		// After the video tap, the command calls YouMiAdsManager.GiveReward with the argument x.
		// It pays 25 coins (100 to 125) even though the ads-not-available dialog opened for the
		// tap.
		Game.Start("wait 2", "click eMoreCoinsRedirect", "wait 2", "click eWatchVideoClick@VideoCoins", "click YouMiAdsManager GiveReward x", "wait 1");
		Assert.True(cUI.appState.FreeShopAdsNotAvailableDlgGrp.activeSelf);
		string shown = Game.Show();
		Assert.Contains("Coins: 125", shown);
		Assert.Contains("label lblfreeShopCoins: 125", shown);
	}

	[Fact]
	public void SH9_OfferWallPointsGiveCoins()
	{
		// clearPoints 30 hands 30 offer-wall points to the game: 100 + 30 = 130 coins. The
		// download tap itself must be accepted, so no log line may name eDownloadAppClick.
		Game.Start("wait 2", "click eMoreCoinsRedirect", "wait 2", "click eDownloadAppClick", "click YouMiAdsManager clearPoints 30", "wait 1");
		Assert.DoesNotContain("eDownloadAppClick", Game.Log());
		Assert.Contains("Coins: 130", Game.Show());
	}

	[Fact]
	public void SDK6_MmPointsGiveCoinsOnlyAboveZero()
	{
		// A report of 0 points adds nothing and a report of 20 adds 20, so the balance ends at 100
		// + 20 = 120.
		Game.Start("wait 2", "click mmAdsManager clearPoint 0", "click mmAdsManager clearPoint 20", "wait 1");
		Assert.Contains("Coins: 120", Game.Show());
	}

	[Fact]
	public void SH10_CloseLeavesFreeShopThenShop()
	{
		// the free shop that the banner opened goes back to the table
		Game.Start("wait 2", "click eMoreCoinsRedirect", "wait 2", "click eShopCloseClicked", "wait 2");
		Assert.False(cShop.isFreeShopOpen);
		Assert.Contains("scene: Main", Game.Show());
		// The shop opened from the table also closes back to the table.
		Game.Run("click eShopClick", "wait 2", "click eShopCloseClicked", "wait 2");
		Assert.Contains("scene: Main", Game.Show());
		// Restart is a fresh launch. There the back key in the shop returns to the table just as
		// the close button does.
		Game.Restart("wait 2", "click eShopClick", "wait 2", "back", "wait 2");
		Assert.Contains("scene: Main", Game.Show());
	}

	[Fact]
	public void SH11_PurchaseAndFreeShopDialogsClose()
	{
		Game.Start("wait 2", "click eMoreCoinsRedirect", "wait 2", "click eWatchVideoClick@VideoCoins");
		Assert.True(cUI.appState.FreeShopAdsNotAvailableDlgGrp.activeSelf);
		Assert.True(cUI.appState.freeShopDlgBlocker.activeSelf);
		Game.Run("click eFreeShopDlgClose");
		Assert.False(cUI.appState.FreeShopAdsNotAvailableDlgGrp.activeSelf);
		Assert.False(cUI.appState.freeShopDlgBlocker.activeSelf);
		// nothing in the game opens the shop's purchase dialog (cShop.NetworkUnavailable has no caller): its close button stays out of reach
		Game.Log();
		// Both close buttons are hidden now: the shop's because its dialog never opened, the free
		// shop's because it was just closed.
		Game.Run("click eShopDlgClosed", "click eFreeShopDlgClose");
		// A split yields one part more than the number of markers, hence the minus one; 2 means
		// both taps were refused.
		Assert.Equal(2, Game.Log().Split("is hidden: no tap").Length - 1);
	}

	[Fact]
	public void D11_SpecialOfferOpensAndFoldsThenTheLevelUpBehindItShows()
	{
		// On first launch the special offer is not up, so its close button refuses the tap.
		Game.Start("wait 2", "click eSpecialOfferCloseClick");
		Assert.Contains("eSpecialOfferCloseClick is hidden: no tap", Game.Log());
		// On the second launch, the HUD dialog is dismissed, the offer is opened, and four 25-coin
		// pickups earn a level-up that waits behind the offer.
		Game.Restart("wait 2", "click eHudDialogOk", "click eSpecialOfferClick", "trigger eObjectCollected coin25", "trigger eObjectCollected coin25",
			"trigger eObjectCollected coin25", "trigger eObjectCollected coin25");
		pUIHudDialogReferences dialogs = Game.Find<pUIHudDialogReferences>();
		Assert.True(dialogs.specialOfferDlgGroup.activeSelf);
		Assert.False(dialogs.dlgLevelUpGroup.activeSelf);
		// Closing the offer and waiting a second brings up the waiting level-up. The close
		// button's collider ends up enabled again.
		Game.Run("click eSpecialOfferCloseClick", "wait 1");
		Assert.False(dialogs.specialOfferDlgGroup.activeSelf);
		Assert.True(dialogs.dlgLevelUpGroup.activeSelf);
		Assert.True(Game.Find<eSpecialOfferCloseClick>().GetComponent<Collider>().enabled);
	}

	[Fact]
	public void D12_BumperSaleShowsOnSecondLaunch()
	{
		Game.Start("wait 2");
		// The bumper sale button is hidden on the first launch.
		Assert.False(Game.Find<eBumperSaleOffer>().gameObject.activeSelf);
		Game.Restart("wait 2");
		// The second launch counts EnterGameAmount as 2, and the button appears.
		Assert.Equal(2, PlayerPrefs.GetInt("EnterGameAmount"));
		Assert.True(Game.Find<eBumperSaleOffer>().gameObject.activeSelf);
		Game.Run("click eHudDialogOk", "click eBumperSaleOffer@BumperSaleBtn");
		Assert.True(Game.Find<pUIHudDialogReferences>().bumperSaleOffer.activeSelf);
		Game.Run("click eHudDialogCancel@bumperSaleClose");
		Assert.False(Game.Find<pUIHudDialogReferences>().bumperSaleOffer.activeSelf);
		// Cancelling the bumper sale also releases the shared dialogBusy lock.
		Assert.False(cHudDialogs.dialogBusy);
	}

	[Fact]
	public void D13_SaleButtonsNeedIBundleAndOpenEventSale()
	{
		Game.Start("wait 2", "click eBuySpecialSaleOffer");
		// Tapping the special sale button hides that button and opens the event sale dialog, which
		// its cancel button then closes.
		Assert.False(Game.Find<eSpecialSaleOffer>().gameObject.activeSelf);
		Assert.True(Game.Find<pUIHudDialogReferences>().EventSaleOffer.activeSelf);
		Game.Run("click eHudDialogCancel@eventSaleClose");
		Assert.False(Game.Find<pUIHudDialogReferences>().EventSaleOffer.activeSelf);
	}

	// the device's date: the science event runs in the week of 7 December 2026, the concert event in the next
	static void EventWeek(int day)
	{
		// The field is private and static, so reflection sets it with a null target object.
		typeof(cEventsManager).GetField("clockStart", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, new DateTime(2026, 12, day));
	}

	/// <summary>
	/// Sum of the five balances, taken before and after a repeated egg tap to show that the second
	/// tap paid nothing.
	/// </summary>
	static int Wealth()
	{
		cMasterPrefs p = cMasterPrefs.Instance;
		return p.Coins + p.Dollars + p.GoldBars + p.SpinTokens + p.InstantKarmaCount;
	}

	[Fact]
	public void E1_E2_TwoEggsCrackForRewardsEachOnceAndAReopeningHoldsThreeBoxes()
	{
		Game.Start();
		EventWeek(7);
		Game.Run("wait 2");
		// Collecting the event prefab opens the egg dialog, and eggs0 cracks and pays.
		Game.Run("trigger eObjectCollected " + cSpawner.eventPrefab.name, "click eEggClicked@eggs0");
		int once = Wealth();
		Game.Log();
		// A cracked egg is hidden, so the second tap is refused and Wealth keeps its value.
		Game.Run("click eEggClicked@eggs0");
		Assert.Contains("eggs0 is hidden: no tap", Game.Log());
		Assert.Equal(once, Wealth());
		// After eggs1 two eggs are broken and the OK button shows. The eggs2 slot keeps a sprite
		// from the disabled list and an empty amount, so the dialog stops at two cracks.
		Game.Run("click eEggClicked@eggs1", "click eEggClicked@eggs2", "wait 1");
		pEasterRefs refs = Game.Find<pEasterRefs>();
		Assert.True(refs.brokenEggs[0].activeSelf && refs.brokenEggs[1].activeSelf && refs.OkBtn.activeSelf);
		Assert.Contains(refs.prizeSprites[0].spriteName, CEventDialogs.prizesSprites);
		Assert.Contains(refs.prizeSprites[2].spriteName, CEventDialogs.prizesSpritesDisabled);
		Assert.Equal("", refs.prizeAmount[2].text);
		// Collecting the event prefab again after OK leaves three instantiated Box objects in the
		// scene.
		Game.Run("click eCloseEventDialogues@OkBtn", "trigger eObjectCollected " + cSpawner.eventPrefab.name, "wait 0.1");
		Assert.Equal(3, Host.Objects().FindAll(o => o.name == "Box(Clone)").Count);
	}

	[Fact]
	public void E2_MultiPowerBoxPicksPowersThatFireOnce()
	{
		Game.Start();
		EventWeek(7);
		Game.Run("wait 2");
		// Opening the box sets numberOfPower to 2, 3 or 4, and its caption is looked up at index
		// powers - 2. For example, 3 powers shows Three Powers.
		Game.Run("trigger eObjectCollected " + cSpawner.eventPrefab.name, "click eMultiPowerBoxClick@Box(Clone)");
		int powers = CEventDialogs.numberOfPower;
		Assert.Contains(new string[] { "Two Powers", "Three Powers", "Four Powers" }[powers - 2], Game.Show());
		Game.Run("wait 2");
		Assert.Null(GameObject.Find("Box(Clone)"));
		// Tapping button 3 twice stores one id. A used button shows its third child and stops
		// firing, and this pick does not raise the jungle fence.
		Game.Run("click ePowerUpBtnClick@multiPowerBtns3", "click ePowerUpBtnClick@multiPowerBtns3");
		Assert.Equal(1, CEventDialogs.multiPowersIds.Count);
		Assert.False(cTable.jungleFence);
		Assert.True(GameObject.Find("multiPowerBtns3").transform.GetChild(2).gameObject.activeSelf);
		// with the jungle revolution card revealed, the event's fence leaves the dozer's speed as it was
		cMasterPrefs.Instance.CurrentQuestCard = (int)cQuestData.Quest.jungleRevolution + 1;
		float speed = gSimulation.dozerSpeed;
		// Picks buttons 0 through powers - 2, which makes powers picks in all together with button
		// 3; with 3 powers that means buttons 0 and 1. Even with 2 powers, where only button 0
		// joins, the fence must go up. The reward dialog closes once every pick is made.
		for (int i = 1; i < powers; i++)
			Game.Run("click ePowerUpBtnClick@multiPowerBtns" + (i - 1));
		Assert.True(cTable.jungleFence);
		Assert.False(Game.Find<pUIHudDialogReferences>().scienceEventRewardDialog.activeSelf);
		// Twenty-one seconds later dozerSpeed must equal the value read before the picks.
		Game.Run("wait 21");
		Assert.Equal(speed, gSimulation.dozerSpeed);
	}

	[Fact]
	public void E3_WishRestoresKarmaFromTheConcertDialog()
	{
		Game.Start();
		EventWeek(14);
		// Outside the prize dialog the wish button is hidden and refuses the tap. After the
		// concert prize is collected, the wish fills table 0's karma to maxKarma, compared as a
		// whole number.
		Game.Run("wait 2", "click eGrantAWishBtnClicks@WishKarma");
		Assert.Contains("is hidden: no tap", Game.Log());
		Game.Run("trigger eObjectCollected " + cSpawner.eventPrefab.name, "click eGrantAWishBtnClicks@WishKarma");
		Assert.Equal(gEconomy.generalSettings.maxKarma, (int)cTableCurrentKarmas.GetKarmaFillForTable(0));
	}

	[Fact]
	public void E4_CloseHidesEventDialog()
	{
		Game.Start();
		EventWeek(14);
		Game.Run("wait 2");
		Game.Run("trigger eObjectCollected " + cSpawner.eventPrefab.name);
		pUIHudDialogReferences refs = Game.Find<pUIHudDialogReferences>();
		Assert.True(refs.concertEventRewardDialog.activeSelf);
		// The generic close button hides the concert dialog.
		Game.Run("click eCloseEventDialogues");
		Assert.False(refs.concertEventRewardDialog.activeSelf);
	}

	[Fact]
	public void T15_ThePrizeDroppedAfterTheWeekTurnsIsTheNewWeeksAndOpens()
	{
		Game.Start();
		// Sunday 23:59 of the science week; the concert week starts a minute later
		typeof(cEventsManager).GetField("clockStart", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, new DateTime(2026, 12, 13, 23, 59, 0));
		// Both prefs are written after Start and before the first wait.
		PlayerPrefs.SetInt("TutorialStarted", 1);
		PlayerPrefs.SetInt("LastSeen", 1);
		// The 60-second wait carries the clock past the week boundary before eSpawnEventReward
		// drops a prize. Exactly one concert-tagged object appears, and collecting it opens the
		// concert dialog.
		Game.Run("wait 2", "click eHudDialogOk", "wait 60", "click eSpawnEventReward");
		Assert.Single(Host.Objects().FindAll(o => o.tag == "concertEventTag"));
		Game.Run("trigger eObjectCollected concertEventPrefab");
		Assert.True(Game.Find<pUIHudDialogReferences>().concertEventRewardDialog.activeSelf);
	}

	[Fact]
	public void AUTO8_EventTimerShowsZeros()
	{
		Game.Start("wait 2");
		string shown = Game.Show();
		// Two seconds after launch, the countdown shows 00 for both days and seconds.
		Assert.Contains("label daysLbl: 00", shown);
		Assert.Contains("label secsLbl: 00", shown);
	}
}
