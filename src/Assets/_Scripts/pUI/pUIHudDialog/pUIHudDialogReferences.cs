/*
 * Gathers inspector-assigned references for the HUD's dialogs: zombie, level-up, share,
 * need-coins, welcome-back, sale offers, update, instant karma, exit, potion, leaderboard,
 * Facebook retrieve, event reward and menu, among others. Most dialogs appear as a group object
 * plus the labels and buttons inside it. The class has no methods, so every show, fill or hide
 * step works through these fields, and a field left unassigned in the inspector is null.
 */
using UnityEngine;

public class pUIHudDialogReferences : MonoBehaviour {
	public GameObject recipeCoin;
	public UILabel chipName;
	//--------------------------------------------------------------------------
	// Zombie eat dialog
	public GameObject dlgZombieGroup;
	//--------------------------------------------------------------------------
	// Level up dialog
	public GameObject dlgLevelUpGroup;

	public GameObject dlgWXShareGroup;
	public UITexture dlgWxSharePostCardTexture;
	
	public UILabel lblLevel;
	public UILabel offlineRegen;
	public UILabel regenMax;
	/// <summary>
	/// The two level-up reward slots have the same members, potion, coin and token objects plus a
	/// chip sprite. Changes to one slot's set usually need the same change in the other.
	/// </summary>
	public GameObject reward1Potion;
	public GameObject reward1Coin;
	public GameObject reward1Token;
	public UISprite reward1Chip;
	public GameObject reward2Potion;
	public GameObject reward2Coin;
	public GameObject reward2Token;
	public UISprite reward2Chip;
	//--------------------------------------------------------------------------
	// 'Need coins' dialog

	public GameObject dlgNeedCoinsGroup;
	//--------------------------------------------------------------------------
	// Welcome dialog
	public GameObject welcomeDialogGroup;
	
	public UILabel earnedCoins;
	public UILabel level;
	public UILabel currentCoins;
	public UILabel xpToNextLevel;
	public UILabel regenLimit;
	public UILabel bucksWelcomeBack;
	public UILabel goldbarsWelcomeBack;
	/// <summary>
	/// The welcome-back dialog uses separate objects for a spin reward and for no spin reward, with
	/// spinCountLbl for the count.
	/// </summary>
	public GameObject spin_reward;
	public GameObject spin_no_reward;
	public UILabel spinCountLbl;
	public GameObject eventAward;
	//--------------------------------------------------------------------------
	//--------------------------------------------------------------------------
	// General dialog blocker
	public GameObject dialogBlocker;
	//--------------------------------------------------------------------------
	// Offers dialogs
	public GameObject specialSaleOffer;
	public GameObject bumperSaleOffer;
	public GameObject EventSaleOffer;

	public GameObject updateDialogGroup;
	//--------------------------------------------------------------------------
	// Instant karma dialog
	public GameObject instantKarmaDialogGroup;
	//--------------------------------------------------------------------------
	// Tornado locked btn
	public GameObject tornadoLockBtn;
	public GameObject tornadoUnLockBtn;
	//--------------------------------------------------------------------------
	// Instant karma labels and buttons
	public UILabel instantKarmaCount;
	public UILabel freeInstantKarmaCount;
	public GameObject instantKarmaFreeTries;
	public GameObject instantKarmaCannonBtn;
	public GameObject instantKarmaShieldBtn;
	public GameObject instantCoinQuakeBtn;
	public GameObject instantTornadoBtn;
	public GameObject instantKarmaDozerBtn;
	public GameObject instantKarmaBuyBtn;
	public GameObject instantKarmaDlgCount;
	public GameObject instantKarmaDlgBlocker;
	//--------------------------------------------------------------------------
	// Instant karma power locked dialog
	public GameObject instantKarmaPowerLockedDialogGroup;
	//--------------------------------------------------------------------------
	// Exit game dialog
	public GameObject exitGameDlgGroup;
	//--------------------------------------------------------------------------
	// Potion needed dialog
	public GameObject needPotionDlgGroup;

	//--------------------------------------------------------------------------
	// LeaderboardFail dialog
	public GameObject leaderboardCallFail;
	//--------------------------------------------------------------------------
	// Have Internet dialog
	public GameObject internetAvailableDlgGroup;
	//--------------------------------------------------------------------------
	// FreeShop dialog
	public GameObject freeShopDlgBlocker;
	//--------------------------------------------------------------------------
	// HallOfFame login dialog
	public GameObject hallOfFameLoginDlgGroup;
	//--------------------------------------------------------------------------
	// Need karma potion dialog
	public GameObject needKarmaPotionDlgBlocker;
	//--------------------------------------------------------------------------
	// Menu dialog
	
	public GameObject menuDlgGroup;
	/// <summary>
	/// Unlike the plain GameObject groups around it, MenuRefs is a typed pMenuRefs component, so
	/// its fields can be reached without GetComponent.
	/// </summary>
	public pMenuRefs MenuRefs;
	//--------------------------------------------------------------------------
	//Facebook retrive dialog
	public GameObject fbRetriveDlgGroup;
	/// <summary>
	/// The Facebook retrieve flow has a dialog group and a loading group, an error title and text,
	/// an OK button, a loading animation and a retrieve button.
	/// </summary>
	public UILabel fbRetriveLevel;
	public GameObject fbLoadinglgGroup;
	public UILabel fbError;
	public UILabel fbErrorTitle;
	public GameObject fbDlgOKBtn;
	public GameObject fbDlgLoadingAnim;
	public GameObject retrieveBtn;
	
	//please do not add code related to friendhiring here
	
	//science event reward dlg
	public GameObject scienceEventRewardDialog;
	public GameObject concertEventRewardDialog;
	//special offer dlg group
	public GameObject specialOfferDlgGroup;
	public GameObject changeUpcomingPrizeDlg;
	public UISprite eventOfferCharacter;
	
	//Leaderboard
	public GameObject LeaderBoardDlgGroup;
	/// <summary>
	/// The global and friend leaderboards each have their own rank list and drag collider. Each tab
	/// background comes as a pair, Btn_GlobalBg with Btn_GlobalBg1 and Btn_FriendBg with
	/// Btn_FriendBg1.
	/// </summary>
	public GameObject LeaderBoardGlobalRankList;
	public GameObject LeaderBoardFriendRankList;
	public GameObject FriendLogin;
	public GameObject LeaderBoardRank;
	public UILabel LeaderBoardTitle;
	public BoxCollider LeaderBoardGlobalDragCollider;
	public BoxCollider LeaderBoardFriendDragCollider;
	public GameObject Btn_GlobalBg;
	public GameObject Btn_GlobalBg1;
	public GameObject Btn_FriendBg;
	public GameObject Btn_FriendBg1;
}
