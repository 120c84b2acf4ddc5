/*
 * Holds Inspector-assigned references to the shop screen: currency labels, banners, dialog and
 * error texts, bundle item widgets, tabs, cells, scroll groups and bounds. Other scripts can reach
 * them through this one component without searching the scene. It has no behaviour of its own, and
 * each field stays null until it is assigned.
 */
using UnityEngine;

public class pUIShopReferences : MonoBehaviour 
{
	public UILabel lblBucks;
	public UILabel lblCoins;
	public UILabel lblTokens;
	public UILabel lblPotion;
	public UILabel lblGoldBars;

	public UILabel lblfreeShopCoins;
	
	public GameObject banner20;
	public GameObject banner;
	
	public GameObject dlgGroup;
	
	public GameObject txtError;
	public GameObject txtInternet;
	public GameObject txtSettings;
	public GameObject scrollUI;
	public GameObject offerWallUI;
	
	public UICamera dragComp;
	
	public GameObject iBundle;
	public UILabel iBundleItemLblCoins;
	public UISprite iBundleItemImg2;
	public UILabel iBundleItemLbl2;
	public UISprite iBundleItemImg3;
	public UILabel iBundleItemLbl3;
	public UILabel iBundleItemLblPrice;
	
	public GameObject eBundle;
	public UILabel eBundleItemLblCoins;
	public UILabel eBundleItemLblBucks;
	public UILabel eBundleItemLblPotions;
	public UILabel eBundleItemLblTokens;
	public UILabel eBundleItemLblPrice;
	
	/// <summary>
	/// Free-shop cells come in Android and iOS sets, each with a coins and a bucks variant. The
	/// Android and iOS scroll item groups below are also kept separate.
	/// </summary>
	public GameObject cellFreeShopAndroid;
    public GameObject cellFreeShopAndroid_coins;
    public GameObject cellFreeShopAndroid_bucks;
	
	public GameObject cellFreeShopIos;
    public GameObject cellFreeShopIos_coins;
    public GameObject cellFreeShopIos_bucks;

	public GameObject android_scroll_items;
	public GameObject ios_scroll_items;

	
	/// <summary>
	/// One tab reference array per currency. The GameObject cell arrays further down cover the same
	/// five currencies.
	/// </summary>
	public pShopTabRef[] coinsTabs;
	public pShopTabRef[] bucksTabs;
	public pShopTabRef[] TokensTabs;
    public pShopTabRef[] potionsTabs;
	public pShopTabRef[] goldBarsTabs;
	
	
	public GameObject countsGroup;
	
	public UISprite title;
	public UISprite glow_right;
	
	public UICamera camera;
	
	public GameObject oceanHeaderFooterParent;
	public GameObject jungleHeaderFooterParent;

	public GameObject backBtn;
	
	public GameObject[] tabTitles;
	public GameObject[] coinCells;
	public GameObject[] dollarCells;
	public GameObject[] spinTokenCells;
	public GameObject[] potionCells;
	public GameObject[] goldBarCells;

	public GameObject bottomRightBound;
	public GameObject topLeftBound;
	
	public GameObject eventBundleParent;
	public GameObject EventBgStrips;
	public GameObject scrollDetector;
	public GameObject freeShopDefaultBanner;
}
