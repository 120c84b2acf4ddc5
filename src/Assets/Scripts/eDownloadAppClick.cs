/*
 * Offer button that opens the integral wall through mmAdsManager; other offer types do nothing
 * here.
 */
using UnityEngine;

public class eDownloadAppClick : MonoBehaviour
{
	public AppOfferType type;
    public static AppOfferType offer_type;
    void OnClick()
    {
       if (type == AppOfferType.IntegralWallAppOffer)
        {
            mmAdsManager.getInstance().ShowIntegralWall();
        }
    }
}
