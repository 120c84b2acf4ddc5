/*
 * Checks the leaderboard, the hall of fame, sharing, rating, online configuration, local pushes
 * and the KTPlay demo scene through scripted game runs. Most tests either call Game.Restart after
 * Game.Start, so their checks run on a second launch, or set TutorialStarted right after Start. A
 * third launch in L5_D16 still has the sign-in, the score and the achievements. The KTPlay tests
 * load the KTPlayTest scene, press its on-screen buttons with gui commands, fill its text field
 * with type commands that use | between values, and read the info lines it prints from Game.Show.
 * WithoutWeChat swaps the device settings file for the length of one run.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class SocialTests
{
	[Fact]
	public void L1_AUTO9_LeaderboardListsTheReportedPlayerWithTheDefaultAvatar()
	{
		Game.Start("wait 2");
		// The second launch dismisses the HUD dialog, signs in from the friend tab, and closes and
		// reopens the board twice. The global list then shows a single entry at rank 1 with zero
		// coins and the default avatar.
		Game.Restart("wait 2", "click eHudDialogOk", "click eMenuClick", "click Menu_btns_event@Leaderboard", "click eHudDlgLeaderBoard@FriendTab",
			"click eHudDlgLeaderBoard@LoginTab", "click eLeaderBoardClose", "click Menu_btns_event@Leaderboard", "click eLeaderBoardClose",
			"click Menu_btns_event@Leaderboard", "wait 0.5");
		string shown = Game.Show();
		Assert.Contains("label LeaderBoardTitle: 世界排行榜", shown);
		Assert.Contains("label RankCount: 1", shown);
		Assert.Contains("label Name: Player10000001", shown);
		Assert.Contains("label CoinCount: 0", shown);
		eLeaderBoardSetRank row = Game.Find<eLeaderBoardSetRank>();
		Assert.Equal("Rank1", row.RankSpirit.spriteName);
		Assert.Equal("default_icon_head", row.Avatar.GetComponent<UITexture>().mainTexture.name);
		// dialogBusy stays set while the board is open.
		Assert.True(cHudDialogs.dialogBusy);
	}

	[Fact]
	public void L2_TabsSwitchListsAndAskForLogin()
	{
		Game.Start();
		PlayerPrefs.SetInt("TutorialStarted", 1);
		// Before the menu opens, the friend tab refuses the tap. Once the board is up, that tab
		// shows the friend title, the login prompt and the friend list; the global tab hides both
		// again.
		Game.Run("wait 2", "click eHudDlgLeaderBoard@FriendTab", "click eMenuClick", "click Menu_btns_event", "click eHudDlgLeaderBoard@FriendTab");
		Assert.Contains("FriendTab is hidden: no tap", Game.Log());
		Assert.Contains("label LeaderBoardTitle: 好友排行榜", Game.Show());
		Assert.True(eHudDlgLeaderBoard.refs.FriendLogin.activeSelf);
		Assert.True(eHudDlgLeaderBoard.refs.LeaderBoardFriendRankList.activeSelf);
		Game.Run("click eHudDlgLeaderBoard@GlobalTab");
		Assert.Contains("label LeaderBoardTitle: 世界排行榜", Game.Show());
		Assert.False(eHudDlgLeaderBoard.refs.FriendLogin.activeSelf);
		Assert.False(eHudDlgLeaderBoard.refs.LeaderBoardFriendRankList.activeSelf);
	}

	[Fact]
	public void L3_LoginHidesTheLoginButtonAndListsFriends()
	{
		Game.Start("wait 2");
		Game.Restart("wait 2", "click eHudDialogOk", "click eMenuClick", "click Menu_btns_event@Leaderboard", "click eHudDlgLeaderBoard@FriendTab",
			"click eHudDlgLeaderBoard@LoginTab");
		// Login through LoginTab signs the account in and hides the login button. After the board
		// is reopened, the friend tab lists the player.
		Assert.True(KTAccountManager.IsLoggedIn());
		Assert.False(eHudDlgLeaderBoard.refs.FriendLogin.activeSelf);
		Game.Run("click eLeaderBoardClose", "click Menu_btns_event@Leaderboard", "click eHudDlgLeaderBoard@FriendTab");
		Assert.Contains("label Name: Player10000001", Game.Show());
	}

	[Fact]
	public void L4_CloseDestroysTheRows()
	{
		Game.Start("wait 2");
		Game.Restart("wait 2", "click eHudDialogOk", "click eMenuClick", "click Menu_btns_event@Leaderboard", "click eHudDlgLeaderBoard@FriendTab",
			"click eHudDlgLeaderBoard@LoginTab", "click eLeaderBoardClose", "click Menu_btns_event@Leaderboard", "click eLeaderBoardClose");
		// Closing destroys every row, releases dialogBusy, hides the board and empties
		// FriendObjList.
		Assert.Null(Game.Find<eLeaderBoardSetRank>());
		Assert.False(cHudDialogs.dialogBusy);
		Assert.False(eLeaderBoardClose.refs.LeaderBoardDlgGroup.activeSelf);
		Assert.Empty(KTPlayDelegate.FriendObjList);
	}

	[Fact]
	public void L5_HallOfFameAsksToSignInThenReportsAndShowsTheBoard()
	{
		Game.Start("wait 2");
		// The hall-of-fame leaderboard pick asks to sign in first; OK closes that dialog and opens
		// the KTPlay view.
		Game.Restart("wait 2", "click eHudDialogOk", "click eHallOfFamePick@HallOfFameLeaderboards");
		Assert.True(cHudDialogs.refs.hallOfFameLoginDlgGroup.activeSelf);
		Game.Run("click eHudDialogOk");
		Assert.False(cHudDialogs.refs.hallOfFameLoginDlgGroup.activeSelf);
		Assert.True(KTPlay.IsShowing());
		// One 25-coin pickup and 1.1 seconds let the score reach the board, which then lists the
		// player with 25.
		Game.Run("trigger eObjectCollected coin25", "wait 1.1", "click eMenuClick", "click Menu_btns_event@Leaderboard");
		string shown = Game.Show();
		Assert.Contains("label Name: Player10000001", shown);
		Assert.Contains("label CoinCount: 25", shown);
		KTPlay.Dismiss();
		// Once signed in, the main menu's leaderboard button opens the KTPlay view again.
		Game.Run("click eMainMenu LeaderBoardBtnClicked");
		Assert.True(KTPlay.IsShowing());
	}

	[Fact]
	public void D14_PostcardShareGivesSpinTokens()
	{
		// The share button refuses the tap until the share prize is collected. Collecting it opens
		// the share dialog with the first postcard and a label ending in +3.
		Game.Start("wait 2", "click eHudWXShare@WXShareBtn", "trigger eObjectCollected wxSharePrize");
		Assert.Contains("WXShareBtn is hidden: no tap", Game.Log());
		pUIHudDialogReferences refs = Game.Find<pUIHudDialogReferences>();
		Assert.Equal("postCard_1", refs.dlgWxSharePostCardTexture.mainTexture.name);
		Assert.Contains("label WXShareLabel: 分享+3", Game.Show());
		Game.Run("click eHudWXShare@WXShareClose");
		Assert.False(refs.dlgWXShareGroup.activeSelf);
		Assert.False(cHudDialogs.dialogBusy);
		// On the next launch the dialog shows the second postcard. Sharing grants 3 spin tokens,
		// closes the dialog and sets WxShareFirst to 1.
		Game.Restart("wait 2", "trigger eObjectCollected wxSharePrize", "click eHudWXShare@WXShareBtn");
		refs = Game.Find<pUIHudDialogReferences>();
		Assert.Equal("postCard_2", refs.dlgWxSharePostCardTexture.mainTexture.name);
		Assert.Contains("SpinTokens: 3", Game.Show());
		Assert.False(refs.dlgWXShareGroup.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("WxShareFirst"));
	}

	[Fact]
	public void D14_AfterAShareALevelUpShows()
	{
		Game.Start();
		PlayerPrefs.SetInt("TutorialStarted", 1);
		Game.Run("wait 2", "trigger eObjectCollected wxSharePrize", "click eHudWXShare@WXShareBtn");
		// After a share, four 25-coin pickups still raise the level-up dialog.
		Game.Run("trigger eObjectCollected coin25", "trigger eObjectCollected coin25", "trigger eObjectCollected coin25", "trigger eObjectCollected coin25");
		Assert.True(Game.Find<pUIHudDialogReferences>().dlgLevelUpGroup.activeSelf);
	}

	[Fact]
	public void D15_SharedPictureGives25CoinsOnlyWithWeChat()
	{
		Game.Start();
		PlayerPrefs.SetInt("TutorialStarted", 1);
		// eLikeFb refuses the tap until the menu opens. Of the two taps in the menu, only one pays
		// 25 coins (100 to 125); it stores 1 in WX_SHARE_AT_LEVEL and sharing reports itself
		// disabled afterwards.
		Game.Run("wait 2", "click eLikeFb", "click eMenuClick", "click eLikeFb", "click eLikeFb");
		Assert.Contains("eLikeFb is hidden: no tap", Game.Log());
		Assert.Contains("Coins: 125", Game.Show());
		Assert.Equal(1, PlayerPrefs.GetInt("WX_SHARE_AT_LEVEL"));
		Assert.False(UmengDelegate.getInstnace().IsShareEnable());
		Game.Start();
		PlayerPrefs.SetInt("TutorialStarted", 1);
		// A fresh start under the no-WeChat settings hides the button and shows the default coins
		// banner in its place.
		WithoutWeChat("wait 2", "click eMenuClick", "click eLikeFb");
		Assert.Contains("eLikeFb is hidden: no tap", Game.Log());
		Assert.True(Game.Find<pUIHudDialogReferences>().MenuRefs.defaultBannerCoins.activeSelf);
	}

	// the commands run on a device without WeChat: its settings beside the test binary say so meanwhile
	static void WithoutWeChat(params string[] commands)
	{
		// The file sits beside the test binary. Its shipped text is held in memory and written
		// back in finally, so a failing command still leaves the original settings for later
		// tests.
		string device = Path.Combine(AppContext.BaseDirectory, "Device.txt");
		string shipped = File.ReadAllText(device);
		File.WriteAllText(device, "WeChat=0");
		try
		{
			Game.Run(commands);
		}
		finally
		{
			File.WriteAllText(device, shipped);
		}
	}

	[Fact]
	public void D16_L5_RateUsPaysOnce_AchievementsListPotionPrizeAndReview()
	{
		Game.Start("wait 2");
		// The second launch collects a potion and prizeThree1 before opening the menu.
		Game.Restart("wait 2", "click eHudDialogOk", "trigger eObjectCollected potion", "trigger eObjectCollected prizeThree1", "click eMenuClick");
		// Dropping the log here lets the next check see only what the rate-us tap writes.
		Game.Log();
		Game.Run("click eRateUs");
		Assert.Contains("OpenURL: market://details?id=", Game.Log());
		// The first rate tap opens the store page and pays 25 coins (100 + 25 = 125); the button
		// then hides, so this second tap is refused.
		Game.Run("click eRateUs");
		Assert.Contains("eRateUs is hidden: no tap", Game.Log());
		string shown = Game.Show();
		Assert.Contains("Coins: 125", shown);
		Assert.Contains("label coinsCount: 25", shown);
		Assert.DoesNotContain("label bucksCount", shown);
		Game.Run("click eHallOfFamePick@HallOfFameAchievements");
		string log = Game.Log();
		// Opening achievements logs exactly these three entries, each at 100%, in this order. The
		// split count confirms there is no fourth.
		Assert.Contains("achievement InstantKarmaBanked: 100%\nachievement Prize: 100%\nachievement RateUs: 100%\n", log);
		Assert.Equal(3, log.Split("achievement ").Length - 1);
	}

	[Fact]
	public void L5_D16_ASecondStartKeepsTheSignInTheBoardAndTheAchievements()
	{
		Game.Start("wait 2");
		// The second launch signs in through the hall of fame, backs out of the view, scores 25
		// coins and banks a potion.
		Game.Restart("wait 2", "click eHudDialogOk", "click eHallOfFamePick@HallOfFameLeaderboards", "click eHudDialogOk", "back",
			"trigger eObjectCollected coin25", "trigger eObjectCollected potion", "wait 1.1");
		// The third launch must still show that achievement, the 25-coin row and no login prompt
		// on the friend tab.
		Game.Restart("wait 2", "click eHudDialogOk", "click eMenuClick", "click eHallOfFamePick@HallOfFameAchievements", "click Menu_btns_event@Leaderboard",
			"click eHudDlgLeaderBoard@FriendTab");
		Assert.Contains("achievement InstantKarmaBanked: 100%", Game.Log());
		string shown = Game.Show();
		Assert.Contains("label Name: Player10000001", shown);
		Assert.Contains("label CoinCount: 25", shown);
		Assert.False(eHudDlgLeaderBoard.refs.FriendLogin.activeSelf);
	}

	[Fact]
	public void D17_FacebookButtonsNeedTheInternet()
	{
		Game.Start("wait 2");
		Game.Restart("wait 2", "click eHudDialogOk", "click eMenuClick", "click eFBConnect");
		// The connect button shows the internet dialog, while the friends button only writes its
		// log line.
		Assert.True(cHudDialogs.refs.internetAvailableDlgGroup.activeSelf);
		Game.Run("click eFBFriendsClick");
		Assert.Contains("fb friends...", Game.Log());
	}

	[Fact]
	public void SDK1_OnlineConfigOverridesTheSwitches()
	{
		Game.Start("wait 2");
		Game.Restart("wait 2", "click eHudDialogOk");
		// Both switches are first set against the expected outcome, so onlineConfigureUpdated has
		// to be what turns KTPlay on, rating on and the time spot off.
		mmSDKDelegate.getInstance().IsKTPlayEnabled = false;
		mmAdsManager.getInstance().mainTimeSpotSwitchOn = true;
		Game.Run("click UmengDelegate onlineConfigureUpdated", "click eMenuClick", "click eMainMenu LeaderBoardBtnClicked");
		Assert.True(KTPlay.IsShowing());
		Assert.True(mmSDKDelegate.getInstance().IsRatingUsEnable);
		Assert.False(mmAdsManager.getInstance().mainTimeSpotSwitchOn);
	}

	[Fact]
	public void SDK2_FailedShareDropsTheRewardAndCountsNothing()
	{
		Game.Start();
		PlayerPrefs.SetInt("TutorialStarted", 1);
		Game.Run("wait 2", "click eMenuClick");
		// Under the no-WeChat settings, the share callback reports failure and pays nothing.
		WithoutWeChat("click eLikeFb", "click UmengDelegate shareSuccess x");
		Assert.Contains("wx share failed", Game.Log());
		Assert.Contains("Coins: 100", Game.Show());
		// With the shipped settings back, a tap counts one share and pays 25 coins.
		Game.Run("click eLikeFb");
		Assert.Equal(1, UmengDelegate.getInstnace().shareTimes);
		Assert.Contains("Coins: 125", Game.Show());
	}

	[Fact]
	public void SDK3_LeavingSchedulesTheCoinsFullPush()
	{
		Game.Start("wait 2");
		// With coins at 10, pausing schedules the coins-regen push, and resuming clears local
		// pushes.
		cMasterPrefs.Instance.Coins = 10;
		Game.Run("pause");
		Assert.Contains("Android LocalPushShowCoinsRegen", Game.Log());
		Game.Run("resume");
		Assert.Contains("Android LocalPushClear", Game.Log());
	}

	[Fact]
	public void M12_SDK7_CommunityReachesTheGameThroughItsCallbacks()
	{
		Game.Start();
		PlayerPrefs.SetInt("TutorialStarted", 1);
		// Opening the community and pressing back must log show, appear, dismiss and disappear in
		// exactly this order.
		Game.Run("wait 1", "click eMenuClick", "click Menu_btns_event@KTPlayCommunity", "back");
		Assert.Contains("KTPlay view shown\nKTPlay : event=OnAppear\nKTPlay view dismissed\nKTPlay : event=OnDisappear\n", Game.Log());
	}

	[Fact]
	public void SDK7_ExchangeCodeRewardsRaiseTheCurrencies()
	{
		Game.Start();
		PlayerPrefs.SetInt("TutorialStarted", 1);
		// Typing the code into the exchange view and backing out applies its reward. Coins reach
		// 150, which is 100 plus the 50 the demo reports for the same code; Dollars reach 5 + 3 =
		// 8.
		Game.Run("wait 1", "click eMenuClick", "click Menu_btns_event@Exchange", "type COINPARTY", "back");
		string shown = Game.Show();
		Assert.Contains("label coinText: 150", shown);
		Assert.Contains("label karmaPotionCount: 2", shown);
		Assert.Contains("GoldBars: 1", shown);
		Assert.Contains("Dollars: 8", shown);
		Assert.Contains("SpinTokens: 4", shown);
	}

	[Fact]
	public void KT1_KT16_DemoStartAndCallbacksWriteInfoLines()
	{
		// The deep link is delivered by calling onKTPlay with an event string. The demo prints the
		// link, the two error codes and the coin reward redeemed for the typed code.
		Game.Start("wait 2", "load KTPlayTest", "wait 0.1", "click KTPlayTest onKTPlay event=OnDeepLink&linkScheme=kt://x",
			"gui KTPlay", "gui ShowRedemptionView", "type COINPARTY");
		string text = Game.Show();
		Assert.Contains("AccountManager KTPlayParams.OnKTPlayError::::   code:103", text);
		Assert.Contains("FriendShip KTPlayParams.OnKTPlayError::::   code:102", text);
		Assert.Contains("DeepLink = kt://x", text);
		Assert.Contains("DispatchRewoards  = coins, TypeId = com.raldetro.tang.guo.coin, Value = 50", text);
	}

	[Fact]
	public void KT2_KT3_KT4_KT6_KT7_KTPlayMenu()
	{
		Game.Start("wait 2", "load KTPlayTest", "wait 0.1", "gui KTPlay", "gui Show");
		Assert.True(KTPlay.IsShowing());
		// Four seconds after Dismiss, the view reports it is gone.
		Game.Run("gui Dismiss", "wait 4");
		Assert.False(KTPlay.IsShowing());
		Game.Run("gui ShowLoginView", "gui currentUser", "gui ShareVideoToKT", "gui Return", "gui DataAPI");
		Assert.Contains("video_share.mp4", Game.Log());
		string text = Game.Show();
		Assert.Contains("status = DidDisappear", text);
		Assert.Contains("KTPlayAccountEventLoginViewLogin:::   currentUser:10000001", text);
		Assert.Contains("[------Unity------]currentUser:10000001", text);
		Assert.True(KTPlay.IsShowing());
		// A view is still showing after the login and data menus, so it is dismissed before
		// ShowRedemptionView opens one again.
		KTPlay.Dismiss();
		Game.Run("gui Return", "gui KTPlay", "gui ShowRedemptionView");
		Assert.True(KTPlay.IsShowing());
	}

	[Fact]
	public void KT5_KT8_KT9_KT10_KT11_DataApiMenu()
	{
		// Logging in as ann and then bob makes bob the current user 10000002, and ann appears as
		// 10000001 in the friend list. A score of 900 on lb1 tagged pts gives a global board of
		// one entry at rank 1, while the last board is empty.
		Game.Start("wait 2", "load KTPlayTest", "wait 0.1", "gui DataAPI", "gui [AccountManager]Login With Game User", "type ann", "gui Commit LoginWithGameUser",
			"type bob", "gui Commit LoginWithGameUser", "gui Return", "gui [AccountManager]Set Nick Name", "type Bobby", "gui Commit SetNickName",
			"gui Return", "gui [Leaderboard]ReportScore", "type 900|lb1|pts", "gui Commit ReportScore",
			"gui Return", "gui [Leaderboard]GlobalLeaderboard", "type lb1|0|10", "gui Commit GameLeaderboard",
			"gui Return", "gui [Leaderboard]lastGlobalLeaderboard", "type lb1|0|10", "gui Commit LastGameLeaderboard",
			"gui Return", "gui [FriendShip]Add Friend", "type 10000001", "gui Commit AddFriend",
			"gui Return", "gui [FriendShip]FriendList", "gui Commit FriendList",
			"gui Return", "gui SetNotificationEnabled", "type 1", "gui Commit SetNotificationEnabled");
		Assert.Contains("KTPlay notifications True", Game.Log());
		string text = Game.Show();
		Assert.Contains("KTPlayAccountEventLoginWhithGameUser:::   currentUser:10000002", text);
		Assert.Contains("KTPlayAccountEventSetNickName:::   currentUser:10000002  headerUrl:   nickname:Bobby", text);
		Assert.Contains("LeaderboardID:lb1   Score:900   ScoreTag:pts", text);
		Assert.Contains("GlobalLeaderboard::::  total:1   nextCursor myRank:1 myScore:900", text);
		Assert.Contains("Globaleaderboard:::   currentUser:10000002  headerUrl:   nickname:Bobby", text);
		Assert.Contains("LastGlobalLeaderboard::::  total:0", text);
		Assert.Contains("friendRequestCount::::1", text);
		Assert.Contains("FriendList:::   currentUser:10000001  headerUrl:   nickname:ann", text);
	}

	[Fact]
	public void SDK8_KT12_KT13_KT14_SpecificalInterstitialAndChatMenus()
	{
		// The showing check is pressed once with a view up and once after 4 seconds, so the text
		// holds both True and False. The interstitial notice started with the typed text runs to
		// its finish, and group chat g7 is logged.
		Game.Start("wait 2", "load KTPlayTest", "wait 0.1", "gui Specifical", "gui KTIsEnable", "gui IsLoggedIn", "gui IsKTPlayViewShowing", "wait 4",
			"gui Return", "gui Interstital Notice", "type start", "gui Interstitial Notice", "gui Return", "gui Group Chat", "type g7", "gui GroupChat");
		Assert.Contains("KTPlay group chat g7", Game.Log());
		string text = Game.Show();
		Assert.Contains("isLogin:False\n[------Unity------]KTIsEnable:True\n", text);
		Assert.Contains("KT_IsKTPlayViewShowing:True", text);
		Assert.Contains("KT_IsKTPlayViewShowing:False", text);
		Assert.Contains("InterstitialState = OnInterstitialNotificationDidFinish", text);
		Assert.True(KTPlay.IsShowing());
	}

	[Fact]
	public void KT15_TaggingMenuReportsTrueOrFalse()
	{
		// Each commit prints TRUE or FALSE. The two inputs that hold -1, stage pass and user
		// profile, come back FALSE.
		Game.Start("wait 2", "load KTPlayTest", "wait 0.1", "gui KTTagging", "gui OnChargeRequest", "type o1|CNY|6|p1|1|wx", "gui Commit ChargeRequest",
			"gui Return", "gui OnStagePass", "type -1|30", "gui Commit StagePass", "gui Return", "gui OnNumericalEvent", "type k|5", "gui Commit Event",
			"gui Return", "gui SetUserProfile", "type bob|-1|1", "gui Commit SetUserProfile");
		string text = Game.Show();
		Assert.Contains("onMenuChargeRequest is TRUE", text);
		Assert.Contains("onMenuStagePass is FALSE", text);
		Assert.Contains("OnNumericalEvent is TRUE", text);
		Assert.Contains("onMenuSetUserProfile is FALSE", text);
	}
}
