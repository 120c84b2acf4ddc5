// The player's scene list: what Unity's scenes and prefabs would hold, reduced to names, tags and game scripts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Turns the text tables below into Unity objects for the player's host. Build reads a scene's
/// entries in order, creating each GameObject under its parent and tagging, positioning and
/// scripting it. It then resolves the deferred @ links, fills every still-empty public reference
/// field with a blank from Blank, and only then hides the '-' objects. Blank reuses a built object
/// or a placed component, or makes an asset, a composed prefab, or a child carrying its field's
/// scripts. The shared placed, built and links collections describe the last Build; Named,
/// Tappable, Has, Path and Script serve the player's commands.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Player.Start loads this scene before its first frame, so these are the first entries that
	/// Build turns into objects.
	/// </summary>
	public const string first = "Loading";

	// scene name -> "-Parent/ObjectName#tag(x,y,z): Script, Script" per placed object (parent path, tag, local position and "-", hidden at start, optional);
	// Script(field=@Object) links a reference field to the scene object of that name
	static readonly Dictionary<string, string[]> scenes = new Dictionary<string, string[]>
	{
		{ "Loading", new string[] { "LoadingScene: eLoadingSceneHelper, LoadingAnimator", "AppstateHelper: AppstateHelper",
			"-AppstateHelper/crashDialogue: ", "AppstateHelper/crashDialogue/crashLabel: ", "AppstateHelper/crashDialogue/SubmitCrash: eSubmitCrash",
			"AppstateHelper/crashDialogue/CancelCrash: eCancelCrash",
			"-AppstateHelper/freeShopDlgBlocker: ", "-AppstateHelper/FreeShopAdsNotAvailableDlgGrp: ", "-AppstateHelper/shopDlgBlocker: ",
			"AppstateHelper/FreeShopAdsNotAvailableDlgGrp/FreeShopDlgClose: eFreeShopDlgClose(freeShopDlg=@FreeShopAdsNotAvailableDlgGrp; FreeShopBlocker=@freeShopDlgBlocker)",
			"UITutorialPanel: pTutorial, eDontDestroyOnLoad", "-UITutorialPanel/background: eTutorial", "AudioReferences: pAudioReferences, eDontDestroyOnLoad",
			"uiLabNotification: pLabNotifications, eDontDestroyOnLoad", "-uiLabNotification/offer_slide: ",
			"-uiLabNotification/offer_slide/coinsOffer: ", "uiLabNotification/offer_slide/coinsOffer/coinsCount: ", "-uiLabNotification/offer_slide/bucksOffer: ",
			"uiLabNotification/offer_slide/bucksOffer/bucksCount: ", "-uiLabNotification/offer_slide/SpinTokenOffer: ",
			"uiLabNotification/offer_slide/SpinTokenOffer/tokenCount: ", "mmAdsManager: eDontDestroyOnLoad, mmAdsManager",
			"YouMiAdsManager: eDontDestroyOnLoad, YouMiAdsManager", "UmengDelegate: eDontDestroyOnLoad, UmengDelegate", "YouMiTimer: YouMiTimer",
			"KTPlayDelegate: eDontDestroyOnLoad, KTPlayDelegate", "UnityAdsDelegate: eDontDestroyOnLoad, UnityAdsDelegate",
			"DomobManager: eDontDestroyOnLoad, DomobManager", "PurchaseMode: eDontDestroyOnLoad", "PurchaseMode/PaymentPanel: ",
			"PurchaseMode/PaymentPanel/PayCancel: eSwitchPurchaseMode(type=NONE; refs=@PaymentPanel)",
			"PurchaseMode/PaymentPanel/PaySms: eSwitchPurchaseMode(type=SMS_purchase; refs=@PaymentPanel)",
			"PurchaseMode/PaymentPanel/PayWeb: eSwitchPurchaseMode(type=WEB_purchase; refs=@PaymentPanel)",
			"EconomyUpdate: eDontDestroyOnLoad, eEconomyUpdate" } },
		{ "Main", new string[] { "MainSceneHelper: eMainSceneHelper", "InactiveReferences: pInactiveReferences", "TableTap: eTableTap",
			"CollectZone: eObjectCollected",
			"PortalCollectZone: ePortalCoinCollected", "AwwZone: ePrizeAww", "PigmyCannons: PigmeUmbrella",
			"BlastOutReferences: pBlastOutReferences", "FireworksReferences: pFireworksReferences",
			"Pinwheel: eRotate(speed=1)", "Lollipops: eRotateLolliPops(speed=30)", "TableLight: DisableLight",
			"UIMainHudReferences: pUIMainHudReferences",
			"UIMainHudReferences/devBtnSpawner: eSpawnerClick", "UIMainHudReferences/devBtnSpawner/TempPrizeSpawn: eTempPrizeSpawn",
			"UIMainHudReferences/devBtnEditor: eEditorClick", "UIMainHudReferences/VideoAppBtn: eVideoAppClick",
			"UIMainHudReferences/FreeCoinsBanner: eMoreCoinsRedirect(offerWallOpen=true; sendEvent=true)",
			"UIMainHudReferences/HallOfFameLeaderboards: eHallOfFamePick(clickType=Leaderboards)",
			"UIMainHudReferences/HallOfFameAchievements: eHallOfFamePick(clickType=Achievements)",
			"UIHudDialogReferences: pUIHudDialogReferences(level=@welcomeLevel; xpToNextLevel=@welcomeXp; offlineRegen=@levelUpOfflineRegen)",
			"UICommonReferences: pUICommonReferences",
			"karmaBlink: eKarmaBlink", "karmaBtn: eKarmaClicked", "LabBtn: eLabClick", "SlotMachine: eSlotMachineClick", "Spin: eSpinClick",
			"UIMainHudReferences/MenuBtn: eMenuClick", "UIMainHudReferences/OptionsBtn: eOptionsClick", "UIMainHudReferences/ShopBtn: eShopClick",
			"UIMainHudReferences/PrizesBtn: ePrizeCabinetClick", "UIMainHudReferences/GetMoreCoins: eGetMoreCoins",
			"UIMainHudReferences/karmaPotionBtn: eHudInstantKarmaClick, eZeroPotionClick", "UIMainHudReferences/ZombieWarning: eZombieWarningClicked",
			"UIMainHudReferences/RewardsBtn: eRewardsClick", "UIMainHudReferences/ChangePrizeBtn: eChangePrize",
			"DisableSlotMachine: eDisableSlotMachine",
			"BumperSaleBtn: eBumperSaleOffer", "SpecialSaleBtn: eSpecialSaleOffer", "SpecialOfferBtn: eSpecialOfferClick",
			"EventSaleBtn: eBuySpecialSaleOffer", "EventTimer: eEventTimer",
			// the HUD dialogs, hidden until the code shows them, each with its buttons and labels
			"-menuDlgGroup: eMainMenu", "menuDlgGroup/MenuClose: eMenuCloseClick", "menuDlgGroup/ProfileBtn: eProfileClick",
			"menuDlgGroup/SpinSlots: eSpinSlotsClick", "menuDlgGroup/MenuRefs: pMenuRefs", "menuDlgGroup/MenuRefs/fbConnectbtn: eFBConnect",
			"menuDlgGroup/MenuRefs/retrieveBtn: eRetriveFBState", "menuDlgGroup/MenuRefs/fbFriends: eFBFriendsClick", "menuDlgGroup/MenuRefs/Leaderboard: Menu_btns_event",
			"menuDlgGroup/MenuRefs/KTPlayCommunity: Menu_btns_event(itemType=Community)", "menuDlgGroup/MoreGames: Menu_btns_event(itemType=viewMoreGames)",
			"menuDlgGroup/Exchange: Menu_btns_event(itemType=Exchange)", "menuDlgGroup/Upgrades: Menu_btns_event(itemType=Upgrades)",
			"menuDlgGroup/MailBox: Menu_btns_event(itemType=MailBox)", "menuDlgGroup/MenuPage: ",
			"menuDlgGroup/MenuPage/More: eMenuMoreBtnClick(tween=@MenuPage)", "menuDlgGroup/MenuPage/Back: eMenuMoreBtnClick(tweenType=back; tween=@MenuPage)",
			"menuDlgGroup/MenuRefs/upgradesReadyBanner: eLabClick(isBanner=true)", "menuDlgGroup/MenuRefs/likeOnFbBanner: eLikeFb",
			"-menuDlgGroup/MenuRefs/rateUsBanner: eRateUs", "-menuDlgGroup/MenuRefs/userProfile: ", "menuDlgGroup/MenuRefs/userProfile/QuestBtn: eProfileQuestClick",
			"-welcomeDialogGroup: ", "welcomeDialogGroup/welcomeOk: eHudDialogOk", "welcomeDialogGroup/welcomeLevel: ", "welcomeDialogGroup/currentCoins: ",
			"welcomeDialogGroup/welcomeXp: ", "welcomeDialogGroup/regenLimit: ", "welcomeDialogGroup/bucksWelcomeBack: ",
			"welcomeDialogGroup/goldbarsWelcomeBack: ", "welcomeDialogGroup/spin_reward: ", "welcomeDialogGroup/spin_reward/spinCountLbl: ",
			"welcomeDialogGroup/spin_no_reward: ",
			"-dlgLevelUpGroup: ", "dlgLevelUpGroup/levelUpOk: eHudDialogOk", "dlgLevelUpGroup/lblLevel: ", "dlgLevelUpGroup/levelUpOfflineRegen: ",
			"dlgLevelUpGroup/regenMax: ",
			"-dlgZombieGroup: ", "dlgZombieGroup/zombieClose: eHudDialogCancel",
			"-changeUpcomingPrizeDlg: ", "changeUpcomingPrizeDlg/changePrizeClose: eHudDialogCancel",
			"-specialOfferDlgGroup: ", "specialOfferDlgGroup/SpecialOfferClose: eSpecialOfferCloseClick(dialogGrpoup=@specialOfferDlgGroup)",
			"-bumperSaleOffer: ", "bumperSaleOffer/bumperSaleClose: eHudDialogCancel", "-specialSaleOffer: ", "specialSaleOffer/specialSaleClose: eHudDialogCancel",
			"-EventSaleOffer: ", "EventSaleOffer/BuyEventBundle: eHudBuyEventClick", "EventSaleOffer/eventSaleClose: eHudDialogCancel",
			"-dlgNeedCoinsGroup: ", "dlgNeedCoinsGroup/moreCoinShop: emoreCoinBtn_Click(Type=Shop)", "dlgNeedCoinsGroup/moreCoinSpin: emoreCoinBtn_Click(Type=Spin)",
			"dlgNeedCoinsGroup/moreCoinSlot: emoreCoinBtn_Click(Type=Slot)", "dlgNeedCoinsGroup/needCoinsChoices: eNeedCoinDialog", "dlgNeedCoinsGroup/needCoinsClose: eHudDialogCancel",
			"dlgNeedCoinsGroup/NeedCoinsShopBtn: eHudDialogShopClick",
			"-updateDialogGroup: ", "updateDialogGroup/updateOk: eHudDialogOk", "updateDialogGroup/updateCancel: eHudDialogCancel",
			"-exitGameDlgGroup: ", "exitGameDlgGroup/exitOk: eHudDialogOk", "exitGameDlgGroup/exitCancel: eHudDialogCancel",
			"-needPotionDlgGroup: ", "needPotionDlgGroup/needPotionOk: eHudDialogOk", "needPotionDlgGroup/needPotionCancel: eHudDialogCancel",
			"-hallOfFameLoginDlgGroup: ", "hallOfFameLoginDlgGroup/hallOfFameOk: eHudDialogOk", "hallOfFameLoginDlgGroup/hallOfFameCancel: eHudDialogCancel",
			"-fbRetriveDlgGroup: ", "fbRetriveDlgGroup/fbDlgOKBtn: eHudDialogOk",
			"-internetAvailableDlgGroup: ", "internetAvailableDlgGroup/internetClose: eHudDialogCancel",
			"-instantKarmaDialogGroup: ", "instantKarmaDialogGroup/instantKarmaCount: ", "instantKarmaDialogGroup/instantKarmaFreeTries: ",
			"instantKarmaDialogGroup/instantKarmaFreeTries/freeInstantKarmaCount: ",
			"instantKarmaDialogGroup/instantKarmaShieldBtn: eDlgInstantKarmaClick(karmaType=1)",
			"instantKarmaDialogGroup/instantCoinQuakeBtn: eDlgInstantKarmaClick(karmaType=2)",
			"instantKarmaDialogGroup/instantKarmaDozerBtn: eDlgInstantKarmaClick(karmaType=3)",
			"instantKarmaDialogGroup/instantKarmaCannonBtn: eDlgInstantKarmaClick(karmaType=4)",
			"instantKarmaDialogGroup/instantTornadoBtn: eDlgInstantKarmaClick(karmaType=5)",
			"instantKarmaDialogGroup/instantKarmaFreeTries/FreeGumBall: eInstantKarmaClick(karmaType=7)",
			"instantKarmaDialogGroup/instantKarmaFreeTries/FreeMegaDozer: eInstantKarmaClick(karmaType=8)",
			"instantKarmaDialogGroup/instantKarmaFreeTries/FreeCandyWalls: eInstantKarmaClick(karmaType=9)",
			"instantKarmaDialogGroup/instantKarmaFreeTries/FreeCocaWind: eInstantKarmaClick(karmaType=10)",
			"instantKarmaDialogGroup/instantKarmaBuyBtn: eHudDialogBuyPotionsClick",
			"instantKarmaDialogGroup/instantKarmaClose: eInstandKarmaCloseClick(dialogGrpoup=@instantKarmaDialogGroup)",
			"-instantKarmaPowerLockedDialogGroup: ", "instantKarmaPowerLockedDialogGroup/powerLockedOk: eHudDialogOk",
			"instantKarmaPowerLockedDialogGroup/powerLockedClose: eClosepowerUplockDialoge(obj=@instantKarmaPowerLockedDialogGroup)",
			"-dlgWXShareGroup: ", "dlgWXShareGroup/dlgWxSharePostCardTexture: ", "dlgWXShareGroup/WXShareClose: eHudWXShare(WXShare=@dlgWXShareGroup)",
			"dlgWXShareGroup/WXShareBtn: eHudWXShare(Type=WXShare; WXShare=@dlgWXShareGroup)", "dlgWXShareGroup/WXShareBtn/WXShareLabel: eSetWxShareLableCount",
			"-LeaderBoardDlgGroup: ", "LeaderBoardDlgGroup/LeaderBoardTitle: ", "LeaderBoardDlgGroup/LeaderBoardGlobalRankList: ",
			"LeaderBoardDlgGroup/LeaderBoardFriendRankList: ", "LeaderBoardDlgGroup/GlobalTab: eHudDlgLeaderBoard(type=Global)",
			"LeaderBoardDlgGroup/FriendTab: eHudDlgLeaderBoard(type=Friend)", "LeaderBoardDlgGroup/FriendLogin: ",
			"LeaderBoardDlgGroup/FriendLogin/LoginTab: eHudDlgLeaderBoard(type=Login)", "LeaderBoardDlgGroup/LeaderBoardClose: eLeaderBoardClose",
			// the event prize's dialogs: Science holds the multi-power boxes and the Easter eggs, Concert the wishes
			"-scienceEventRewardDialog: eEventDialog(eventType=Science)", "scienceEventRewardDialog/EventRefs: pMultiPowerRefs",
			"scienceEventRewardDialog/EventRefs/screen1: ", "scienceEventRewardDialog/EventRefs/screen2: ",
			"scienceEventRewardDialog/HalloweenRefs: pEasterRefs", "scienceEventRewardDialog/HalloweenRefs/OkBtn: eCloseEventDialogues",
			"scienceEventRewardDialog/HalloweenRefs/CloseBtnActive: eCloseEventDialogues",
			"scienceEventRewardDialog/HalloweenRefs/eggs0: eEggClicked(eggIndex=0)",
			"scienceEventRewardDialog/HalloweenRefs/eggs1: eEggClicked(eggIndex=1)", "scienceEventRewardDialog/HalloweenRefs/eggs2: eEggClicked(eggIndex=2)",
			"scienceEventRewardDialog/HalloweenRefs/eggs3: eEggClicked(eggIndex=3)",
			"scienceEventRewardDialog/HalloweenRefs/eggs4: eEggClicked(eggIndex=4)", "scienceEventRewardDialog/HalloweenRefs/eggs5: eEggClicked(eggIndex=5)",
			"scienceEventRewardDialog/EventRefs/screen2/multiPowerBtns0: ePowerUpBtnClick(PowerUpId=6)",
			"scienceEventRewardDialog/EventRefs/screen2/multiPowerBtns0/a: ", "scienceEventRewardDialog/EventRefs/screen2/multiPowerBtns0/b: ",
			"-scienceEventRewardDialog/EventRefs/screen2/multiPowerBtns0/multiPowerSelected0: ",
			"scienceEventRewardDialog/EventRefs/screen2/multiPowerBtns1: ePowerUpBtnClick(PowerUpId=7)",
			"scienceEventRewardDialog/EventRefs/screen2/multiPowerBtns1/a: ", "scienceEventRewardDialog/EventRefs/screen2/multiPowerBtns1/b: ",
			"-scienceEventRewardDialog/EventRefs/screen2/multiPowerBtns1/multiPowerSelected1: ",
			"scienceEventRewardDialog/EventRefs/screen2/multiPowerBtns2: ePowerUpBtnClick(PowerUpId=8)",
			"scienceEventRewardDialog/EventRefs/screen2/multiPowerBtns2/a: ", "scienceEventRewardDialog/EventRefs/screen2/multiPowerBtns2/b: ",
			"-scienceEventRewardDialog/EventRefs/screen2/multiPowerBtns2/multiPowerSelected2: ",
			"scienceEventRewardDialog/EventRefs/screen2/multiPowerBtns3: ePowerUpBtnClick(PowerUpId=9)",
			"scienceEventRewardDialog/EventRefs/screen2/multiPowerBtns3/a: ", "scienceEventRewardDialog/EventRefs/screen2/multiPowerBtns3/b: ",
			"-scienceEventRewardDialog/EventRefs/screen2/multiPowerBtns3/multiPowerSelected3: ",
			"scienceEventRewardDialog/EventRefs/screen2/multiPowerBtns4: ePowerUpBtnClick(PowerUpId=10)",
			"scienceEventRewardDialog/EventRefs/screen2/multiPowerBtns4/a: ", "scienceEventRewardDialog/EventRefs/screen2/multiPowerBtns4/b: ",
			"-scienceEventRewardDialog/EventRefs/screen2/multiPowerBtns4/multiPowerSelected4: ",
			"-concertEventRewardDialog: eEventDialog(eventType=Concert)", "concertEventRewardDialog/CloseConcert: eCloseEventDialogues",
			"concertEventRewardDialog/WishKarma: eGrantAWishBtnClicks(wishType=restoreKarma)",
			"concertEventRewardDialog/WishPrizeBar: eGrantAWishBtnClicks(wishType=fillPrizeBar)",
			"concertEventRewardDialog/WishCoins: eGrantAWishBtnClicks(wishType=refillCoins)", "hud: eHudPanels", "hud/lab: ", "hud/lab/LabBack: eLabBackClick",
			"hud/rewards: ", "hud/rewards/RewardsBack: eRewardsBackClick" } },
		{ "Shop", new string[] { "ShopSceneHelper: eShopSceneHelper", "ShopSceneHelper/UIShopReferences: pUIShopReferences",
			"ShopClose: eShopCloseClicked", "-ShopSceneHelper/UIShopReferences/dlgGroup: ",
			"ShopSceneHelper/UIShopReferences/dlgGroup/ShopDlgClose: eShopDlgClosed", "-ShopSceneHelper/UIShopReferences/offerWallUI: ",
			"offerWallUI/lblfreeShopCoins: ", "ShopSceneHelper/UIShopReferences/offerWallUI/OfferWallCoins: ",
			"-ShopSceneHelper/UIShopReferences/offerWallUI/OfferWallBucks: ",
			// the balances, hidden in the free shop
			"ShopSceneHelper/UIShopReferences/countsGroup: ", "countsGroup/lblCoins: ", "countsGroup/lblBucks: ", "countsGroup/lblTokens: ",
			"countsGroup/lblPotion: ", "countsGroup/lblGoldBars: ",
			// the free shop's offer groups (eOpenOfferWall shows one by the ads available; the scene starts with "TV + app")
			"OfferWallCoins/CoinsTvAndAppAds: ", "CoinsTvAndAppAds/VideoCoins: eWatchVideoClick(type=coins)", "CoinsTvAndAppAds/DownloadApp: eDownloadAppClick",
			"OfferWallBucks/BucksTvAndAppAds: ", "BucksTvAndAppAds/VideoBucks: eWatchVideoClick(type=bucks)",
			// the shop list, hidden in the free shop; its free-shop cell shows only when ads are available
			"ShopSceneHelper/UIShopReferences/scrollUI: ",
			"-scrollUI/iBundle: iBundlesSetData(iBundleItemLbl1=@iBundleItemLbl2; iBundleItemLbl2=@iBundleItemLbl3)", "iBundle/iBundleItemLbl2: ",
			"iBundle/iBundleItemLbl3: ", "iBundle/iBundleItemLblCoins: ", "iBundle/iBundleItemLblPrice: ", "ShopSceneHelper/UIShopReferences/scrollUI/android_scroll_items: ",
			"android_scroll_items/cellFreeShopAndroid: ", "cellFreeShopAndroid/cellFreeShopAndroid_coins: ", "cellFreeShopAndroid/cellFreeShopAndroid_bucks: ",
			"cellFreeShopAndroid_coins/CoinsWallBtn: eOpenOfferWall(type=coins)", "cellFreeShopAndroid_bucks/BucksWallBtn: eOpenOfferWall(type=bucks)",
			"scrollUI/TabCoins: eTopItemClicked(snapToTab=coins)", "scrollUI/TabBucks: eTopItemClicked(snapToTab=bucks)",
			"scrollUI/TabPowers: eTopItemClicked(snapToTab=powers)", "scrollUI/TabGold: eTopItemClicked(snapToTab=gold)",
			"scrollUI/TabGoldBar: eTopItemClicked(snapToTab=goldBar)",
			"android_scroll_items/coins1: eBuyShopItem(itemType=coins1)", "android_scroll_items/coins2: eBuyShopItem(itemType=coins2)",
			"android_scroll_items/coins3: eBuyShopItem(itemType=coins3)", "android_scroll_items/coins4: eBuyShopItem(itemType=coins4)",
			"android_scroll_items/bucks1: eBuyShopItem(itemType=bucks1)", "android_scroll_items/bucks2: eBuyShopItem(itemType=bucks2)",
			"android_scroll_items/bucks3: eBuyShopItem(itemType=bucks3)", "android_scroll_items/bucks4: eBuyShopItem(itemType=bucks4)",
			"android_scroll_items/tokens1: eBuyShopItem(itemType=tokens1)", "android_scroll_items/tokens2: eBuyShopItem(itemType=tokens2)",
			"android_scroll_items/tokens3: eBuyShopItem(itemType=tokens3)", "android_scroll_items/potions1: eBuyShopItem(itemType=potions1)",
			"android_scroll_items/potions2: eBuyShopItem(itemType=potions2)", "android_scroll_items/potions3: eBuyShopItem(itemType=potions3)",
			"android_scroll_items/GoldBars1: eBuyShopItem(itemType=GoldBars1)", "android_scroll_items/GoldBars2: eBuyShopItem(itemType=GoldBars2)",
			"android_scroll_items/GoldBars3: eBuyShopItem(itemType=GoldBars3)" } },
		{ "SlotMachine", new string[] { "SlotHelper: eSlotSceneHelper", "SlotMachineReferences: pSlotMachineReferences",
			"SlotMachineReferences/ballsObjects0(-12,130,0): ", "SlotMachineReferences/ballsObjects1(35,130,0): ",
			"SlotMachineReferences/ballsObjects2(-12,160,0): ", "SlotMachineReferences/ballsObjects3(-52,130,0): ",
			"PayTableDlg: ePayTableDlg", "-PayTableDlg/payTableDlg: ", "PayTableDlg/payTableDlg/PayTableOk: ePayTableDlgOk", "-PayTableDlg/touchBlocker: ",
			"StarsTrail: eStarsTrail", "reels0#Reel1: eRotateReel", "reels1#Reel2: eRotateReel", "reels2#Reel3: eRotateReel",
			"reels0/reelObjects0#Symbol1: ", "reels0/reelObjects1#Symbol2: ", "reels0/reelObjects2#Symbol3: ", "reels0/reelObjects3#Symbol4: ",
			"reels0/reelObjects4#Symbol5: ", "reels1/reelObjects0#Symbol1: ", "reels1/reelObjects1#Symbol2: ", "reels1/reelObjects2#Symbol3: ",
			"reels1/reelObjects3#Symbol4: ", "reels1/reelObjects4#Symbol5: ", "reels2/reelObjects0#Symbol1: ", "reels2/reelObjects1#Symbol2: ",
			"reels2/reelObjects2#Symbol3: ", "reels2/reelObjects3#Symbol4: ", "reels2/reelObjects4#Symbol5: ",
			"SpinBtn: eSpinSlotMachineClick(type=btn)", "Handle: eSpinSlotMachineClick(type=handle)",
			"SlotMachineReferences/betGoldBarsButton: eBet", "SlotMachineReferences/betBucksButton: eBetBucks",
			"SlotMachineReferences/payTableBtn: ePayTable", "ComingSoonBtn: eSpin", "BackBtn: eSlotCloseClicked",
			// the slot's dialogs, hidden until cSlot shows them with the touch blocker
			"-SlotMachineReferences/touchBlocker: ", "-SlotMachineReferences/moreGoldBarDlg: ",
			"moreGoldBarDlg/MoreGoldBarsClose: eMoreGoldBarsDialogClose", "moreGoldBarDlg/MoreGoldBarsOk: eMoreGoldBarDialogOKClick",
			"moreGoldBarDlg/GoldBarsShopBtn: eMoreGoldBarsOk(type=0)", "-SlotMachineReferences/moreBuckBarDlg: ",
			"moreBuckBarDlg/MoreBucksClose: eMoreBucksDialogClose", "moreBuckBarDlg/MoreBucksOk: eMorePartyBucksDialogOKClick",
			"moreBuckBarDlg/BucksShopBtn: eMoreGoldBarsOk(type=1)", "-SlotMachineReferences/diamondDlg: ", "diamondDlg/diamondCounLbl: ",
			"diamondDlg/diamondlbl: ", "diamondDlg/DiamondOk: eOkBtnClick" } },
		{ "GrandWheel", new string[] { "WheelHelper: eWheelSceneHelper", "UIGrandWheelReferences: pUIGrandWheelReferences, pWheelSettings",
			"StarsTrailWheel: eStarsTrailWheel", "UIGrandWheelReferences/btnSpin: eWheelButtons",
			"UIGrandWheelReferences/btnBuyTokens: eWheelButtons(buttonName=YellowTop)", "UIGrandWheelReferences/btnClose: eWheelButtons",
			// the prize and tokens dialog (cWheel shows its parts), and the diamond dialog
			"-UIGrandWheelReferences/dialogGroup: ", "dialogGroup/dlg_lbl_item_title: ", "dialogGroup/dlg_btn_ok: eDialogOkClick",
			"dialogGroup/dlg_tokens_ok: eMoreTokensOk(buttonName=ViaDialog)", "dialogGroup/dlg_btn_cancel: eDialogOkClick",
			"-UIGrandWheelReferences/diamondDialog: ", "diamondDialog/diamondCount: ", "diamondDialog/DiamondOk: eOkWheelBtnClick, eWheelDiamondDialog" } },
		// the lab's slot rows, with their buttons, are added by the constructor below
		{ "CoinLab", new string[] { "CoinLab: eCoinLabSceneLoaded", "CoinLab/UICoinLabReferences: pUICoinLabReferences",
			"tab_coins: eCoinUpgradesClicked", "tab_karma: eKarmaUpgradesClicked", "tab_special: eSpecialUpgradesClicked", "backBtn: eLabCloseClick",
			"-CoinLab/UICoinLabReferences/infoDialog: eInfoDlgTapped(DialogGroup=@infoDialog; dlgBg=@infoDlgBg; dlgText=@infoText)",
			"CoinLab/UICoinLabReferences/infoDialog/infoDlgBg: ", "CoinLab/UICoinLabReferences/infoDialog/infoText: ",
			"-dlgNeedDollarsRegular0: ", "dlgNeedDollarsRegular0/dlgNeedDollarsTweenables0: ", "dlgNeedDollarsRegular0/NeedBucksClose: eDialogClosed",
			"dlgNeedDollarsRegular0/NeedBucksShop: eShopRedirect", "-dlgNeedRecipeRegular0: ", "dlgNeedRecipeRegular0/dlgNeedRecipeTweenables0: ",
			"dlgNeedRecipeRegular0/NeedRecipeClose: eDialogClosed" } },
		{ "Options", new string[] { "OptionSceneHelper: eOptionSceneHelper", "OptionSceneHelper/UIOptionReferences: pUIOptionReferences",
			// cOptions shows one button of each pair; a button's eOptionButtons takes the message that its tap sends
			"btnSoundOn: eSoundOn, eOptionButtons", "btnSoundOff: eSoundOff, eOptionButtons", "btnMusicOn: eMusicOn, eOptionButtons",
			"btnMusicOff: eMusicOff, eOptionButtons", "btnNotificationsOn: eNotificationsOn, eOptionButtons",
			"btnNotifcationsOff: eNotificationsOff, eOptionButtons", "VibrationBtn: eVibration, eOptionButtons", "VibrationBtn/vibrationRedStrip: ",
			"LanguageBtn: eLanguageSelectClick, eOptionButtons", "StatsBtn: eStatsTapped", "HelpBtn: eHelpTapped", "TutorialBtn: eTutorialClick, eOptionButtons",
			"backBtn: eOptionsClose, eOptionButtons", "MiddlerWidgets: eMiddlerWidgets", "MiddlerWidgets/Btn_Whats_New: eOptionButtons",
			"MiddlerWidgets/Btn_Feedback: eFeedback, eOptionButtons", "MiddlerWidgets/Btn_Package: eOptionButtons",
			"-dialogBlocker: ", "-dialogGroup: ", "dialogGroup/level: ", "dialogGroup/currentCoins: ", "dialogGroup/xpToNextLevel: ", "dialogGroup/regenLimit: ",
			"dialogGroup/OfflineRegenLabel: ", "dialogGroup/OfflineRegenMin: ", "dialogGroup/SecLabelGrp: ", "dialogGroup/SecLabelGrp/OfflineRegenSec: ",
			"dialogGroup/StatsOk: eStatsDialogOk", "-whatsNewDialogGroup: ", "whatsNewDialogGroup/whatsNewDialogDetail: ",
			"whatsNewDialogGroup/WhatsNewClose: eOptionButtons", "-selectLanguageDialogueGroup: ",
			"selectLanguageDialogueGroup/LanguageEn: eSelectLanguage(id=en)", "selectLanguageDialogueGroup/LanguageZh: eSelectLanguage(id=zh)" } },
		{ "Quest", new string[] { "QuestHelper: eQuestSceneHelper", "QuestReferences: pQuestReferences", "QuestReferences/questUI: ",
			"QuestReferences/questUI/EagleObject: TweenPosition(duration=8; eventReceiver=@QuestReferences; callWhenFinished=SendEagleToTopLeft)",
			"-QuestReferences/questCardUI: ", "QuestReferences/questCardUI/QuestCardReferences: pQuestCardReferences",
			"QuestReferences/questCardUI/QuestCardBottomBarReferences: pQuestCardBottomBarReferences" } },
		{ "PrizeCabinet", new string[] { "PrizeCabinet: ePrizeCabinetSceneHelper", "PrizeCabinet/UIPrizeCabinetReferences: pUIPrizeCabinetReferences",
			"-sellDialog: ", "sellDialog/dlgPrizeName: ", "sellDialog/SellOk: ePrizeSellOkClick", "sellDialog/SellCancel: ePrizeSellCancelClick", "closeBtn: ePrizeCabinetCloseClick" } },
		{ "PlayerEditor", new string[] { "PlayerEditor: ePlayerEditorSceneHelper", "PlayerEditor/UIPlayerEditorReferences: pUIPlayerEditorReferences",
			"PlayerEditor/UIPlayerEditorReferences/potion: " } },
		// the dev spawner: what the next drop is (and a prize button a toy and colour, below), how it drops, the table's reset
		{ "Spawner", new string[] { "InactiveReferences: pInactiveReferences", "SpawnerSceneLoad: eSpawnerSceneLoad", "TestRigid: TestRigid",
			"SpawnPrize: SpawnPrize", "SpawnXP: SpawnXP", "SpawnJoker: SpawnJoker", "SpawnKarma: SpawnKarma", "SpawnDollar: SpawnDollar",
			"SpawnComet: SpawnComet", "SpawnKarmaPotion: SpawnKarmaPotion", "SpawnPenguin: SpawnPenguin", "SpawnPanda: SpawnPanda",
			"SpawnSpinToken: SpawnSpinToken", "SpawnClock: SpawnClock", "SpawnPortal: SpawnPortal", "SpawnChocolates: SpawnChocolates",
			"SpawnPuppy: SpawnPuppy", "SpawnMonkey: SpawnMonkey", "SpawnJester: SpawnJester", "SpawnBlitz: SpawnBlitz", "SpawnBonus: SpawnBonus",
			"SpawnBoomBox: SpawnBoomBox", "SpawnCandy: SpawnCandy", "SpawnCar: SpawnCar", "SpawnDROP: SpawnDROP", "SpawnEDGE: SpawnEDGE",
			"SpawnRAND: SpawnRAND", "SpawnMagnet: SpawnMagnet", "SpawnEventAward: SpawnEventAward", "ResetTable: ResetTable",
			"ResetCoins: eResetCoins" } },
		{ "KTPlayTest", new string[] { "KTPlayTest: KTPlayTest, KTInfoWindow" } },
	};

	// prefab object name (as the field that refers to it) -> "tag: Script, Script"
	static readonly Dictionary<string, string> prefabs = new Dictionary<string, string>
	{
		{ "Box", "Untagged: eMultiPowerBoxClick | lid" },
		{ "LeaderBoardRank", "Untagged: eLeaderBoardSetRank, MyDownloadTexture" },
		{ "wxSharePrize", "wxSharePrize: wxSharePrizeMethAwake" },
		{ "coinSmall", "smallCoin: pCoinState, eCoinLand" }, { "coin25", "coin25: pCoinState" }, { "coinTypeBurnt", "burntCoin: pCoinState" },
		{ "cometFall", "burntCoin: eCometLand" }, { "spinToken", "spinToken" }, { "coinTypeBonus", "bonusCoin" }, { "coinTypeXP", "xpCoin" },
		{ "coinTypeMagnet", "magnetCoin: | magnetInner: eMagnetInner" }, { "coinTypeKarma", "karmaCoin" }, { "coinTypeBlitz", "blitzCoin" },
		{ "coinTypeComet", "cometCoin" },
		{ "coinTypeSidePortal", "portalCoin" }, { "coinTypePrize", "prizeCoin" }, { "coinTypePremium", "premiumCoin" }, { "coinTypeJoker", "jokerCoin" },
		{ "potion", "potion: pOriginalPrizeState, !PrizeFloatAway" }, { "concertEventPrefab", "concertEventTag: pOriginalPrizeState, !PrizeFloatAway" },
		{ "scienceEventPrefab", "scienceEventTag: pOriginalPrizeState, !PrizeFloatAway" }, { "PrizeBox", "Untagged: eGiftBoxAnimation, !TweenScale(eventReceiver=@PrizeBox; callWhenFinished=TweenFinish) | box" },
		{ "pfx_prizeCollect", "Untagged" }, { "pfx_portal", "Untagged" }, { "pfx_groundImpact", "Untagged" }, { "portalCoinFirWork", "Untagged" },
	};

	// "Script.field" -> the game scripts that the scene puts on each object of that field (elements included)
	static readonly Dictionary<string, string> fieldScripts = new Dictionary<string, string>
	{
		{ "pUIPrizeCabinetReferences.slots", "pUIPrizeCabinetSlotReferences" }, { "pUIPrizeCabinetSlotReferences.btnSellYellow", "ePrizeSellClick" },
		{ "pUIPrizeCabinetSlotReferences.btnSellBlue", "ePrizeSellClick" }, { "pUIPrizeCabinetSlotReferences.btnSellRed", "ePrizeSellClick" },
		{ "pSlotMachineReferences.winTitle", "SlotMachineWInAnimation" }, { "pUIMainHudReferences.freeCupidBtn", "eSpawnEventReward" },
		{ "pUIMainHudReferences.plusOne", "ePlusOneUpdate" }, { "pUIMainHudReferences.plusOneMax", "ePlusOneUpdate" },
		{ "pUIMainHudReferences.upgradeInprogressAnim", "eUpgradeInProgressAnimation" },
		{ "pInactiveReferences.cam", "AnimateFOV" },
		{ "pInactiveReferences.fence", "FenceMoveUpDown(ySpeed=2; targetY=1; targetScaleX=0.5; scaleSpeed=1)" },
		{ "pInactiveReferences.shieldLeft", "ShieldPropRotate(rotSpeed=2; rotTarget=90)" },
		{ "pInactiveReferences.shieldRight", "ShieldPropRotate(rotSpeed=2; rotTarget=270)" },
		{ "pInactiveReferences.shieldLeftWall", "ShieldWallMove(xSpeed=1; targetX=1)" },
		{ "pInactiveReferences.shieldRightWall", "ShieldWallMove(xSpeed=-1; targetX=-1)" },
		{ "pInactiveReferences.tornado", " | pfx_tornado: eTornado" }, { "pInactiveReferences.zombieHelper", "ZombieHelper" },
		{ "pInactiveReferences.dozerGlow", "DozerGlow" }, { "pUIMainHudReferences.nextPrize2D", "ePrizeAnimate" }, { "pSlotMachineReferences.winningBoxes", "eAnimateBoxes" },
	};

	// "Script.field" -> how many blank elements a list or array gets (the default is below)
	static readonly Dictionary<string, int> counts = new Dictionary<string, int>
	{
		{ "pUICoinLabReferences.special_slot_set", 4 }, { "pUICoinLabReferences.dlgNeedDollarsRegular", 1 }, { "pUICoinLabReferences.dlgNeedDollarsTweenables", 1 },
		{ "pUICoinLabReferences.dlgNeedRecipeRegular", 1 }, { "pUICoinLabReferences.dlgNeedRecipeTweenables", 1 },
		{ "eRotateReel.reelObjects", 5 }, { "pSlotMachineReferences.ballsObjects", 4 }, { "pEasterRefs.eggs", 6 }, { "pEasterRefs.brokenEggs", 6 }, { "pEasterRefs.prizeSprites", 6 },
		{ "pEasterRefs.prizeAmount", 6 }, { "pEasterRefs.prizes", 6 }, { "pUIGrandWheelReferences.cloudSprites", 2 },
	};
	/// <summary>
	/// Used wherever the counts table has no key: a list or array field without an entry gets ten
	/// blanks, field0 .. field9, and a lab slot set without an entry gets ten rows.
	/// </summary>
	const int defaultCount = 10;

	/// <summary>
	/// Runs once, before any member of Scenes is first used, so the generated lab rows, toy prefabs
	/// and prize counts exist before any Build. It is the only code that writes to scenes, counts
	/// and prefabs; everything else only reads them.
	/// </summary>
	static Scenes()
	{
		// the lab's slot rows, one an upgrade of the tab; a row's buttons carry its index, as the inspector set it
		List<string> lab = new List<string>(scenes["CoinLab"]);
		// Each set name is also the pUICoinLabReferences field that Fill later fills, so the row
		// names built here must equal the blank names Fill asks for.
		string[] sets = { "coin_slot_set", "karma_slot_set", "special_slot_set" };
		for (int set = 0; set < sets.Length; set++)
		{
			int rows;
			// The row count comes from the same counts key that Count uses for that field, so the
			// rows built here and the array Fill makes have equal length: coin_slot_set has no key
			// and gets 10 rows, special_slot_set gets 4.
			if (!counts.TryGetValue("pUICoinLabReferences." + sets[set], out rows))
				rows = defaultCount;
			// i runs from 0 to rows - 1, the same indices Fill appends to the field name for the
			// array elements.
			for (int i = 0; i < rows; i++)
			{
				// For set 0 and i = 2 the row is CoinLab/UICoinLabReferences/coin_slot_set2,
				// exactly the path Blank tries for element 2 of coin_slot_set on the
				// pUICoinLabReferences held at CoinLab/UICoinLabReferences, so that element gets
				// this row instead of a fresh object.
				string row = "CoinLab/UICoinLabReferences/" + sets[set] + i, index = "pButtonIndex(index=" + i + ")";
				// Appended after the fixed entries, each row before its buttons, because Build
				// finds a parent in built by the path as written and needs it created earlier.
				// Every button's pButtonIndex and eInfoClick carry the row index i.
				lab.AddRange(new string[] { row + ": pSlotReferences", row + "/btnResearch: eResearchBtnClicked, " + index,
					row + "/btnSpeedUp: eSpeedUpBtnClicked, " + index, row + "/btnInstant: eInstantUpgradeClicked, " + index,
					row + "/btnInfo: eInfoClick(sloteId=" + i + ")", row + "/btnQuest: eCompleteQuestBtnClicked" });
			}
		}
		// The table's array is replaced as a whole, since an array cannot grow in place.
		scenes["CoinLab"] = lab.ToArray();
		// the toy prizes: prizeOne0 .. prizeTen2, one prefab a toy and colour
		string[] toys = { "One", "Two", "Three", "Four", "Five", "Six", "Seven", "Eight", "Nine", "Ten" };
		// Spawner entries are collected in a list and written back after the loop, in the same way
		// as the lab rows.
		List<string> spawner = new List<string>(scenes["Spawner"]);
		// id runs from 1 while toys is indexed from 0, so id 1 is One and id 10 is Ten.
		for (int id = 1; id <= toys.Length; id++)
		{
			// Gives each prize field of pInactiveReferences three blanks, for example prizeOne0 ..
			// prizeOne2, one per colour, instead of the default ten.
			counts["pInactiveReferences.prize" + toys[id - 1]] = 3;
			for (int color = 0; color < 3; color++)
			{
				// Prefab keyed by the very name Fill asks Blank for: id 1 and colour 0 give
				// prizeOne0, tagged prize, with pOriginalPrizeState(id=1; color=0) and a disabled
				// PrizeFloatAway. Blank checks prefabs before the holder, so each element becomes
				// this prefab. Ten toys and three colours make thirty.
				prefabs["prize" + toys[id - 1] + color] = "prize: pOriginalPrizeState(id=" + id + "; color=" + color + "), !PrizeFloatAway";
				// The matching spawner button, for example Prize1Color0 with
				// eSpawnPrize(prizeId=1; colorId=0); the thirty buttons land after the fixed
				// Spawner entries.
				spawner.Add("Prize" + id + "Color" + color + ": eSpawnPrize(prizeId=" + id + "; colorId=" + color + ")");
			}
		}
		scenes["Spawner"] = spawner.ToArray();
	}

	/// <summary>
	/// Member names that the player's show command reads from cMasterPrefs.Instance by reflection,
	/// printed in this order; a name with no such field or property prints with an empty value.
	/// </summary>
	public static readonly string[] currencies = { "Coins", "Dollars", "GoldBars", "SpinTokens", "Diamonds", "InstantKarmaCount", "Level", "XP" };

	/// <summary>
	/// Searched in this order by Script: the game's scripts (cTable's assembly), then UILabel's,
	/// then UnityEngine's. assemblies[0] also decides which fields Fill looks at and which types
	/// Blank treats as game scripts.
	/// </summary>
	static readonly Assembly[] assemblies = { typeof(cTable).Assembly, typeof(UILabel).Assembly, typeof(GameObject).Assembly };
	/// <summary>
	/// Components added by live scripts, in order of adding: a scene's own scripts and those that
	/// fieldScripts puts on blanks, but never a prefab's. Blank returns the first of a wanted
	/// game-script type from here.
	/// </summary>
	static List<Component> placed = new List<Component>();
	/// <summary>
	/// Scene objects keyed by the path as the entry wrote it and, for the first object of each
	/// name, also by that bare name; parent lookups, @ links and Blank's name matches all read from
	/// here.
	/// </summary>
	static Dictionary<string, GameObject> built = new Dictionary<string, GameObject>();
	static List<object[]> links = new List<object[]>();

	/// <summary>
	/// Assembly.GetType takes a full type name, so a script is found only when written with its
	/// namespace, if it has one; the first assembly that knows the name wins, and null means none
	/// does.
	/// </summary>
	public static Type Script(string name)
	{
		foreach (Assembly assembly in assemblies)
		{
			Type type = assembly.GetType(name);
			if (type != null)
				return type;
		}
		return null;
	}

	// NGUI and physics reach an active object whose colliders are on
	public static bool Tappable(GameObject go)
	{
		// A single disabled collider makes the object untappable, even if others are on; an object
		// with no colliders is tappable whenever it is active in the hierarchy.
		foreach (Collider collider in go.GetComponents<Collider>())
			if (!collider.enabled)
				return false;
		return go.activeInHierarchy;
	}

	public static bool Has(GameObject go, Type type)
	{
		// IsInstanceOfType also accepts subclasses, so a component derived from the wanted script
		// counts as having it.
		foreach (Component c in go.GetComponents<Component>())
			if (type.IsInstanceOfType(c))
				return true;
		return false;
	}

	/// <summary>
	/// Player.Start hands this to Host as its scene builder; given a scene name it builds that
	/// scene's entries and resets placed, built and links for it.
	/// </summary>
	public static void Build(string scene)
	{
		// placed is cleared even when the name is unknown, while built and links keep the previous
		// scene's contents in that case.
		placed.Clear();
		string[] objects;
		// An unknown scene only logs an error; no object is made.
		if (!scenes.TryGetValue(scene, out objects))
		{
			Debug.LogError("no scene " + scene);
			return;
		}
		// Components of this scene's own entries, filled only once every link is set.
		List<Component> added = new List<Component>();
		// Objects whose entry starts with '-', deactivated at the very end.
		List<GameObject> hidden = new List<GameObject>();
		built.Clear();
		links.Clear();
		// Entries are processed in table order, so a parent entry must come before its children.
		foreach (string entry in objects)
		{
			// parts[0] holds the placement and parts[1] the scripts; a bare entry such as
			// 'crashLabel: ' has a script list of only a space, which AddScripts skips.
			string[] parts = entry.Split(':');
			// For 'SlotMachineReferences/ballsObjects0(-12,130,0)' this gives {
			// 'SlotMachineReferences/ballsObjects0', '-12,130,0' }: the hidden mark and the
			// closing parenthesis are dropped, and the position, if any, is the second piece.
			string[] placedAt = parts[0].Trim().TrimStart('-').TrimEnd(')').Split('(');
			// A '#' splits off the tag: 'reels0#Reel1' makes an object reels0 tagged Reel1.
			string[] tagged = placedAt[0].Split('#');
			// The object is named after the last path segment:
			// 'AppstateHelper/crashDialogue/crashLabel' becomes crashLabel with parent key
			// 'AppstateHelper/crashDialogue'; with no slash the whole text is the name and the
			// object stays a root.
			int slash = tagged[0].LastIndexOf('/');
			GameObject go = new GameObject(tagged[0].Substring(slash + 1));
			if (tagged.Length > 1)
				go.tag = tagged[1];
			// The parent key is looked up as written, either a full path or a bare name:
			// 'offerWallUI/lblfreeShopCoins' finds offerWallUI through the bare name stored for
			// 'ShopSceneHelper/UIShopReferences/offerWallUI'. A parent not yet built throws
			// KeyNotFoundException.
			if (slash > 0)
				go.transform.parent = built[tagged[0].Substring(0, slash)].transform;
			if (placedAt.Length > 1)
			{
				string[] xyz = placedAt[1].Split(',');
				// The three numbers are the local position, parsed the same on any locale; an
				// entry without parentheses keeps the default position.
				go.transform.localPosition = new Vector3(Number(xyz[0]), Number(xyz[1]), Number(xyz[2]));
			}
			// Only the mark is noted here; the object stays active until the scene is fully built,
			// linked and filled.
			if (parts[0].Trim().StartsWith("-"))
				hidden.Add(go);
			// Two keys per object: always the path as written, which a later identical path
			// overwrites, and the bare name only if no earlier object took it. A relative entry
			// like 'offerWallUI/lblfreeShopCoins' is thus keyed by that text, not by its full
			// transform path.
			built[tagged[0]] = go;
			if (!built.ContainsKey(go.name))
				built[go.name] = go;
			// live is true, so these components also go into placed and can satisfy game-script
			// fields filled later.
			AddScripts(go, parts[1], added, true);
		}
		// Links run only after every entry exists, so a target may be listed later:
		// pUIHudDialogReferences' level=@welcomeLevel precedes the entry that creates
		// welcomeDialogGroup/welcomeLevel. Linked converts the target to the field's type, adding
		// the component if the object lacks it.
		foreach (object[] link in links)
			((FieldInfo)link[1]).SetValue(link[0], Linked(built[(string)link[2]], ((FieldInfo)link[1]).FieldType));
		// Filling follows linking because Fill leaves set fields alone, so @ targets survive and
		// only still-empty fields get blanks.
		foreach (Component c in added)
			Fill(c);
		// Nothing is deactivated before this point, so scripts on hidden objects were added,
		// linked and filled like any other.
		foreach (GameObject go in hidden)
			go.SetActive(false);
	}

	// A live object with that name (of a prefab, one whose collider is on), or a copy of the prefab of that name put at the position.
	public static GameObject Named(string name, Vector3 position)
	{
		// A live match must be active and named either the name or the name plus '(Clone)'; for a
		// prefab name it must also be tappable, so a copy whose collider is off is passed over,
		// while other names match whether tappable or not.
		foreach (GameObject go in Host.Objects())
			if (go.activeInHierarchy && (go.name == name || go.name == name + "(Clone)") && (Tappable(go) || !prefabs.ContainsKey(name)))
				return go;
		// With no live match, Blank without a holder returns a built scene object of that name, or
		// else a fresh object, tagged and composed when the name is a prefab; a copy of it is then
		// placed at the position. The player's trigger and collide commands pass the receiver's
		// position.
		GameObject prefab = Blank(name, typeof(GameObject), null) as GameObject;
		return (GameObject)UnityEngine.Object.Instantiate(prefab, position, Quaternion.identity);
	}

	static float Number(string text)
	{
		// Invariant culture, so '0.5' or '-12' parse the same whatever the system locale; text
		// that is no number throws.
		return float.Parse(text, System.Globalization.CultureInfo.InvariantCulture);
	}

	// "Scripts | child: Scripts | child: Scripts": the object's scripts, then its children in order; field=@ in a prefab links to the prefab itself
	static void Compose(GameObject go, string spec, bool live)
	{
		// pieces[0] is the object's own script list; every later piece is 'child: Scripts' or just
		// 'child'.
		string[] pieces = spec.Split('|');
		List<Component> added = new List<Component>();
		// Remembers where the list ended, so only the links these scripts add are touched,
		// whatever earlier entries the list still holds.
		int linked = links.Count;
		AddScripts(go, pieces[0], added, live);
		// Every field=@ among the top scripts points at this object itself, whatever name follows
		// the @: PrizeBox's TweenScale gets its eventReceiver set to the PrizeBox object,
		// converted by Linked to the field's type.
		for (int i = linked; i < links.Count; i++)
			((FieldInfo)links[i][1]).SetValue(links[i][0], Linked(go, ((FieldInfo)links[i][1]).FieldType));
		// The resolved links are removed so the list keeps only those still unresolved.
		links.RemoveRange(linked, links.Count - linked);
		for (int i = 1; i < pieces.Length; i++)
		{
			string[] child = pieces[i].Split(':');
			// Each child is a plain object under go, with no tag, position or hidden mark; ' |
			// pfx_tornado: eTornado' gives an empty top piece and one child carrying eTornado.
			GameObject part = new GameObject(child[0].Trim());
			part.transform.parent = go.transform;
			if (child.Length > 1)
				AddScripts(part, child[1], added, live);
		}
		// Filled only after all pieces are scripted; Fill may call Blank, which may Compose again,
		// so nested blanks are built depth first.
		foreach (Component c in added)
			Fill(c);
	}

	/// <summary>
	/// Scripts are separated by ',', which is why settings inside the parentheses use ';' instead,
	/// as in FenceMoveUpDown(ySpeed=2; targetY=1; targetScaleX=0.5; scaleSpeed=1).
	/// </summary>
	static void AddScripts(GameObject go, string scripts, List<Component> added, bool live)
	{
		foreach (string s in scripts.Split(','))
		{
			// Script(field=value; field=value): the values the inspector would have set; !Script: disabled
			string[] parts = s.Trim().TrimEnd(')').Split('(');
			// An empty name comes from a script list of only spaces and adds nothing.
			if (parts[0] == "")
				continue;
			Type type = Script(parts[0].TrimStart('!'));
			if (type == null)
			{
				// A type not found is logged and skipped; the other scripts of the same list are
				// still added.
				Debug.LogWarning("no script " + parts[0]);
				continue;
			}
			Component c = go.AddComponent(type);
			// The '!' mark disables the component right after adding it, which needs the script to
			// be a Behaviour.
			if (parts[0].StartsWith("!"))
				((Behaviour)c).enabled = false;
			if (parts.Length > 1)
				foreach (string pair in parts[1].Split(';'))
				{
					// GetField with only a name finds public fields only, so a setting can target
					// nothing else.
					string[] kv = pair.Split('=');
					FieldInfo field = type.GetField(kv[0].Trim());
					string text = kv[1].Trim();
					// '@Name' defers the setting until the object exists, for Build or Compose to
					// resolve. Other values are an enum member by name (type=SMS_purchase) or go
					// through Convert.ChangeType with invariant culture (speed=30 to the field's
					// numeric type, offerWallOpen=true to bool).
					if (text.StartsWith("@"))
						links.Add(new object[] { c, field, text.Substring(1) });
					else
						field.SetValue(c, field.FieldType.IsEnum ? Enum.Parse(field.FieldType, text) : Convert.ChangeType(text, field.FieldType, System.Globalization.CultureInfo.InvariantCulture));
				}
			// Every added component goes back to the caller for Fill; only live ones, from scene
			// entries or fieldScripts, join placed.
			added.Add(c);
			if (live)
				placed.Add(c);
		}
	}

	// Rule 1 of DESIGN.md: the public reference fields that the scene would have filled get blank objects named after the field.
	static void Fill(Component c)
	{
		// Only public instance fields are considered, as those the inspector would show.
		foreach (FieldInfo field in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			// Skips fields declared outside the game's assembly, such as ones inherited from
			// UnityEngine or UILabel's library, and fields marked NonSerialized.
			if (field.DeclaringType.Assembly != assemblies[0] || field.IsDefined(typeof(NonSerializedAttribute), false))
				continue;
			Type type = field.FieldType;
			// value is read once and tested per case; a single reference field counts as empty
			// when null or when Equals(null) holds, as for a UnityEngine.Object that reports
			// itself null.
			object value = field.GetValue(c);
			// A reference array is replaced only when null or empty; an array already holding
			// elements is kept unchanged.
			if (type.IsArray && Reference(type.GetElementType()))
			{
				if (value == null || ((Array)value).Length == 0)
				{
					// Elements are named field name plus index: pEasterRefs.eggs gets 6 from
					// counts, eggs0 .. eggs5, which Blank matches to the scene objects
					// scienceEventRewardDialog/HalloweenRefs/eggs0 and so on under the holder's
					// path.
					Array array = Array.CreateInstance(type.GetElementType(), Count(c, field));
					// For a game-script element type, Blank returns null when no such component
					// exists, leaving that element null.
					for (int i = 0; i < array.Length; i++)
						array.SetValue(Blank(field.Name + i, type.GetElementType(), c), i);
					field.SetValue(c, array);
				}
			}
			else if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>) && Reference(type.GetGenericArguments()[0]))
			{
				// A null list is created from the field's own type and stored first; an empty one
				// is then filled with Count blanks, while a non-empty one is left as it is.
				IList list = (IList)value;
				if (list == null)
					field.SetValue(c, list = (IList)Activator.CreateInstance(type));
				if (list.Count == 0)
					for (int i = 0; i < Count(c, field); i++)
						list.Add(Blank(field.Name + i, type.GetGenericArguments()[0], c));
			}
			else if (Reference(type) && (value == null || value.Equals(null)))
				field.SetValue(c, Blank(field.Name, type, c));
		}
	}

	/// <summary>
	/// Fill fills a GameObject, any Component, or another UnityEngine.Object with a public
	/// parameterless constructor, which Blank needs to create it as an asset.
	/// </summary>
	static bool Reference(Type type)
	{
		return type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type)
			|| (typeof(UnityEngine.Object).IsAssignableFrom(type) && type.GetConstructor(Type.EmptyTypes) != null);
	}

	static int Count(Component c, FieldInfo field)
	{
		int n;
		// Keyed by the component's runtime type name and the field: eRotateReel.reelObjects gives
		// 5, any unlisted field 10.
		return counts.TryGetValue(c.GetType().Name + "." + field.Name, out n) ? n : defaultCount;
	}

	static UnityEngine.Object Blank(string name, Type type, Component holder)
	{
		// A game script is looked up, never created: the holder's own components come first, then
		// placed in order of adding, so a script on the same object wins over one elsewhere; with
		// no match the result is null.
		if (type.Assembly == assemblies[0])
		{
			List<Component> candidates = new List<Component>(placed);
			if (holder != null)
				candidates.InsertRange(0, holder.gameObject.GetComponents<Component>());
			foreach (Component c in candidates)
				if (type.IsInstanceOfType(c))
					return c;
			return null;
		}
		// An asset the field refers to is created fresh every time and is never shared between
		// fields.
		if (!typeof(Component).IsAssignableFrom(type) && type != typeof(GameObject))
		{
			// an asset the scene refers to (a clip, a material): blank, named after the field
			UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance(type);
			asset.name = name;
			return asset;
		}
		// a scene object of that name (first a child of the holder) is what the field refers to
		GameObject go;
		// Full path first: for a holder at CoinLab/UICoinLabReferences and name coin_slot_set0
		// this finds the generated row; then the bare name anywhere in the scene. The path lookup
		// matches only entries written with their full path, since built keys are paths as
		// written.
		if ((holder != null && built.TryGetValue(Path(holder.transform) + "/" + name, out go)) || built.TryGetValue(name, out go))
			return Linked(go, type);
		go = new GameObject(name);
		string prefab;
		// Prefab names are checked before the holder, so a prefab blank stays a root and is not a
		// child of the holder.
		if (prefabs.TryGetValue(name, out prefab))
		{
			int colon = prefab.IndexOf(':');
			// The tag is the text before ':' or the whole text when there is none, as with
			// spinToken or Untagged.
			go.tag = (colon < 0 ? prefab : prefab.Substring(0, colon)).Trim();
			if (colon >= 0)
				Compose(go, prefab.Substring(colon + 1), false);
			Host.MakePrefab(go);
		}
		else if (holder != null)
		{
			// A blank that is no prefab but has a holder becomes the holder's child, so Path and
			// the player's Holder see it under that holder.
			go.transform.parent = holder.transform;
			string scripts;
			// Trailing digits are dropped so every element shares its field's entry: winningBoxes3
			// on pSlotMachineReferences looks up pSlotMachineReferences.winningBoxes and gets
			// eAnimateBoxes. These scripts are composed live, so they join placed.
			if (fieldScripts.TryGetValue(holder.GetType().Name + "." + name.TrimEnd("0123456789".ToCharArray()), out scripts))
				Compose(go, scripts, true);
		}
		// With neither prefab nor holder the object stays a bare root; in every case the caller
		// gets it as the field's type.
		return Linked(go, type);
	}

	public static string Path(Transform t)
	{
		// Walks up to the root: UICoinLabReferences under CoinLab gives
		// 'CoinLab/UICoinLabReferences'. The player's Holder matches its Script@Object suffix
		// against this path.
		return t.parent == null ? t.name : Path(t.parent) + "/" + t.name;
	}

	static UnityEngine.Object Linked(GameObject go, Type type)
	{
		// A GameObject field takes the object itself and a Transform field its transform; any
		// other component type reuses the component already there and adds one only when absent,
		// so linking the same object twice never adds a second component.
		if (type == typeof(GameObject))
			return go;
		if (type == typeof(Transform))
			return go.transform;
		return go.GetComponent(type) ?? go.AddComponent(type);
	}
}
