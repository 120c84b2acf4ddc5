/*
 * Runs the free shop. OnOpen sets the default banner, and ShowVideo plays a video ad or opens the
 * not-available dialog over a blocker. GiveRewardOnVideoSuccess grants 1 buck for a bucks offer
 * and 25 coins for any other offer type.
 */
using UnityEngine;

public static class cFreeShop
{
	// Reward for one watched video
	const int videoRewardCoins = 25;
	const int videoRewardBucks = 1;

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
			NGUITools.SetActive(cUI.appState.freeShopDlgBlocker, true);
			NGUITools.SetActive(cUI.appState.FreeShopAdsNotAvailableDlgGrp, true);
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
	}
}
