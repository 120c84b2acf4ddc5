/*
 * Holds inspector-assigned references for the main HUD: coin and regen text, the XP bar and level
 * text, five limiter images, karma fill stages, the prize dropper display, sale and freebie
 * buttons, the quest counter, the karma potion button, and several sets of tutorial arrows and
 * faders. It contains only fields, and any field left unassigned in the inspector stays null.
 */
using UnityEngine;
using System.Collections.Generic;

public class pUIMainHudReferences : MonoBehaviour {
	//--------------------------------------------------------------------------
	// Default deactivation list
	public List<GameObject> defaultDeactivationList;
	//--------------------------------------------------------------------------
	// Texts
	public UILabel coinText;
	public UILabel regenText;
	//--------------------------------------------------------------------------
	// Glow images
	public GameObject plateGlow;
	public GameObject counter_Glow;
	//--------------------------------------------------------------------------
	// Limiter and plus_one images
	public GameObject limiter1;
	public GameObject limiter2;
	public GameObject limiter3;
	public GameObject limiter4;
	public GameObject limiter5;
	public GameObject plusOne;
	public GameObject plusOneMax;
	//--------------------------------------------------------------------------
	// Progressbar and level text
	public UISprite xpFill;
	public UILabel levelText;
	//--------------------------------------------------------------------------
	// Bar fill
	public GameObject karmaFill0Obj;
	/// <summary>
	/// Karma fill is split into four stage objects, 0 to 3. Only stage 3 has its own background
	/// object.
	/// </summary>
	public GameObject karmaFill1Obj;
	public GameObject karmaFill2Obj;
	public GameObject karmaFill3Obj;
	public GameObject karmaFill3BG;
	public GameObject karmaBg;
	public GameObject karmaNeon;
	/// <summary>
	/// karmaBlink, bumberSaleOffer and specialSaleOffer are typed script references, so their
	/// members can be reached directly without GetComponent.
	/// </summary>
	public eKarmaBlink karmaBlink;
	public GameObject menuMegaspinSaleBanner;
	//--------------------------------------------------------------------------
	// Scrolling resources
	public UIPanel panel;
	//--------------------------------------------------------------------------
	// Dev tools
	public GameObject devBtnSpawner;
	public GameObject devBtnEditor;
	//--------------------------------------------------------------------------
	public GameObject tapHere;
	public GameObject ZombieWarning;
	public GameObject upgradeInprogressAnim;
	public UILabel score;
	public GameObject scoreCrown;
	//--------------------------------------------------------------------------
	// Karma potion
	public GameObject karmaPotionBtn;
	public UILabel karmaPotionCount;
	public GameObject karmaPotionBtnCount;
	public GameObject karmaPotionBtnCountParent;
	public GameObject karmaPotionBtnFreeTries;
	
	//--------------------------------------------------------------------------
	//--------------------------------------------------------------------------
	//Prize dropper spinner
	public GameObject nextPrizeAnchor;
	public GameObject nextPrize2D;
	public UISprite prizeDropperFill;
	public GameObject giftBox;
	public GameObject prizeBarGlow;
	public UISprite type_img;
	public GameObject disabled_state;
	public GameObject karmaBtn;
	public UILabel typeName;
	public GameObject superLabel;
	//--------------------------------------------------------------------------
	// Freebies
	public GameObject freeCupidBtn;
	//--------------------------------------------------------------------------
	// SalesOffers
	public GameObject specialOfferBtn;
	//--------------------------------------------------------------------------
	// Tutorial arrows
	public GameObject tutorialArrow;
	public GameObject tutorialArrowMenu;
	public GameObject tutorialArrowKarma;
	//--------------------------------------------------------------------------
	// Quest counter
	public GameObject questCounterParent;
	public UILabel questCounterLabel;
	public GameObject SpinTokenCounter;
	public eBumperSaleOffer bumberSaleOffer;
	public eSpecialSaleOffer specialSaleOffer;
	public UISprite specialOfferBtnSprite;
	public GameObject HammerSound;
	public GameObject questTutorialArrow;
	
	public GameObject KarmaUsageTutorialArrow;
	/// <summary>
	/// A second set of tutorial arrows, the newTutorial fields, sits beside the tutorialArrow
	/// fields above. Left, right and menu faders and the left and right HUD panels follow them.
	/// </summary>
	public GameObject newTutorialKarmaArrow;
	public GameObject newTutorialQuestArrow;
	public GameObject newTutorialMenuArrow;
	public GameObject newTutorialSpinArrow;
	public GameObject tutorialHudLeftFader;
	public GameObject tutorialHudRightFader;
	public GameObject tutorialMenuFader;
	public UIPanel hudLeftPanel;
	public UIPanel hudRightPanel;

	public GameObject tutorialTapAgain;
	
	//bg for HUD menu
	public UISprite menuBtnBg;
	/// <summary>
	/// questBtn is held as a Transform rather than a GameObject, which gives direct access to its
	/// position and hierarchy.
	/// </summary>
	public Transform questBtn;
	
}
