using UnityEngine;

/// <summary>
/// label refs for menu scene
/// </summary>
public class pMenuRefs : MonoBehaviour{
    //================================================
    // Basic Menu Refs
    //================================================
    //labels
    public UILabel level;
	/// <summary>
	/// A sprite, where its neighbours are labels.
	/// </summary>
	public UISprite levelFill;
    public UILabel coins;
    public UILabel bucks;
    public UILabel spinTokens;
    public UILabel diamonds;
    public UILabel goldbars;
    public UILabel potions;
    public UILabel maxRegen;
    public UILabel offlineRegen;
    public UILabel xpToNextLevel;
    public UILabel currentQuestName;
    public UILabel currentQuestLabel;
    public UILabel currentQuestprogress;
    public UILabel upgradeProgress;
    /// <summary>
    /// A UISlider, unlike the text-only upgradeProgress label above it.
    /// </summary>
    public UISlider upgradeProgressBar;
    //objects
    public GameObject userProfile;
    /// <summary>
    /// Strip objects for the shop tab. The full-size banners are further down.
    /// </summary>
    public GameObject shopBigSaleStrip;
    public GameObject shopSaleStrip;
    public GameObject spinStrip;
    public GameObject megaSpinStrip;
    //new: tables prize count and spintoken notifications
    public UILabel prizesCountLabel;//mid
    public GameObject spinTokenNotification;//botttom right
    public UILabel spinTokenLabel;
    public GameObject KTPlayCommunity;
    public GameObject Leaderboard;
    public GameObject questCellsNotification;//top right
    public UILabel questCellsLabel;

    public GameObject upgradeReadyNotification;//top left
    public UILabel upgradeReadyLabel;

	// fb tab refs 
	public GameObject fbTexture;
	public GameObject fbImg;
	public UILabel fbName;
	public GameObject fbConnectbtn;

    //================================================
    // Banner Dialog Refs
    //================================================
    public GameObject bannersBgStrips;

    // Save game found
    public GameObject saveGameFoundBanner;
    /// <summary>
    /// Paired with saveGameFoundBanner.
    /// </summary>
    public UILabel saveGameLevelLbl;

    // Video tutorial - tutorial
    public GameObject videoTutorialBanner;

    // Sale Banner - Weekends
    public GameObject saleBanner;
    /// <summary>
    /// The sale and big-sale banners are separate objects, matching shopSaleStrip and
    /// shopBigSaleStrip.
    /// </summary>
    public GameObject bigSaleBanner;

    // Unlock cells ready - Quests
    public GameObject unlockCellsReadyBanner;
    /// <summary>
    /// Both labels belong to unlockCellsReadyBanner.
    /// </summary>
    public UILabel cardNameLbl;
    public UILabel cellsDescLbl;

    // Upgrades Ready - Upgrades
    public GameObject upgradesReadyBanner;
    /// <summary>
    /// Image and name shown on upgradesReadyBanner.
    /// </summary>
    public UISprite upgradesReadyImg;
    public UILabel upgradesReadyName;

    // Rate us - multiple usage
    public GameObject rateUsBanner;

    // Like on FB - multiple usage
    public GameObject likeOnFbBanner;

    // lInk with FB - multiple usage
    public GameObject linkWithFbBanner;

    //================================================
    // Default Banner Refs
    //================================================
    public GameObject defaultBannerBucks;
    /// <summary>
    /// One default banner per currency: bucks, diamonds and coins.
    /// </summary>
    public GameObject defaultBannerDiamonds;
    public GameObject defaultBannerCoins;
}
