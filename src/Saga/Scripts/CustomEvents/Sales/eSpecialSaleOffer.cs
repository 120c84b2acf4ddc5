/*
 * On Awake, shows this button only when hadBuyIBundle is 1. It then needs a 30% roll, or, once
 * hadBuyEBundle is also 1, the shared roll returning EBundle. Clicks open the special sale dialog
 * unless a power-up or tutorial is active.
 */
using System;
using UnityEngine;

public class eSpecialSaleOffer : MonoBehaviour 
{
    bool showEBundle = false;
	public void Awake()
	{
        hadBuyIBundle();
		if(showEBundle)
		{
			gameObject.SetActive(true);
		}
		else
		{
			gameObject.SetActive(false);
		}
    }

    void OnClick()
    {
        if (cHud.isPowerUpActive() || cTutorial.isTutorialMode)
        {
            cAudio.PlaySound(cAudio.Sound.tutorialProgress);
            return;
        }

        cHudDialogs.ShowSpecialSaleOfferDialog();    
    }

	private void hadBuyIBundle()
    {
        if (PlayerPrefs.GetInt("hadBuyIBundle") == 1)
        {

            if (PlayerPrefs.GetInt("hadBuyEBundle") == 1)
            {

                // Both sale buttons read one roll per run. IBundle (0 to 7) and EBundle (8 to 14)
                // do not overlap, so the two buttons never both show from it.
                if (eBumperSaleOffer.hadBuyEBundle() == "EBundle")
                {
                    showEBundle = true;
                }
            }
            else
            {
                if (UnityEngine.Random.Range(0, 100) < 30)
                {
                    showEBundle = true;
                }
            }
        }
        else if (PlayerPrefs.GetInt("hadBuyIBundle") == 0)
        {
            showEBundle = false;
        }

    }
	
	
	public void UpdateSaleState()
	{
	}	
}
