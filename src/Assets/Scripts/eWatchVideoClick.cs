/*
 * Free shop button that records whether the video offer is for coins or bucks and then starts the
 * video.
 */
using UnityEngine;

public class eWatchVideoClick : MonoBehaviour
{
    public TvOfferType type;
    /// <summary>
    /// Static, so the last offer type clicked stays readable after the click; other TvOfferType
    /// values leave it unchanged.
    /// </summary>
    public static TvOfferType offer_type;



    void OnClick()
    {
        if (type == TvOfferType.coins)
        {
            offer_type = TvOfferType.coins;
        }
        if (type == TvOfferType.bucks)
        {
            offer_type = TvOfferType.bucks;
        }
        cFreeShop.ShowVideo();
    }
}
