/*
 * Opens the free shop panel for coins or bucks and shows the ad offers that are available. A click
 * picks the panel by type, and Start opens the coins panel once when the static isShowFreeShop
 * flag was set beforehand. Each Enter method shows its own wall and hides the other, calls
 * cShop.ShowFreeShopUI, and then shows one of its three ad panels, or none. Video availability
 * always comes from mmAdsManager. Wall availability comes from mmAdsManager for coins and from
 * YouMiAdsManager for bucks.
 */
using UnityEngine;

public class eOpenOfferWall : MonoBehaviour
{
    public OfferWallType type;
    public GameObject OfferWallCoins;
    public GameObject OfferWallBucks;

    public GameObject CoinsTvAds;
    public GameObject CoinsAppAds;
    public GameObject CoinsTvAndAppAds;

    public GameObject BucksTvAds;
    public GameObject BucksAppAds;
    public GameObject BucksTvAndAppAds;
    /// <summary>
    /// Static, so a value set before this scene loads survives until the next Start reads it.
    /// </summary>
    public static bool isShowFreeShop = false;
    void OnClick()
    {
        if (type == OfferWallType.coins)
        {
           EnterCoinsFreeShop();
           
        }
        else if (type == OfferWallType.bucks)
        {
            EnterBucksFreeShop();
        }
    }
    void Start()
    {
        if (isShowFreeShop)
        {
            // The flag is cleared before the panel opens, so the request is served once.
            isShowFreeShop = false;
            EnterCoinsFreeShop();
        }
    }
    public void EnterCoinsFreeShop()
    {
        OfferWallCoins.SetActive(true);
        OfferWallBucks.SetActive(false);
        cShop.ShowFreeShopUI();
        // Video and wall available show the combined panel, video only shows the TV panel, and
        // wall only shows the app panel. With neither, all three stay hidden.
        if (mmAdsManager.getInstance().IsVideoAvaliable() && mmAdsManager.getInstance().IsIntegralWallAvaliable())
        {
            CoinsTvAndAppAds.SetActive(true);
            CoinsTvAds.SetActive(false);
            CoinsAppAds.SetActive(false);
        }
        else if (mmAdsManager.getInstance().IsVideoAvaliable() && !mmAdsManager.getInstance().IsIntegralWallAvaliable())
        {
            CoinsTvAndAppAds.SetActive(false);
            CoinsTvAds.SetActive(true);
            CoinsAppAds.SetActive(false);
        }
        else if (!mmAdsManager.getInstance().IsVideoAvaliable() && mmAdsManager.getInstance().IsIntegralWallAvaliable())
        {
            CoinsTvAndAppAds.SetActive(false);
            CoinsTvAds.SetActive(false);
            CoinsAppAds.SetActive(true);
         }
        else
        {
            CoinsTvAndAppAds.SetActive(false);
            CoinsTvAds.SetActive(false);
            CoinsAppAds.SetActive(false);
        }
     }
     
    public void EnterBucksFreeShop()
    {
        OfferWallCoins.SetActive(false);
        OfferWallBucks.SetActive(true);
        cShop.ShowFreeShopUI();



        // Same four cases as the coins panel, with the wall check taken from YouMiAdsManager.
        if (mmAdsManager.getInstance().IsVideoAvaliable() && YouMiAdsManager.getInstance().IsintegralWallAvilable())
        {
            BucksTvAndAppAds.SetActive(true);
            BucksTvAds.SetActive(false);
            BucksAppAds.SetActive(false);
        }
        else if (mmAdsManager.getInstance().IsVideoAvaliable() && !YouMiAdsManager.getInstance().IsintegralWallAvilable())
        {
            BucksTvAndAppAds.SetActive(false);
            BucksTvAds.SetActive(true);
            BucksAppAds.SetActive(false);
        }
        else if (!mmAdsManager.getInstance().IsVideoAvaliable() && YouMiAdsManager.getInstance().IsintegralWallAvilable())
        {
            BucksTvAndAppAds.SetActive(false);
            BucksTvAds.SetActive(false);
            BucksAppAds.SetActive(true);
        }
        else
        {
            BucksTvAndAppAds.SetActive(false);
            BucksTvAds.SetActive(false);
            BucksAppAds.SetActive(false);
        }
    }
}
