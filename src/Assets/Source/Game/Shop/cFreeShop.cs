using UnityEngine;

public static class cFreeShop
{
	// Reward for one watched video
	public static int videoRewardCoins = 25;
	public static int videoRewardBucks = 1;

	static AppstateHelper appState = null;

	public static void OnOpen()
	{
		// Default banner only when there is no offer to show
		bool hasOffers = mmAdsManager.getInstance().IsVideoAvaliable() || mmAdsManager.getInstance().IsIntegralWallAvaliable();
		cShop.SetFreeShopDefaultBanner(!hasOffers);
	}

	public static void ShowVideo()
	{
		if (mmAdsManager.getInstance().IsVideoAvaliable())
		{
			mmAdsManager.getInstance().ShowVideoAds();
		}
		else
		{
			ShowAdsNotAvailable();
		}
	}

	public static void GiveRewardOnVideoSuccess()
	{
		// showOfferNotification credits the reward
		if (eWatchVideoClick.offer_type == TvOfferType.bucks)
		{
			cLabNotification.showOfferNotification(videoRewardBucks, cLabNotification.OfferType.bucks);
		}
		else
		{
			cLabNotification.showOfferNotification(videoRewardCoins, cLabNotification.OfferType.coins);
		}
		cShop.RefreshLabels();
	}

	static void ShowAdsNotAvailable()
	{
		if (appState == null)
		{
			appState = UnityEngine.Object.FindObjectOfType<AppstateHelper>();
		}
		if (appState == null)
		{
			return;
		}
		NGUITools.SetActive(appState.freeShopDlgBlocker, true);
		NGUITools.SetActive(appState.FreeShopAdsNotAvailableDlgGrp, true);
	}
}
