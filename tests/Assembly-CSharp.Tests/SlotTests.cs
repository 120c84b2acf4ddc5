/*
 * Covers the slot machine and the wheel by scripting taps and waits through Game and reading
 * balances, labels and scene names back from Game.Show. Random.InitState is called after launch
 * and before the spin, so each seeded test lands on a fixed result. Seed 5 pays 20 coins on the
 * slot and seed 803 three diamonds; on the wheel, seed 1 pays 10 coins and seed 12 three diamonds.
 * WheelWithAToken builds a second launch with one spin token on hand, while W4 and W5 start
 * without one and meet the more-tokens dialog. Gold bars for unseeded slot spins come from a shop
 * purchase paid through mmSDKDelegate.TestNextPurchasePaid.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class SlotTests
{
	[Fact]
	public void SL1_SlotOpensWithTheBalances()
	{
		Game.Start("wait 2", "click eSlotMachineClick", "wait 1");
		string shown = Game.Show();
		Assert.Contains("scene: SlotMachine", shown);
		Assert.Contains("label lblBucks: 5", shown);
		Assert.Contains("label lblCoins: 100", shown);
		Assert.Contains("label lblBetAmount: 1", shown);
		Assert.Null(GameObject.Find("moreGoldBarDlg"));
	}

	[Fact]
	public void SL2_BetButtonsStepTheBet()
	{
		// Two eBet taps raise the bet factor label to x5.
		Game.Start("wait 2", "click eSlotMachineClick", "wait 1", "click eBet", "click eBet");
		Assert.Contains("label lblBetFactorCountMachine: x5", Game.Show());
		// eBetBucks switches the bet to bucks, shown by the buck icon, and steps the amount. One
		// tap gives 2, and four taps wrap back to 1.
		Game.Run("click eBetBucks");
		Assert.Contains("label lblBetAmount: 2", Game.Show());
		Assert.Equal("Icon_buck_small", Game.Find<pSlotMachineReferences>().betMode.spriteName);
		Game.Run("click eBetBucks", "click eBetBucks", "click eBetBucks");
		Assert.Contains("label lblBetAmount: 1", Game.Show());
	}

	[Fact]
	public void SL3_SpinTakesTheBetAndPays()
	{
		Game.Start("wait 2");
		// The seed is set after launch and before the spin, so the reels stop on the same symbols
		// every run.
		Random.InitState(5);
		// Four eBetBucks taps leave a bet of 1 in bucks (see SL2), so the spin takes one buck: 5
		// to 4.
		Game.Run("click eSlotMachineClick", "wait 1", "click eBetBucks", "click eBetBucks", "click eBetBucks", "click eBetBucks", "click eSpinSlotMachineClick", "wait 0.5");
		Assert.True(cSlot.isSpinning);
		Assert.Contains("label lblBucks: 4", Game.Show());
		// By 4 seconds in all, the reels have stopped and the 20-coin win is added: 100 + 20 =
		// 120.
		Game.Run("wait 3.5");
		string shown = Game.Show();
		Assert.False(cSlot.isSpinning);
		Assert.Contains("label winPrizeCountLabel: 20", shown);
		Assert.Contains("Coins: 120", shown);
		Assert.Contains("label lblCoins: 120", shown);
	}

	[Fact]
	public void SL3_ResultsOverTwentySpinsDoNotCycle()
	{
		Game.Start("wait 2", "click eShopClick", "wait 2");
		// A paid GoldBars1 purchase gives the machine something to spin with in its default mode;
		// SL6 shows a spin without gold bars does not start.
		mmSDKDelegate.TestNextPurchasePaid = true;
		Game.Run("click eBuyShopItem@GoldBars1", "click eShopCloseClicked", "wait 1", "click eSlotMachineClick", "wait 1");
		List<string> lines = new List<string>();
		// Twenty unseeded spins, with 5 seconds each so that every spin stops before the next tap.
		for (int spin = 0; spin < 20; spin++)
		{
			Game.Run("click eSpinSlotMachineClick", "wait 5");
			string line = "";
			// The payline is read as the sprite names of the symbols lying within 1 unit of local
			// y 0 on each of the three reels.
			for (int reel = 0; reel < 3; reel++)
				foreach (GameObject symbol in Game.Find<pSlotMachineReferences>().reels[reel].GetComponent<eRotateReel>().reelObjects)
					if (Mathf.Abs(symbol.transform.localPosition.y) < 1f)
						line += symbol.GetComponent<UISprite>().spriteName + " ";
			lines.Add(line);
		}
		// past the first spins, no cycle of up to 10 spins
		for (int cycle = 1; cycle <= 10; cycle++)
			Assert.NotEqual(lines.GetRange(5, 15 - cycle), lines.GetRange(5 + cycle, 15 - cycle));
	}

	[Fact]
	public void SL4_PayTableSlidesInAndOut()
	{
		// Before the pay table opens, its OK button refuses the tap and no payTableDlg object
		// exists.
		Game.Start("wait 2", "click eSlotMachineClick", "wait 1", "click ePayTableDlgOk");
		Assert.Contains("ePayTableDlgOk is hidden: no tap", Game.Log());
		Assert.Null(GameObject.Find("payTableDlg"));
		// After a second, the slide-in tween has brought the dialog to local x 0.
		Game.Run("click ePayTable", "wait 1");
		ePayTableDlg dlg = Game.Find<ePayTableDlg>();
		Assert.Equal(0f, dlg.payTableAnimTween.transform.localPosition.x);
		// OK slides the dialog out and removes it within half a second, releasing the touch
		// blocker; ePayTable then opens it again.
		Game.Run("click ePayTableDlgOk", "wait 0.5");
		Assert.Null(GameObject.Find("payTableDlg"));
		Assert.False(dlg.touchBlocker.activeSelf);
		Game.Run("click ePayTable");
		Assert.NotNull(GameObject.Find("payTableDlg"));
	}

	[Fact]
	public void SL5_ComingSoonPulses()
	{
		Game.Start("wait 2", "click eSlotMachineClick", "wait 2");
		TweenScale anim = Game.Find<pSlotMachineReferences>().comingSoonAnim;
		Assert.False(anim.enabled);
		// The pulse tween stays off until eSpin is tapped.
		Game.Run("click eSpin");
		Assert.True(anim.enabled);
	}

	[Fact]
	public void SL6_NoGoldBarsDialogClosesOrOpensTheShop()
	{
		// With no gold bars the spin does not start, and the more-gold-bars dialog opens instead.
		Game.Start("wait 2", "click eSlotMachineClick", "wait 1", "click eSpinSlotMachineClick");
		Assert.NotNull(GameObject.Find("moreGoldBarDlg"));
		Assert.False(cSlot.isSpinning);
		Game.Run("click eMoreGoldBarsDialogClose");
		Assert.Null(GameObject.Find("moreGoldBarDlg"));
		// The dialog's OK leads to the shop, and closing the shop returns to the slot machine
		// rather than to the table.
		Game.Run("click eSpinSlotMachineClick", "click eMoreGoldBarDialogOKClick", "wait 0.5");
		Assert.Contains("scene: Shop", Game.Show());
		Game.Run("click eShopCloseClicked", "wait 0.5");
		Assert.Contains("scene: SlotMachine", Game.Show());
	}

	[Fact]
	public void SL7_DiamondWinDialogCloses()
	{
		Game.Start("wait 2");
		// Seed 803 with the bucks bet lands a three-diamond win, which shows in both the saved
		// state and the dialog label.
		Random.InitState(803);
		Game.Run("click eSlotMachineClick", "wait 1", "click eBetBucks", "click eBetBucks", "click eBetBucks", "click eBetBucks", "click eSpinSlotMachineClick", "wait 4");
		string shown = Game.Show();
		Assert.Contains("Diamonds: 3", shown);
		Assert.Contains("label diamondCounLbl: 3", shown);
		Assert.NotNull(GameObject.Find("diamondDlg"));
		// OK removes the diamond dialog and releases the touch blocker.
		Game.Run("click eOkBtnClick");
		Assert.Null(GameObject.Find("diamondDlg"));
		Assert.False(Game.Find<pSlotMachineReferences>().touchBlocker.activeSelf);
	}

	[Fact]
	public void SL8_CloseGoesBackToTheTable()
	{
		// A close tapped while the reels still spin is ignored.
		Game.Start("wait 2", "click eSlotMachineClick", "wait 1", "click eBetBucks", "click eSpinSlotMachineClick", "click eSlotCloseClicked", "wait 0.5");
		Assert.Contains("scene: SlotMachine", Game.Show());
		// Once the spin has ended, close returns to the main menu screen of the Main scene.
		Game.Run("wait 4", "click eSlotCloseClicked", "wait 0.5");
		Assert.Contains("screen: mainMenu", Game.Show());
		Assert.Contains("scene: Main", Game.Show());
	}

	// a spin token collected on the table after the tutorial, then the wheel from the HUD
	static void WheelWithAToken()
	{
		// Start followed by Restart makes this the second launch, where the collected token is
		// kept; eSpinClick then opens the wheel.
		Game.Start("wait 2");
		Game.Restart("wait 2", "trigger eObjectCollected spinToken", "click eSpinClick", "wait 1");
	}

	[Fact]
	public void W1_SpinUsesATokenAndShowsThePrize()
	{
		WheelWithAToken();
		// Seed 1 stops the wheel on 10 coins, so the prize dialog after 12 seconds in all shows
		// 100 + 10 = 110.
		Random.InitState(1);
		Game.Run("click eWheelButtons@btnSpin WheelSpinClick", "wait 1");
		Assert.True(cWheel.spinOn);
		// The single token is spent as soon as the spin starts.
		Assert.Contains("label lblSpinTokens: 0", Game.Show());
		Game.Run("wait 11");
		string shown = Game.Show();
		Assert.Contains("label dlg_lbl_item_title: 10 COINS", shown);
		Assert.Contains("Coins: 110", shown);
		Assert.True(cWheel.dialogOn);
	}

	[Fact]
	public void W2_PrizeDialogOkClosesIt()
	{
		WheelWithAToken();
		// No prize dialog is up yet, so its OK button refuses the tap.
		Game.Run("click eDialogOkClick");
		Assert.Contains("eDialogOkClick is hidden: no tap", Game.Log());
		Game.Run("click eWheelButtons@btnSpin WheelSpinClick", "wait 12", "click eDialogOkClick");
		Assert.False(cWheel.dialogOn);
		Assert.Null(GameObject.Find("dialogGroup"));
		Assert.DoesNotContain("dlg_lbl_item_title", Game.Show());
	}

	[Fact]
	public void W3_DiamondWinDialogOkHidesIt()
	{
		WheelWithAToken();
		// Seed 12 stops on three diamonds; the wheel's OK hides that dialog and clears dialogOn.
		Random.InitState(12);
		Game.Run("click eWheelButtons@btnSpin WheelSpinClick", "wait 12");
		string shown = Game.Show();
		Assert.Contains("Diamonds: 3", shown);
		Assert.Contains("label diamondCount: 3", shown);
		Game.Run("click eOkWheelBtnClick");
		Assert.Null(GameObject.Find("diamondDialog"));
		Assert.False(cWheel.dialogOn);
		Assert.DoesNotContain("diamondCount", Game.Show());
	}

	[Fact]
	public void W4_MoreTokensOpensTheShopOutsideTheTutorial()
	{
		// There is no token on first launch, so the spin button opens the more-tokens dialog.
		Game.Start("wait 2", "click eSpinClick", "wait 1", "click eWheelButtons@btnSpin WheelSpinClick");
		Assert.NotNull(GameObject.Find("dlg_caption_tokens"));
		// The dialog's OK only closes it and stays on the wheel. The buy-tokens button goes to the
		// shop, and closing the shop comes back to the wheel.
		Game.Run("click eMoreTokensOk", "wait 0.5");
		Assert.Contains("scene: GrandWheel", Game.Show());
		Game.Run("click eWheelButtons@btnBuyTokens BuyMoreTokenClick", "wait 0.5");
		Assert.Contains("scene: Shop", Game.Show());
		Game.Run("click eShopCloseClicked", "wait 0.5");
		Assert.Contains("scene: GrandWheel", Game.Show());
	}

	[Fact]
	public void W4_BuyingTokensMidSpinStillPaysThePickedPrize()
	{
		WheelWithAToken();
		Random.InitState(1);
		// The buy-tokens tap comes 1.5 seconds into the spin, far short of the 12 seconds W1
		// waits. Yet the seed-1 prize of 10 coins is already credited while the shop is up.
		Game.Run("click eWheelButtons@btnSpin WheelSpinClick", "wait 1", "click eWheelButtons@btnBuyTokens BuyMoreTokenClick", "wait 0.5");
		Assert.Contains("Coins: 110", Game.Show());
		Game.Run("click eShopCloseClicked", "wait 0.5", "click eWheelButtons@btnClose WheelCloseClick", "wait 0.5");
		Assert.Contains("scene: Main", Game.Show());
	}

	[Fact]
	public void W5_CloseIsBlockedWhileADialogIsOpen()
	{
		// The no-token dialog is open, so the close tap is ignored. The dialog's cancel button
		// dismisses it, and the next close reaches the table.
		Game.Start("wait 2", "click eSpinClick", "wait 1", "click eWheelButtons@btnSpin WheelSpinClick", "click eWheelButtons@btnClose WheelCloseClick", "wait 0.5");
		Assert.Contains("scene: GrandWheel", Game.Show());
		Game.Run("click eDialogOkClick@dlg_btn_cancel", "click eWheelButtons@btnClose WheelCloseClick", "wait 0.5");
		Assert.Contains("scene: Main", Game.Show());
	}

	[Fact]
	public void AUTO5_WinShowFliesTheStarToTheWonCurrency()
	{
		Game.Start("wait 2");
		// Same seed and bucks bet as SL3, so the win is again 20 coins.
		Random.InitState(5);
		Game.Run("click eSlotMachineClick", "wait 1", "click eBetBucks", "click eBetBucks", "click eBetBucks", "click eBetBucks", "click eSpinSlotMachineClick", "wait 4");
		pSlotMachineReferences refs = Game.Find<pSlotMachineReferences>();
		// During the win show, the blue candy has turned and the first ball has risen to y 130 or
		// above, away from (-12, 130, 0).
		Assert.NotEqual(Quaternion.identity, refs.blueCandyObject.transform.localRotation);
		Vector3 ball = refs.ballsObjects[0].transform.localPosition;
		Assert.True(ball.y >= 130 && ball != new Vector3(-12, 130, 0));
		Assert.NotNull(GameObject.Find("winTitle"));
		// ShowWinLabel starts the star with the coin icon, flying toward (-234, 278, 0). StopAnim
		// then ends the trail, removes StarsTrail and shows +20.
		Game.Run("click SlotMachineWInAnimation ShowWinLabel", "wait 0.5");
		Assert.Equal("Icon_coin_small", refs.starAnimator.icon.spriteName);
		Assert.Equal(new Vector3(-234, 278, 0), refs.starAnimator.posAnim.to);
		Game.Run("click eStarsTrail StopAnim");
		Assert.Contains("label winningLabel: +20", Game.Show());
		Assert.Null(GameObject.Find("StarsTrail"));
	}

	[Fact]
	public void AUTO6_CloudsDriftAndRepeat()
	{
		// Ten seconds into the wheel scene, the first cloud tweens toward x -470 and lies between
		// -470 and 400.
		Game.Start("wait 2", "click eSpinClick", "wait 10");
		Transform cloud = Game.Find<pUIGrandWheelReferences>().cloudSprites[0].transform;
		TweenPosition first = cloud.GetComponent<TweenPosition>();
		Assert.Equal(-470f, first.to.x);
		Assert.InRange(cloud.localPosition.x, -470f, 400f);
		// After 21 more seconds, a new TweenPosition replaces the first and starts from x 470, so
		// the cloud drifts across again.
		Game.Run("wait 21");
		TweenPosition next = cloud.GetComponent<TweenPosition>();
		Assert.NotSame(first, next);
		Assert.Equal(470f, next.from.x);
	}
}
