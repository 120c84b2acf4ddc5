/*
 * Rate button: marks the review dialog accepted and refreshes the bottom banner. It then opens the
 * store URL for the current platform, shows a 25 coin notice and checks the rate-us achievement.
 */
using UnityEngine;

public class eRateUs : MonoBehaviour {

    void OnClick()
    {
        cMasterPrefs.Instance.SetReviewDialogAccepted();        
        cMainMenu.UpdateBottomBanner();
        // Only the four listed platforms assign a URL.
        string storeURL = string.Empty;
        if (gSimulation.platform == gSimulation.Platform.Amazon)
        {
            storeURL = gSimulation.amazonURL;
        }
        else if (gSimulation.platform == gSimulation.Platform.Google)
        {
            storeURL = gSimulation.goodleStoreURL;
        }
        else if (gSimulation.platform == gSimulation.Platform.Apple)
        {
            storeURL = gSimulation.appStoreURL;
        }
        else if (gSimulation.platform == gSimulation.Platform.WP8)
        {
            storeURL = gSimulation.Wp8StoreURL;
        }

        // The coin label is refreshed from the saved coin count before the store opens and the
        // notice appears.
        cHud.SetCoinText(cMasterPrefs.Instance.Coins.ToString());
        
        
		UnityEngine.Application.OpenURL(storeURL);
        cLabNotification.showOfferNotification(25, cLabNotification.OfferType.coins);
        cLeaderboards.ValidateRateUsAchievement();
    }
}
