/*
 * Runs the in-game shop screen. When the screen opens it binds the scene's shop references, then
 * fills in sale flags, bundle offers, scroll bounds and balance labels, and it can switch between
 * the regular scroll and a free-offer view. A purchase starts in a Buy method and goes through
 * Purchase, which stores the pending product key and price and passes the request either to an SMS
 * purchase mode or straight to the SDK. The SDK's completion, cancel and failure events,
 * subscribed in Initialize, come back to PurchaseSuccess, PurchaseCanceled and PurchaseFailed.
 * PurchaseSuccess maps the stored key to an amount and price through lookup tables, credits
 * currency, quest progress or a bundle, and refreshes labels. All state is static, so refs can
 * only be used between OnOpen and OnClose.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine;

/// <summary>
/// The values double as indexes into refs.tabTitles in SnapCameraToTab. The snap* names are aliases
/// with the same numbers as bucks, powers, gold and goldBar, so either name selects the same tab.
/// none (-1) means no snap is pending.
/// </summary>
public enum ShopCameraSnapTabs{
	none=-1,
	coins=0,
	bucks=1,
	powers=2,
	gold=3,
	goldBar=4, snapBucks=1, snapSpin=2, snapPotion=3, snapGoldBar=4
}


/// <summary>
/// Everything is static, so there is one set of shop references and one pending purchase at a time.
/// A second Purchase before the first reports back replaces currentPid and currentItemPrice, and
/// the first callback then acts on the second purchase.
/// </summary>
public static class cShop
{    
    private static Dictionary<string, int> ff;
	/// <summary>
	/// Product key of the purchase in flight. Purchase writes it, and every purchase callback reads
	/// it for analytics; PurchaseSuccess also uses it to choose the award.
	/// </summary>
	private static string currentPid = "";
	
	public static int currentItemCount = 0;
	/// <summary>
	/// Price stored alongside currentPid. PurchaseSuccess reports it to analytics both as a float
	/// and truncated to int.
	/// </summary>
	public static float currentItemPrice = 0.0f;
	
	/// <summary>
	/// Component found under the opened shop kit. OnOpen sets it and OnClose clears it. Most
	/// methods here dereference it without a null check, so they need the shop to be open.
	/// </summary>
	public static pUIShopReferences refs = null;
	
	/// <summary>
	/// When true at OnOpen, the shop opens straight into the free-offer view and skips
	/// SetBundlesData. Initialize and OnClose reset it.
	/// </summary>
	public static bool isFreeShopRedirect = false;
	/// <summary>
	/// Whether the free-offer view is showing. ShowFreeShopUI and OnOpen set it; HideFreeShopUI and
	/// OnClose clear it.
	/// </summary>
	public static bool isFreeShopOpen = false;
	
	/// <summary>
	/// Thresholds for GetBundleType: row k is used on pass k, and the columns run potions, bucks,
	/// spin tokens, gold bars. Row 0 is the stricter pass, so a balance at or below 0 potions, 10
	/// bucks, 0 tokens or 30 gold bars is offered before the looser row 1 limits are checked.
	/// </summary>
	public static int[,] itemsCheckValueLst = new int[,]{{0,10,0,30},{5,100,5,200}};
    /// <summary>
    /// Bundle quantity for each item, in the same column order: 8 potions, 6 bucks, 3 tokens, 40
    /// gold bars. GetItemNamesFromUI and the default award in PurchaseCompletIBundle use the same
    /// numbers.
    /// </summary>
    public static int[] itemsValueLst = new int[] { 8, 6, 3, 40 };
	
	/// <summary>
	/// SetBundlesData sets this whenever a bundle banner is offered. AdjustScrollAndPrices reads it
	/// to size the scroll area.
	/// </summary>
	public static bool isBundleEnabled = false;
    /// <summary>
    /// Last result of GetBundleType, refreshed by SetBundlesData and BuyIBundle. A null value, or
    /// one without two items, means no item bundle is shown.
    /// </summary>
    public static mBundleItems[] bundleItems = null;

	
    public static string[] productIds = 
    {
        "0",
        "1",
        "2",
        "3",
		"com.lorrevex.candy.party.coin.mania.google.coins_d0_v4000",
        "com.lorrevex.candy.party.coin.mania.google.coins_d20_v4000",
        "6",
        "4",
        "5",
        "9",
        "7",
        "8",
        "16",
        "10",
        "11",
        "12",
        "13",
        "14",
        "15",
        "17",
        "18",
        "19"


    };
	/// <summary>
	/// Tab to scroll to on the next open. SnapCameraToTab consumes it and resets it to none, so
	/// each snap request applies once.
	/// </summary>
	private static ShopCameraSnapTabs shopCameraSnap=ShopCameraSnapTabs.none;
	
	/// <summary>
	/// Output of GetItemNamesFromUI, read right after that call in PurchaseCompletIBundle. The two
	/// calls must stay adjacent, because the next lookup overwrites the value.
	/// </summary>
	private static int quantityFromUI = 0;

    /// <summary>
    /// Must run once before any purchase. Each call adds another handler to the SDK events with +=,
    /// so a second call would make every purchase be credited and logged twice.
    /// </summary>
    public static void Initialize()
    {
        isFreeShopRedirect = false;
        mmSDKDelegate.getInstance().purchaseCancelListener += PurchaseCanceled;
        mmSDKDelegate.getInstance().purchaseCompleteListener += PurchaseSuccess;
        mmSDKDelegate.getInstance().purchaseFailedListener += PurchaseFailed;
    }

    /// <summary>
    /// Looks up refs first, because every later step reads it. The order of the remaining steps
    /// also matters: AdjustScrollAndPrices needs the isBundleEnabled value from SetBundlesData, and
    /// the drag position set further down overrides the one AdjustScrollAndPrices sets.
    /// </summary>
    public static void OnOpen(GameObject activeKit)
    {     

        refs = activeKit.transform.FindChild("UIShopReferences").GetComponent<pUIShopReferences>();

        UpdateTabTitlesTextures();

		RefreshLabels();
		
		Resources.UnloadUnusedAssets();
		
		cLoadingView.Hide();
		
		cAnalyticsInterface.BankOpen();
		
		
		// On a free-offer redirect, bundles are not recomputed, so isBundleEnabled keeps whatever
		// value it last had when AdjustScrollAndPrices reads it.
		if(isFreeShopRedirect)
		{
			ShowFreeShopUI();
            isFreeShopOpen = true;
		}
		else
		{
			SetBundlesData();
            isFreeShopOpen = false;
		}

		AdjustScrollAndPrices();        
		// Will set current snapped tab only if cShop is opened with SetCameraSnap true
		if (shopCameraSnap!=ShopCameraSnapTabs.none)
		{
			SnapCameraToTab();	
		}

        // The Android scroll list is shown and the iOS one hidden on every platform.
        refs.android_scroll_items.SetActive(true);
        refs.ios_scroll_items.SetActive(false);

		// The free-offer cell appears only when a rewarded video or an offer wall is available.
		// Otherwise both cells are hidden and the drag anchor moves to local y 170, replacing the
		// 301 or 225 chosen by AdjustScrollAndPrices.
		if (mmAdsManager.getInstance().IsVideoAvaliable() || mmAdsManager.getInstance().IsIntegralWallAvaliable())
        {
            refs.cellFreeShopAndroid.SetActive(true);
			refs.cellFreeShopIos.SetActive(true);
        }
        else
        {
            refs.cellFreeShopAndroid.SetActive(false);
			refs.cellFreeShopIos.SetActive(false);
            var comp = refs.dragComp.GetComponent<UIDraggableCamera>();
            refs.dragComp.transform.localPosition = new Vector3(refs.dragComp.transform.localPosition.x, 170,0);
        }

    }

    /// <summary>
    /// Acts only on weekends or during a valid event sale. It sets sale flags on tab cells but does
    /// not redraw prices. While PaidUserEventSent is false, the upper half of each array goes on
    /// sale (index Length/2 to the end); once it is true, the lower half does. Example: with 6 coin
    /// cells, indexes 3 to 5 are marked in the first case and 0 to 2 in the second.
    /// </summary>
    public static void SetSale()
    {
        if(cShop.IsWeekend || cEventsManager.IsEventSaleValid())
        { 
            if(!cMasterPrefs.Instance.PaidUserEventSent)
            {
                for(int i= refs.coinsTabs.Length /2; i < refs.coinsTabs.Length;i++)
                {
                    refs.coinsTabs[i].isSaleEnabled = true;
                    refs.coinsTabs[i].buyBtnValues.isSale = true;
                }
                for (int i = refs.bucksTabs.Length/2; i < refs.bucksTabs.Length; i++)
                {
                    refs.bucksTabs[i].isSaleEnabled = true;
                    refs.bucksTabs[i].buyBtnValues.isSale = true;
                }
                for (int i = refs.potionsTabs.Length /2; i < refs.potionsTabs.Length; i++)
                {
                    refs.potionsTabs[i].isSaleEnabled = true;
                    refs.potionsTabs[i].buyBtnValues.isSale = true;
                }
                for (int i = refs.TokensTabs.Length/2; i < refs.TokensTabs.Length; i++)
                {
                    refs.TokensTabs[i].isSaleEnabled = true;
                    refs.TokensTabs[i].buyBtnValues.isSale = true;
                }
                for (int i = refs.goldBarsTabs.Length /2; i < refs.goldBarsTabs.Length; i++)
                {
                    refs.goldBarsTabs[i].isSaleEnabled = true;
                    refs.goldBarsTabs[i].buyBtnValues.isSale = true;
                }
            }
            else // set sale to TbarSale1 cells only
            {  
                for (int i = 0; i < Mathf.CeilToInt(refs.coinsTabs.Length /2); i++)
                {
                    refs.coinsTabs[i].isSaleEnabled = true;
                    refs.coinsTabs[i].buyBtnValues.isSale = true;
                }
                // Loops written with <= also include index Length/2. For 6 bucks cells this marks
                // indexes 0 to 3.
                for (int i = 0; i <= Mathf.CeilToInt(refs.bucksTabs.Length/2); i++)
                {
                    refs.bucksTabs[i].isSaleEnabled = true;
                    refs.bucksTabs[i].buyBtnValues.isSale = true;
                }
                for (int i = 0; i < Mathf.CeilToInt(refs.potionsTabs.Length /2); i++)
                {
                    refs.potionsTabs[i].isSaleEnabled = true;
                    refs.potionsTabs[i].buyBtnValues.isSale = true;
                }
                for (int i = 0; i <= Mathf.CeilToInt(refs.TokensTabs.Length/2); i++)
                {
                    refs.TokensTabs[i].isSaleEnabled = true;
                    refs.TokensTabs[i].buyBtnValues.isSale = true;
                }
                for (int i = 0; i <= Mathf.CeilToInt(refs.goldBarsTabs.Length /2); i++)
                {
                    refs.goldBarsTabs[i].isSaleEnabled = true;
                    refs.goldBarsTabs[i].buyBtnValues.isSale = true;
                }
            }

        }
            

    }
	/// <summary>
	/// Only records the tab. The scroll itself happens in OnOpen, or when SnapCameraToTab is called
	/// while the shop is active.
	/// </summary>
	public static void SetCameraSnap(ShopCameraSnapTabs snap_)
	{
		shopCameraSnap=snap_;
	}
	public static void SnapCameraToTab()
	{
		// Returns without doing anything unless the shop screen is active and its references
		// exist, so it can be called before the shop is built.
		if(cUI.activeId!=cUI.UI.shop||refs==null||refs.tabTitles==null||refs.dragComp==null)
		{
			return;
		}

		// The enum value is used directly as an index into tabTitles, so none (-1) and values past
		// the end of the array are rejected here.
		int index=(int)shopCameraSnap;
		if(index<0||index>=refs.tabTitles.Length)
		{
			return;
		}

		Vector3 currentCamPos=refs.dragComp.gameObject.transform.position;
		// The target y is the tab title's world y lowered by 0.6 units; the drag object's x and z
		// are kept.
		float delta=-0.6f;
		float yPos=refs.tabTitles[index].transform.position.y+delta;
		
		Vector3 desiredCamPos=new Vector3(currentCamPos.x,yPos,currentCamPos.z);
		// spring version: slow value cannot be 0
		SpringPosition sp=SpringPosition.Begin(refs.dragComp.gameObject,desiredCamPos,2);
		// ignoreTimeScale lets the spring move even when Time.timeScale is 0. worldSpace makes it
		// treat desiredCamPos as a world position, which matches how the target was computed
		// above.
		sp.ignoreTimeScale=true;
		sp.worldSpace=true;
		
		// Clearing the request makes the snap one-shot, so reopening the shop does not jump to the
		// tab again.
		shopCameraSnap=ShopCameraSnapTabs.none;

	}

    private static void UpdateTabsUI()
    {
        for (int i = 0; i < refs.coinsTabs.Length; i++)
        {
            var coinPrice = refs.coinsTabs[i].price;

            NGUITools.SetActive(refs.coinsTabs[i].cutPrice, false);

            if (refs.coinsTabs[i].isSaleEnabled)
            {
                coinPrice = coinPrice - ((coinPrice / 100) * 20);
                NGUITools.SetActive(refs.coinsTabs[i].cutPrice, true);
            }
            NGUITools.SetActive(refs.coinsTabs[i].saleBanner, refs.coinsTabs[i].isSaleEnabled);

            refs.coinsTabs[i].priceLbl.text = "￥" + coinPrice.ToString("F2");

            var cnt = 25 * (int)(Mathf.Ceil(coinPrice));

            // The percentage extra is being calculated from price to put in label 
            var px = (float)(refs.coinsTabs[i].Qunatity - cnt) / (float)cnt * 100;

            refs.coinsTabs[i].percentageExtraLabel.text = ((int)px).ToString() + "% ";
        }

        for (int i = 0; i < refs.bucksTabs.Length; i++)
        {
            var bucksPrice = refs.bucksTabs[i].price;
            NGUITools.SetActive(refs.bucksTabs[i].cutPrice, false);
            if (refs.bucksTabs[i].isSaleEnabled)
            {
                bucksPrice = bucksPrice - ((bucksPrice / 100) * 20);
                NGUITools.SetActive(refs.bucksTabs[i].cutPrice, true);
            }
            NGUITools.SetActive(refs.bucksTabs[i].saleBanner, refs.bucksTabs[i].isSaleEnabled);
            refs.bucksTabs[i].priceLbl.text = "￥" + bucksPrice.ToString("F2");

            var cnt = (int)(2.5f * (int)(Mathf.Ceil(bucksPrice)));
            // The percentage extra is being calculated from price to put in label 
            var px = (float)(refs.bucksTabs[i].Qunatity - cnt) / (float)cnt * 100;

            refs.bucksTabs[i].percentageExtraLabel.text = ((int)px).ToString() + "% ";

        }

        for (int i = 0; i < refs.TokensTabs.Length; i++)
        {
            var tokensPrice = refs.TokensTabs[i].price;
            NGUITools.SetActive(refs.TokensTabs[i].cutPrice, false);
            if (refs.TokensTabs[i].isSaleEnabled)
            {
                tokensPrice = tokensPrice - ((tokensPrice / 100) * 20);
                NGUITools.SetActive(refs.TokensTabs[i].cutPrice, true);

            }
            NGUITools.SetActive(refs.TokensTabs[i].saleBanner, refs.TokensTabs[i].isSaleEnabled);
            refs.TokensTabs[i].priceLbl.text = "￥" + tokensPrice.ToString("F2");

            var cnt = (int)(1.25f * (int)(Mathf.Ceil(tokensPrice)));
            // The percentage extra is being calculated from price to put in label 
            var px = (float)(refs.TokensTabs[i].Qunatity - cnt) / (float)cnt * 100;

            refs.TokensTabs[i].percentageExtraLabel.text = ((int)px).ToString() + "% ";
        }

        for (int i = 0; i < refs.potionsTabs.Length; i++)
        {
            var potionsPrice = refs.potionsTabs[i].price;
            NGUITools.SetActive(refs.potionsTabs[i].cutPrice, false);
            if (refs.potionsTabs[i].isSaleEnabled)
            {
                potionsPrice = potionsPrice - ((potionsPrice / 100) * 20);
                NGUITools.SetActive(refs.potionsTabs[i].cutPrice, true);

            }
            NGUITools.SetActive(refs.potionsTabs[i].saleBanner, refs.potionsTabs[i].isSaleEnabled);
            refs.potionsTabs[i].priceLbl.text = "￥" + potionsPrice.ToString("F2");

            var cnt = (int)(2f * (int)(Mathf.Ceil(potionsPrice)));
            // The percentage extra is being calculated from price to put in label 
            var px = (float)(refs.potionsTabs[i].Qunatity - cnt) / (float)cnt * 100;

            refs.potionsTabs[i].percentageExtraLabel.text = ((int)px).ToString() + "% ";

        }

        for (int i = 0; i < refs.goldBarsTabs.Length; i++)
        {
            var goldbarsPrice = refs.goldBarsTabs[i].price;
            NGUITools.SetActive(refs.goldBarsTabs[i].cutPrice, false);
            if (refs.goldBarsTabs[i].isSaleEnabled)
            {
                goldbarsPrice = goldbarsPrice - ((goldbarsPrice / 100) * 20);
                NGUITools.SetActive(refs.goldBarsTabs[i].cutPrice, true);
            }
            NGUITools.SetActive(refs.goldBarsTabs[i].saleBanner, refs.goldBarsTabs[i].isSaleEnabled);

            refs.goldBarsTabs[i].priceLbl.text = "￥" + goldbarsPrice.ToString("F2");

            var cnt = (int)(20f * (int)(Mathf.Ceil(goldbarsPrice)));
            // The percentage extra is being calculated from price to put in label 
            var px = (float)(refs.goldBarsTabs[i].Qunatity - cnt) / (float)cnt * 100;

            refs.goldBarsTabs[i].percentageExtraLabel.text = ((int)px).ToString() + "% ";

        }
    }

    private static void UpdateTabTitlesTextures()
    {
        string ui_title_texture = string.Empty;
        string ui_back_button_texture = string.Empty;

        switch (cMasterPrefs.Instance.TableId)
        {
            case 0:
                return;
            case 1:
                ui_title_texture = "j_main_title_all_four_tabs_bg";
                ui_back_button_texture = "back_button_jungle";
                break;
        }

        foreach (var tabs in refs.tabTitles)
        {
        }
    }

    /// <summary>
    /// Chooses between two banners. On weekends or during an event sale it shows the fixed event
    /// bundle; otherwise it shows an item bundle built by GetBundleType from the player's lowest
    /// balances. The labels written here mirror what each purchase awards: 280 coins, 10 bucks, 8
    /// potions and 5 tokens for the event bundle, and 120 coins plus the two chosen items for the
    /// item bundle.
    /// </summary>
    public static void SetBundlesData()
    {
        if (IsWeekend || cEventsManager.IsEventSaleValid())
        {
            isBundleEnabled = true;

            refs.eBundleItemLblCoins.text = 280.ToString();
            refs.eBundleItemLblBucks.text = 10.ToString();
            refs.eBundleItemLblPotions.text = 8.ToString();
            refs.eBundleItemLblTokens.text = 5.ToString();
            // The ￥18.00 shown equals the Android price for key 18, but the text is hard-coded
            // rather than read from the price table.
            refs.eBundleItemLblPrice.text = "￥" + 18f.ToString("F2");

            NGUITools.SetActive(refs.eBundle, true);
        }
        else
        {
            bundleItems = GetBundleType();

            if (bundleItems != null && bundleItems.Length >= 2 && bundleItems[0] != null && bundleItems[1] != null)
            {
                isBundleEnabled = true;

                // The item bundle is shown only while the main scroll is active, which keeps it
                // hidden behind the free-offer view. HideFreeShopUI re-enables the scroll before
                // recomputing the bundle so that the banner appears.
                NGUITools.SetActive(refs.iBundle, refs.scrollUI.activeSelf);


                refs.iBundleItemLbl2.text = bundleItems[0].value.ToString();
                refs.iBundleItemLbl3.text = bundleItems[1].value.ToString();
                refs.iBundleItemLblCoins.text = 120.ToString();

                // ￥9.00 equals the Android price for key 17.
                refs.iBundleItemLblPrice.text = "￥" + 9f.ToString("F2");
                string itemImg = string.Empty;
                // Maps each item type to its banner sprite. GetItemNamesFromUI maps these names
                // back to types when the queued copy is missing. A type outside the four keeps the
                // previous iteration's sprite, or an empty name for the first item.
                for (int i = 0; i < 2; i++)
                {
                    if (bundleItems[i].itemType == mBundleItems.ItemType.bucks)
                    {
                        itemImg = "bottom_buck_icon";
                    }
                    else if (bundleItems[i].itemType == mBundleItems.ItemType.goldBars)
                    {
                        itemImg = "goldbar_bottom";
                    }
                    else if (bundleItems[i].itemType == mBundleItems.ItemType.potion)
                    {
                        itemImg = "potions_top_bg";
                    }
                    else if (bundleItems[i].itemType == mBundleItems.ItemType.spinToken)
                    {
                        itemImg = "bottom_token_icon";
                    }
                    if (i == 0)
                    {
                        refs.iBundleItemImg2.spriteName = itemImg;
                    }
                    else
                    {
                        refs.iBundleItemImg3.spriteName = itemImg;
                    }
                }
                // Resizes each sprite to the native size of its newly assigned image.
                refs.iBundleItemImg2.MakePixelPerfect();
                refs.iBundleItemImg3.MakePixelPerfect();
            }
            else
            {
                // With fewer than two qualifying items, both banners are hidden and
                // isBundleEnabled is cleared.
                isBundleEnabled = false;
                NGUITools.SetActive(refs.iBundle, false);
                NGUITools.SetActive(refs.eBundle, false);
            }
        }
    }
    	
    
    /// <summary>
    /// Entry point for every buy. It shows the waiting overlay, remembers the key and price for the
    /// callbacks, then routes through the SMS purchase mode when the SDK supports it, or straight
    /// to StartPurchase otherwise. Only one of the three callbacks removes the overlay, so each
    /// started purchase depends on the SDK reporting back.
    /// </summary>
    public static void Purchase(string m_pid, float m_price, string m_ProductName)
    {
        Debug.Log ( "m_pid = " + m_pid +  "m_price = " + m_price  + "m_ProductName = " + m_ProductName);
        cHudDialogs.EnableWaiter();
		
		currentPid=m_pid;
		currentItemPrice=m_price;

        // The SDK and the SMS mode both take the price as a string.
        string newPrice = m_price.ToString();
      
        if (mmSDKDelegate.getInstance().isSupportSMSPurchase())
        {
            eSwitchPurchaseMode.SetActive(true);
            eSwitchPurchaseMode.getInstance().Purchase(currentPid, newPrice, m_ProductName);
        }
        else
        {
            mmSDKDelegate.getInstance().StartPurchase(currentPid, newPrice, m_ProductName, "");
        }
    }

    public static void NetworkUnavailable()
    {
        cHudDialogs.ShowNetworkDialog();
    }

    /// <summary>
    /// Shows the payments-disabled dialog on Apple only; on other platforms it does nothing.
    /// </summary>
    public static void PurchasesDisabled()
    {
        if (gSimulation.platform == gSimulation.Platform.Apple)
            cHudDialogs.ShowEnableIOSPaymentsDialog();
    }

    /// <summary>
    /// Logs the cancel against currentPid, not the pid argument, and clears the waiting overlay.
    /// Nothing is credited.
    /// </summary>
    public static void PurchaseCanceled(string pid = "")
    {
        cAnalyticsInterface.BankIAPCancel(currentPid);
        cHudDialogs.DisableWaiter();
    }

    public static void PurchaseSuccess(string pid = "")
    {
        string tPid = pid;
        if (string.IsNullOrEmpty(tPid))
        {
            tPid = currentPid;
        }
        // The stored currentPid decides the award in every case, so the lookups and the switch
        // follow the last Purchase call regardless of the pid the SDK passed in.
        tPid = currentPid;
        // Both lookups use the Android tables. A key missing from them throws KeyNotFoundException
        // before anything is credited or the overlay is cleared.
        var amount = getAmountWithPid(tPid);
        var price = getPriceWithPid(tPid);
        Debug.Log("purchase pid is  " + tPid + " amount is: " + amount + "  price is :" + price);
        // Key ranges: 0-3 coins, 4-6 and 20 bucks, 7-9 tokens, 10-12 potions, 13-15 gold bars, 16
        // the quest key, 17-19 bundles. Any other key that is present in the tables credits
        // nothing but is still logged as a success.
        switch (tPid)
        {
            case "0":
            case "1":
            case "2":
            case "3":
			{
				// The cast truncates the price for the running IAP totals. Whole prices such as 6
				// pass through unchanged.
				AddCoins(amount, (int)price);
				break;
			}
			
            case "4":
            case "5":
            case "6":
            case "20":
			{
                AddBucks(amount, (int)price);
				break;
			}
            case "7":
            case "8":
            case "9":
			{
                AddTokens(amount, (int)price);
				break;
			}
            case "10":
            case "11":
            case "12":
			{
				AddPotions(amount, (int)price);
				break;
			}
            case "13":
            case "14":
            case "15":
			{
				AddGoldBars(amount, (int)price);
				break;
			}
            case "16":
			{
				cQuestCard.isCellPurchased = true;
				int currentCard = cMasterPrefs.Instance.CurrentQuestCard;
				
				// The key sets the coin score to CoinsRequiredForCellComplete and then reopens the
				// current quest card, so the card reflects that score.
				cMasterPrefs.Instance.CoinScore = cQuestCard.CoinsRequiredForCellComplete; 
				cQuest.OpenCard(currentCard);
				break;
			}
            case "17":
			{
                PurchaseCompletIBundle();
				break;
			}
			// Event Bundle
            case "18":
			{ 
                PurchaseCompletEBundle();
				break;
			}

            // B Bundle
            case "19":
			{
                PurchaseCompletBBundle();
				break;
			}

        }
        // Success analytics use the stored key and price, passing the price once as a float and
        // once truncated to int.
        cAnalyticsInterface.BankIAPSuccess(currentPid, currentItemPrice, (int)currentItemPrice);
        cHudDialogs.DisableWaiter();
    }

    public static void PurchaseFailed(string pid = "")
    {
        // Like a cancel, a failure only logs against currentPid and clears the overlay.
        cAnalyticsInterface.BankIAPFailed(currentPid);
        cHudDialogs.DisableWaiter();
		
    }

    /// <summary>
    /// Credits 120 coins and sets the hadBuyIBundle flag in PlayerPrefs. It then awards the two
    /// items from the first source available: the copy queued by BuyIBundle, else the sprites still
    /// shown in the shop banner, else a fixed set of all four items. The fallback awards everything
    /// at once and returns, so it can run at most once even though it sits inside the loop.
    /// </summary>
    private static void PurchaseCompletIBundle()
    {
        int coinAmount = 120;
		
		cData.AddCoins(120);
        PlayerPrefs.SetInt("hadBuyIBundle", 1);

        for (int i = 0; i < 2; i++)
        {
            //Item calculation is done when bundle is getting recalculate
            if (gSimulation.bundleItemsInBuyQueue != null && gSimulation.bundleItemsInBuyQueue[i] != null)
            {
                Debug.Log("Hello i am in purchase complete bundle 1");
                mBundleItems.ItemType type = gSimulation.bundleItemsInBuyQueue[i].itemType;
                int quantity = gSimulation.bundleItemsInBuyQueue[i].value;
                Debug.Log("Hello i am in purchase complete bundle 1 " + type.ToString() + " Quantity " + quantity);
                AwardUserBundleItem(type, quantity);
            }
            else if (cUI.activeId == cUI.UI.shop && refs != null && refs.iBundleItemImg2 != null)
            {
                Debug.Log("Hello i am in purchase complete bundle 2");
                // The sprite name determines the type through GetItemNamesFromUI, which also sets
                // the quantityFromUI value read on the next line.
                string itemImg = (i == 0) ? refs.iBundleItemImg2.spriteName : refs.iBundleItemImg3.spriteName;
                mBundleItems.ItemType type = GetItemNamesFromUI(itemImg);
                AwardUserBundleItem(type, quantityFromUI);
            }
            else
            {
                Debug.Log("Hello i am in purchase complete bundle 3");
                //Default Values need not precalculated
                cData.AddDollars(6);
                cData.AddGoldbars(40);
                cData.AddPotions(8);
                cData.AddSpinTokens(3);

                RefreshLabels();

                return;
            }
        }
        RefreshLabels();
        // Only rebuilds while the shop is active, picking a new offer from the updated balances.
        RecalculateBundle();
    }

    /// <summary>
    /// Reverses the sprite mapping used in SetBundlesData and stores the matching bundle quantity
    /// in quantityFromUI. Example: "goldbar_bottom" gives goldBars and 40. Unrecognised names fall
    /// back to spinToken with 3, so an award is always made.
    /// </summary>
    private static mBundleItems.ItemType GetItemNamesFromUI(string imgName)
    {
        mBundleItems.ItemType type = mBundleItems.ItemType.none;

        if (imgName == "bottom_buck_icon")
        {
            type = mBundleItems.ItemType.bucks;
            quantityFromUI = 6;
        }
        else if (imgName == "goldbar_bottom")
        {
            type = mBundleItems.ItemType.goldBars;
            quantityFromUI = 40;
        }
        else if (imgName == "potion_bottom" || imgName == "potions_top_bg")
        {
            quantityFromUI = 8;
            type = mBundleItems.ItemType.potion;
        }
        else if (imgName == "bottom_token_icon")
        {
            quantityFromUI = 3;
            type = mBundleItems.ItemType.spinToken;
        }
        else
        {
            quantityFromUI = 3;
            type = mBundleItems.ItemType.spinToken;
        }      

        return type;
    }

    /// <summary>
    /// Credits the quantity to the balance that matches the type. none, or any other value, credits
    /// nothing.
    /// </summary>
    private static void AwardUserBundleItem(mBundleItems.ItemType type, int quantity)
    {
        if (type == mBundleItems.ItemType.bucks)
        {
            cData.AddDollars(quantity);

        }
        else if (type == mBundleItems.ItemType.goldBars)
        {
            cData.AddGoldbars(quantity);
        }
        else if (type == mBundleItems.ItemType.potion)
        {
            cData.AddPotions(quantity);
        }
        else if (type == mBundleItems.ItemType.spinToken)
        {
            cData.AddSpinTokens(quantity);
        }
    }

    /// <summary>
    /// Awards the contents shown on the event bundle's labels and sets the hadBuyEBundle flag in
    /// PlayerPrefs. It then refreshes whichever screen is up: the shop labels, or on the main menu
    /// either the menu dialog plus the potion count, or the HUD potion and coin texts.
    /// </summary>
    private static void PurchaseCompletEBundle()
    {
        Debug.Log("Hello i am in E purchase complete E bundle");
        cData.AddCoins(280);
        cData.AddDollars(10);
        cData.AddPotions(8);
        cData.AddSpinTokens(5);

        PlayerPrefs.SetInt("hadBuyEBundle", 1);

        if (cUI.activeId == cUI.UI.shop)
        {
            RefreshLabels();
        }
        else if (cUI.activeId == cUI.UI.mainMenu)
        {
            if (gSimulation.isMenuOpened)
            {
                cMainMenu.ShowMenuDialog();
                cHud.UpdatePotionCount();
            }
            else
            {
                cHud.UpdatePotionCount();
                cHud.SetCoinText(cMasterPrefs.Instance.Coins.ToString());
            }
        }
    }

    /// <summary>
    /// Awards 300 gold bars, 600 coins, 50 bucks, 12 potions and 30 tokens, then refreshes the
    /// current screen the same way as the event bundle. Unlike the other bundles, it writes no
    /// PlayerPrefs flag.
    /// </summary>
    private static void PurchaseCompletBBundle()
    {
        Debug.Log("Hello i am in B purchase complete B bundle");
        cData.AddGoldbars(300);
        cData.AddCoins(600);
        cData.AddDollars(50);
        cData.AddPotions(12);
        cData.AddSpinTokens(30);



        if (cUI.activeId == cUI.UI.shop)
        {
            RefreshLabels();
        }
        else if (cUI.activeId == cUI.UI.mainMenu)
        {
            if (gSimulation.isMenuOpened)
            {
                cMainMenu.ShowMenuDialog();
                cHud.UpdatePotionCount();
            }
            else
            {
                cHud.UpdatePotionCount();
                cHud.SetCoinText(cMasterPrefs.Instance.Coins.ToString());
            }
        }

    }
    /// <summary>
    /// Rebuilds the bundle banner and scroll bounds only while the shop screen is active, because
    /// both steps use refs.
    /// </summary>
    private static void RecalculateBundle()
    {
        if (cUI.activeId == cUI.UI.shop)
        {
            SetBundlesData();
            AdjustScrollAndPrices();
        }
    }

    /// <summary>
    /// Resets the free-shop flags and the dialog id and drops refs. Until the next OnOpen, methods
    /// that use refs without a check, such as ShowFreeShopUI, SetFreeShopDefaultBanner and
    /// SetBundlesData, would throw NullReferenceException.
    /// </summary>
    public static void OnClose()
    {
        isFreeShopOpen = false;
        isFreeShopRedirect = false;
        cHudDialogs.currentDialogId = mHudDialogs.DialogId.none;
        refs = null;
    }

     /// <summary>
     /// Sizes the scroll area to match the bundle banner. With a bundle, the bottom-right bound
     /// sits at local y -228 and the drag anchor at 301; without one, they sit at -381 and 225.
     /// </summary>
     private static void AdjustScrollAndPrices()
     {
         if (isBundleEnabled)
         {
             refs.bottomRightBound.transform.localPosition = new Vector3(258f,-228,0);
             refs.dragComp.transform.localPosition = new Vector3(refs.dragComp.transform.localPosition.x, 301f, 0f);
         }
         else if(!isBundleEnabled)
         {
             refs.bottomRightBound.transform.localPosition = new Vector3(258f,-381,0);
             refs.dragComp.transform.localPosition = new Vector3(refs.dragComp.transform.localPosition.x, 225f, 0f);
         }
     }

    #region Free Shop methods

    /// <summary>
    /// Switches to the free-offer view. It disables dragging and the scroll list, hides the balance
    /// counters and the banner, recolours the camera background and the glow, swaps the title
    /// sprite, and hands over to cFreeShop.OnOpen.
    /// </summary>
    public static void ShowFreeShopUI()
    {
        isFreeShopOpen = true;
        refs.dragComp.enabled = false;
        refs.scrollDetector.SetActive(false);
        refs.countsGroup.SetActive(false);
        NGUITools.SetActive(refs.offerWallUI, true);
        NGUITools.SetActive(refs.banner20, false);
        NGUITools.SetActive(refs.scrollUI, false);
        refs.camera.GetComponent<Camera>().backgroundColor = new Color(0.035294117647059f, 0.149019607843137f, 0.180392156862745f);
        refs.glow_right.color = new Color(0.05882353f, 0.26666668f, 0.3019608f, 1);
        refs.title.spriteName = "Free_shop_title";
		cFreeShop.OnOpen();
    }

    /// <summary>
    /// Undoes ShowFreeShopUI. scrollUI is re-enabled before RecalculateBundle so that
    /// SetBundlesData sees it active and shows the item bundle; the counters are then placed at
    /// local y 368.7.
    /// </summary>
    public static void HideFreeShopUI()
    {
        isFreeShopOpen = false;
        refs.countsGroup.SetActive(true);
        NGUITools.SetActive(refs.offerWallUI, false);
        NGUITools.SetActive(refs.scrollUI, true);
        RecalculateBundle();
        refs.camera.GetComponent<Camera>().backgroundColor = new Color(0.0f, 0.24313725490196f, 0.22352941176471f);
        refs.dragComp.enabled = true;
        refs.scrollDetector.SetActive(true);
        refs.countsGroup.transform.localPosition = new Vector3(refs.countsGroup.transform.localPosition.x, 368.7f, 0);
        refs.glow_right.color = new Color(0.0f, 0.5294118f, 0.41960785f, 1);
        refs.title.spriteName = "title";
    }
    #endregion

    /// <summary>
    /// Copies the five balances from cMasterPrefs into the shop's labels. It does nothing unless
    /// the shop is active with refs loaded, so purchase callbacks can call it from any screen.
    /// </summary>
    public static void RefreshLabels()
    {

	
		if(cUI.activeId==cUI.UI.shop&&refs!=null&&refs.lblBucks!=null)
        {
			refs.lblBucks.text = cMasterPrefs.Instance.Dollars.ToString();
			refs.lblCoins.text = cMasterPrefs.Instance.Coins.ToString();
			refs.lblTokens.text = cMasterPrefs.Instance.SpinTokens.ToString();
			refs.lblPotion.text = cMasterPrefs.Instance.InstantKarmaCount.ToString();
			refs.lblGoldBars.text = cMasterPrefs.Instance.GoldBars.ToString();
            // The free-offer view's counter also shows the coin balance.
            refs.lblfreeShopCoins.text = cMasterPrefs.Instance.Coins.ToString();
        }
    }
	/// <summary>
	/// Dereferences refs, so it is only valid while the shop is open.
	/// </summary>
	public static void SetFreeShopDefaultBanner(bool enable)
	{
		NGUITools.SetActive(refs.freeShopDefaultBanner,enable);
	}
    #region Get Product with amounts

    /// <summary>
    /// Credits coins and adds the amount and the truncated price to the lifetime IAP totals. On the
    /// main menu, the HUD shows the value returned by cData.AddCoins, because RefreshLabels only
    /// updates the shop.
    /// </summary>
    public static void AddCoins(int amount, int price)
    {
        var coins = cData.AddCoins(amount);
        cMasterPrefs.Instance.IapCoinsCount += amount;
        cMasterPrefs.Instance.IapCoinsPrice += price;
        if (cUI.activeId == cUI.UI.mainMenu)
        {
            cHud.SetCoinText(coins.ToString());
        }
        RefreshLabels();
    }

    /// <summary>
    /// Bucks, tokens (AddTokens) and gold bars (AddGoldBars) use the same bookkeeping, and only the
    /// shop labels are refreshed.
    /// </summary>
    public static void AddBucks(int amount, int price)
    {
        cData.AddDollars(amount);
        cMasterPrefs.Instance.IapBucksCount += amount;
        cMasterPrefs.Instance.IapBucksPrice += price;
        RefreshLabels();
    }

    public static void AddTokens(int amount, int price)
    {
        cData.AddSpinTokens(amount);
        cMasterPrefs.Instance.IapTokenCount += amount;
        cMasterPrefs.Instance.IapTokenPrice += price;
        RefreshLabels();
    }

    /// <summary>
    /// Potions also update the main-menu HUD count and the potion dialog's buy button.
    /// </summary>
    public static void AddPotions(int amount, int price)
    {
        cData.AddPotions(amount);
        cMasterPrefs.Instance.IapPotionsCount += amount;
        cMasterPrefs.Instance.IapPotionsPrice += price;
        if (cUI.activeId == cUI.UI.mainMenu)
        {
            cHud.UpdatePotionCount();
            cHudDialogs.UpdateKarmaDlgBuyBtn();
        }

        if (cUI.activeId == cUI.UI.shop)
        {
            RefreshLabels();
        }
    }

    public static void AddGoldBars(int amount, int price)
    {
        cData.AddGoldbars(amount);
        cMasterPrefs.Instance.IapGoldbarsCount += amount;
        cMasterPrefs.Instance.IapGoldbarsPrice += price;
        RefreshLabels();
    }
	
	public static void Buy4000Coins(bool isSale)
	{
		cShop.Purchase("com.lorrevex.candy.party.coin.mania.google.coins_d0_v4000", getPriceWithPid("com.lorrevex.candy.party.coin.mania.google.coins_d0_v4000"), 
            getNameWithPid("com.lorrevex.candy.party.coin.mania.google.coins_d0_v4000"));
	}

    /// <summary>
    /// Each of these methods passes one fixed key to Purchase, with its price and display name
    /// taken from the Android tables. Example: Buy100Coins sends key "1" at price 6, and
    /// PurchaseSuccess then credits 100 coins.
    /// </summary>
    public static void Buy350Coins(bool isSale)
    {
        Purchase("3", getPriceWithPid("3"), getNameWithPid("3"));
    }

    public static void Buy225Coins(bool isSale)
    {
        Purchase("2", getPriceWithPid("2"), getNameWithPid("2"));
    }

    public static void Buy100Coins(bool isSale)
    {
        Purchase("1", getPriceWithPid("1"), getNameWithPid("1"));
    }
    public static void Buy15Coins()
    {
		Purchase("0", getPriceWithPid("0"), getNameWithPid("0"));
	}

    public static void Buy10Bucks(bool isSale)
    {
        Purchase("4", getPriceWithPid("4"), getNameWithPid("4"));
    }

    public static void Buy25Bucks(bool isSale)
    {
        Purchase("5", getPriceWithPid("5"), getNameWithPid("5"));
    }

    public static void Buy40Bucks(bool isSale)
    {
        Purchase("6", getPriceWithPid("6"), getNameWithPid("6"));
    }
	
	public static void Buy600Bucks(bool isSale)
    {
		Purchase("20", getPriceWithPid("20"), getNameWithPid("20"));
    }

    public static void Buy12Tokens(bool isSale)
    {
        Purchase("8", getPriceWithPid("8"), getNameWithPid("8"));
    }

    public static void Buy5Tokens(bool isSale)
    {
        Purchase("7", getPriceWithPid("7"), getNameWithPid("7"));
    }

    public static void Buy20Tokens(bool isSale)
    {
        Purchase("9", getPriceWithPid("9"), getNameWithPid("9"));
    }

    public static void BuyBronzeKey()
    {
        Purchase("16", getPriceWithPid("16"), getNameWithPid("16"));
    }

    public static void Buy50Potions(bool isSale)
    {
        Purchase("12", getPriceWithPid("12"), getNameWithPid("12"));
    }

    public static void Buy15Potions(bool isSale)
    {
        Purchase("11", getPriceWithPid("11"), getNameWithPid("11"));
    }

    /// <summary>
    /// Sets cUI.sender to the potion screen and logs a bank-open event before buying key 10, which
    /// is 2 potions at price 1.
    /// </summary>
    public static void Buy2Potions()
    {
		cUI.sender = cUI.UI.potion;
		cAnalyticsInterface.BankOpen();
		Purchase("10", getPriceWithPid("10"), getNameWithPid("10"));
    }

    public static void Buy400GoldeBars(bool isSale)
    {
        Purchase("15", getPriceWithPid("15"), getNameWithPid("15"));
    }

    public static void Buy250GoldeBars(bool isSale)
    {
        Purchase("14", getPriceWithPid("14"), getNameWithPid("14"));
    }

    public static void Buy100GoldeBars(bool isSale)
    {
        Purchase("13", getPriceWithPid("13"), getNameWithPid("13"));
    }

    /// <summary>
    /// Recomputes the offer. If two items qualify, it stores fresh copies in
    /// gSimulation.bundleItemsInBuyQueue before buying key 17, so the award matches the offer at
    /// purchase time even if bundleItems is recomputed before the callback arrives.
    /// </summary>
    public static void BuyIBundle()
    {
        bundleItems = GetBundleType();
        if (bundleItems != null && bundleItems.Length >= 2 && bundleItems[0] != null && bundleItems[1] != null)
        {
            mBundleItems[] tempBundle = new mBundleItems[2];
            tempBundle[0] = new mBundleItems();
            tempBundle[0].itemType = bundleItems[0].itemType;
            tempBundle[0].value = bundleItems[0].value;

            tempBundle[1] = new mBundleItems();
            tempBundle[1].itemType = bundleItems[1].itemType;
            tempBundle[1].value = bundleItems[1].value;

            gSimulation.bundleItemsInBuyQueue = tempBundle;

            Purchase("17", getPriceWithPid("17"), getNameWithPid("17"));
        }
        else
        {
            bundleItems = GetBundleType();
        }
    }

    public static void BuyEBundle()
    {
        Purchase("18", getPriceWithPid("18"), getNameWithPid("18"));
    }

    public static void BuyBBundle()
    {
        
        // The price and name are passed directly. 19.99 equals the Android price for key 19, and
        // the name table has no key 19.
        Purchase("19", 19.99f, "B礼包");
    }
    #endregion

    /// <summary>
    /// Picks two different items to offer. It scans balances in the order potions, bucks, tokens,
    /// gold bars over two passes, using the thresholds in itemsCheckValueLst. An item qualifies
    /// when its balance is at or below the pass's threshold, and the method returns as soon as two
    /// have been found. It returns null if fewer than two qualify.
    /// </summary>
    public static mBundleItems[] GetBundleType()
    {
        int prevItem = -1;
        int bundleItemsCount = 0;

        int[] playerData = { cMasterPrefs.Instance.InstantKarmaCount, cMasterPrefs.Instance.Dollars, cMasterPrefs.Instance.SpinTokens, cMasterPrefs.Instance.GoldBars };


        mBundleItems.ItemType[] bundleDataType = { mBundleItems.ItemType.potion, mBundleItems.ItemType.bucks, mBundleItems.ItemType.spinToken, mBundleItems.ItemType.goldBars };

        mBundleItems[] bundleArray = new mBundleItems[2];

        for (int k = 0; k < 2; k++)
        {
            for (int i = 0; i < playerData.Length; i++)
            {
                //Check 
                if (playerData[i] <= itemsCheckValueLst[k, i])
                {
                    // prevItem stops an item picked on pass 0 from being picked again on pass 1.
                    // Example: potions 0 with every other balance high. Pass 0 takes potions; pass
                    // 1 sees potions again (0 ≤ 5) but skips it; nothing else qualifies, so the
                    // result is null.
                    if (prevItem != i)
                    {
                        bundleItemsCount += 1;
                        prevItem = i;
                        bundleArray[bundleItemsCount - 1] = new mBundleItems();
                        bundleArray[bundleItemsCount - 1].itemType = bundleDataType[i];
                        bundleArray[bundleItemsCount - 1].value = itemsValueLst[i];

                        if (bundleItemsCount == bundleArray.Length)
                        {
                            return bundleArray;
                        }
                    }
                }
            }
        }

        return null;
    }

    private static bool IsWeekend
    {
        get
        {
            // Uses the device's local clock; Saturday and Sunday count as the weekend.
            return System.DateTime.Now.DayOfWeek == DayOfWeek.Saturday || System.DateTime.Now.DayOfWeek == DayOfWeek.Sunday;
        }
    }

    #region product id amounts
    /// <summary>
    /// Always reads the Android table. Its getter never returns null, so the null check always
    /// passes, and a key missing from the table throws KeyNotFoundException.
    /// </summary>
    public static int getAmountWithPid(string pid)
    {
        var amount = 0;
        Dictionary<string, int> dic = null;

        //android
        dic = getAndroidAmountDic();

        if (dic != null)
            amount = dic[pid];
        return amount;
    }

    private static Dictionary<string, int> s_iosAmountDic = null;
    private static Dictionary<string, int> getIosAmountDic()
    {
        if (s_iosAmountDic == null)
        {
            s_iosAmountDic = new Dictionary<string, int>();
            s_iosAmountDic["0"] = 80;
            s_iosAmountDic["1"] = 280;
            s_iosAmountDic["2"] = 2200;
            s_iosAmountDic["3"] = 6000;

            s_iosAmountDic["4"] = 8; //钞票
            s_iosAmountDic["5"] = 28;
            s_iosAmountDic["6"] = 220;
            s_iosAmountDic["20"] = 600;

            s_iosAmountDic["7"] = 4; //奖卷
            s_iosAmountDic["8"] = 14;
            s_iosAmountDic["9"] = 110;

            s_iosAmountDic["10"] = 4;
            s_iosAmountDic["11"] = 14;
            s_iosAmountDic["12"] = 110;

            s_iosAmountDic["13"] = 80;
            s_iosAmountDic["14"] = 280;
            s_iosAmountDic["15"] = 2200;

            s_iosAmountDic["16"] = 1;

            s_iosAmountDic["17"] = 1;

            s_iosAmountDic["18"] = 1;
        }

        return s_iosAmountDic;
    }

    private static Dictionary<string, int> s_androidAmountDic = null;
    /// <summary>
    /// Built on first use and then cached. Keys 17 to 19 map to 1, because PurchaseSuccess awards
    /// bundles through their own methods without using the amount.
    /// </summary>
    private static Dictionary<string, int> getAndroidAmountDic()
    {
        if (s_androidAmountDic == null)
        {
            s_androidAmountDic = new Dictionary<string, int>();
            s_androidAmountDic["0"] = 15;
            s_androidAmountDic["1"] = 100;
            s_androidAmountDic["2"] = 225;
            s_androidAmountDic["3"] = 350;

            s_androidAmountDic["4"] = 10; //钞票
            s_androidAmountDic["5"] = 25;
            s_androidAmountDic["6"] = 40;
            s_androidAmountDic["20"] = 600;
            s_androidAmountDic["7"] = 5; // 奖卷
            s_androidAmountDic["8"] = 12;
            s_androidAmountDic["9"] = 20;

            s_androidAmountDic["10"] = 2;
            s_androidAmountDic["11"] = 15;
            s_androidAmountDic["12"] = 50;

            s_androidAmountDic["13"] = 100;
            s_androidAmountDic["14"] = 250;
            s_androidAmountDic["15"] = 400;

            s_androidAmountDic["16"] = 1;

            s_androidAmountDic["17"] = 1;
            s_androidAmountDic["18"] = 1;
            s_androidAmountDic["19"] = 1;
        }

        return s_androidAmountDic;
    }
    #endregion

    #region product price depending on product id
    /// <summary>
    /// Same lookup pattern as getAmountWithPid, over the price table. Purchase sends these prices
    /// to the store, and the callbacks report them to analytics.
    /// </summary>
    public static float getPriceWithPid(string pid)
    {
        Dictionary<string, float> dic = null;
        var price = 0f;

        //android
        dic = getAndroidPriceDic();


        if (dic != null)
            price = dic[pid];
        return price;
    }

    private static Dictionary<string, float> s_iosPriceDic = null;
    private static Dictionary<string, float> getIosPriceDic()
    {
        if (s_iosPriceDic == null)
        {
            s_iosPriceDic = new Dictionary<string, float>();
            s_iosPriceDic["0"] = 6f;
            s_iosPriceDic["1"] = 18f;
            s_iosPriceDic["2"] = 128f;
            s_iosPriceDic["3"] = 328f;

            s_iosPriceDic["4"] = 6f;
            s_iosPriceDic["5"] = 18f;
            s_iosPriceDic["6"] = 128f;
            s_iosPriceDic["20"] = 328f;

            s_iosPriceDic["7"] = 6f;
            s_iosPriceDic["8"] = 18f;
            s_iosPriceDic["9"] = 128f;

            s_iosPriceDic["10"] = 6f;
            s_iosPriceDic["11"] = 18f;
            s_iosPriceDic["12"] = 128f;

            s_iosPriceDic["13"] = 6f;
            s_iosPriceDic["14"] = 18f;
            s_iosPriceDic["15"] = 128f;

            s_iosPriceDic["16"] = 12f;

            s_iosPriceDic["17"] = 18f;

            s_iosPriceDic["18"] = 68f;
        }

        return s_iosPriceDic;
    }

    private static Dictionary<string, float> s_androidPriceDic = null;
    /// <summary>
    /// Cached on first use. Keys 0 and 10 cost 1, and key 19 has the only fractional price, 19.99.
    /// </summary>
    private static Dictionary<string, float> getAndroidPriceDic()
    {
        if (s_androidPriceDic == null)
        {
            s_androidPriceDic = new Dictionary<string, float>();
            s_androidPriceDic["0"] = 1f;
            s_androidPriceDic["1"] = 6f;
            s_androidPriceDic["2"] = 12f;
            s_androidPriceDic["3"] = 18f;

            s_androidPriceDic["4"] = 6f;
            s_androidPriceDic["5"] = 12f;
            s_androidPriceDic["6"] = 18f;
            s_androidPriceDic["20"] = 328f;
            s_androidPriceDic["7"] = 6f;
            s_androidPriceDic["8"] = 12f;
            s_androidPriceDic["9"] = 18f;

            s_androidPriceDic["10"] = 1f;
            s_androidPriceDic["11"] = 6f;
            s_androidPriceDic["12"] = 18f;

            s_androidPriceDic["13"] = 6f;
            s_androidPriceDic["14"] = 12f;
            s_androidPriceDic["15"] = 18f;

            s_androidPriceDic["16"] = 12f;

            s_androidPriceDic["17"] = 9f;

            s_androidPriceDic["18"] = 18f;
            s_androidPriceDic["19"] = 19.99f;
        }

        return s_androidPriceDic;
    }
    #endregion

    #region product name depending on pid
    /// <summary>
    /// Same lookup pattern over the display names that Purchase sends to the store. Key 19 has no
    /// entry, which is why BuyBBundle supplies its own name.
    /// </summary>
    public static string getNameWithPid(string pid)
    {
        Dictionary<string, string> dic = null;
        var name = string.Empty;

        //android
        dic = getAndroidNameDic();


        if (dic != null)
            name = dic[pid];
        return name;
    }

    private static Dictionary<string, string> s_iosNameDic = null;
    private static Dictionary<string, string> getIosNameDic()
    {
        if (s_iosNameDic == null)
        {
            s_iosNameDic = new Dictionary<string, string>();
            s_iosNameDic["0"] = "80金币";
            s_iosNameDic["1"] = "280金币";
            s_iosNameDic["2"] = "2200金币";
            s_iosNameDic["3"] = "6000金币";

            s_iosNameDic["4"] = "8钞票";
            s_iosNameDic["5"] = "28钞票";
            s_iosNameDic["6"] = "220钞票";
            s_iosNameDic["20"] = "600钞票";

            s_iosNameDic["7"] = "4奖卷";
            s_iosNameDic["8"] = "14奖卷";
            s_iosNameDic["9"] = "110奖卷";

            s_iosNameDic["10"] = "4药水";
            s_iosNameDic["11"] = "14药水";
            s_iosNameDic["12"] = "110药水";

            s_iosNameDic["13"] = "80金条";
            s_iosNameDic["14"] = "280金条";
            s_iosNameDic["15"] = "2200金条";

            s_iosNameDic["16"] = "万能钥匙";

            s_iosNameDic["17"] = "特价礼包";
            s_iosNameDic["18"] = "超值礼包";
        }

        return s_iosNameDic;
    }

    private static Dictionary<string, string> s_androidNameDic = null;
    /// <summary>
    /// Built on first call and cached, like the other Android tables.
    /// </summary>
    private static Dictionary<string, string> getAndroidNameDic()
    {
        if (s_androidNameDic == null)
        {
            s_androidNameDic = new Dictionary<string, string>();
            s_androidNameDic["0"] = "15金币";
            s_androidNameDic["1"] = "100金币";
            s_androidNameDic["2"] = "225金币";
            s_androidNameDic["3"] = "350金币";

            s_androidNameDic["4"] = "10钞票";
            s_androidNameDic["5"] = "25钞票";
            s_androidNameDic["6"] = "40钞票";
            s_androidNameDic["20"] = "600钞票";
            s_androidNameDic["7"] = "5奖卷";
            s_androidNameDic["8"] = "12奖卷";
            s_androidNameDic["9"] = "20奖卷";

            s_androidNameDic["10"] = "2药水";
            s_androidNameDic["11"] = "15药水";
            s_androidNameDic["12"] = "50药水";

            s_androidNameDic["13"] = "100金条";
            s_androidNameDic["14"] = "250金条";
            s_androidNameDic["15"] = "400金条";

            s_androidNameDic["16"] = "万能钥匙";

            s_androidNameDic["17"] = "特价礼包";

            s_androidNameDic["18"] = "超值礼包";
        }

        return s_androidNameDic;
    }
    #endregion
}
