/*
 * Opens the main menu dialog. During the tutorial, only the SelectMenu step gets through, and it
 * advances the tutorial. While a power-up is active, the click plays a sound instead.
 */
using UnityEngine;

public class eMenuClick : MonoBehaviour
{
    void OnClick()
    {
		if (cTutorial.isTutorialMode)
        {
            if (cTutorial.tutorialStep != cTutorial.TutorialSteps.SelectMenu)
            {
                return;
            }
            cTutorial.MenuSelected();
        }
		
        if(cHud.isPowerUpActive())
        {
			cAudio.PlaySound(cAudio.Sound.tutorialProgress);
            return;
        }

		// The spinning sound is muted while the menu is open.
		if(PigmeUmbrella.isActivated)
		{
			NGUITools.SetActive(GameObject.Find("AudioReferences").GetComponent<pAudioReferences>().PigmySpinningSound.gameObject,false);
		}

        cMainMenu.ShowMenuDialog();

		if (mmAdsManager.getInstance().IsMenuSpotAvaliable())
		{
			mmAdsManager.getInstance().ShowInterstitialAds();
		}
     
    }

   
}
