/*
 * Shows or hides this sale button on Awake, based on a game-entry counter kept in PlayerPrefs. The
 * second entry always shows it. Later entries show it on a 30% roll, or, once hadBuyIBundle is 1,
 * only when the shared bundle roll returns IBundle. Clicks open the bumper sale dialog unless a
 * power-up or tutorial is active.
 */
using System;
using UnityEngine;

public class eBumperSaleOffer : MonoBehaviour
{
	bool showIBundle = false;
	public bool showEBundle = false;

    public int EnterGameTime
    {
        get
        {
            return PlayerPrefs.GetInt("EnterGameAmount", 0);
        }
        set
        {
            PlayerPrefs.SetInt("EnterGameAmount", value);
        }
    }

    private void EnterGameAmount()
    {
        EnterGameTime+=1;
        if (EnterGameTime == 2)
        {
            showIBundle = true;
        }
        else if (EnterGameTime > 2)
        {
            hadBuyIBundle();
        }
    }

    private void hadBuyIBundle()
    {
        if (PlayerPrefs.GetInt("hadBuyIBundle") == 1)
        {

            if (hadBuyEBundle() == "IBundle")
            {
                showIBundle = true;
            }
        }
        else
        {
            // Range(0, 100) yields 0 to 99, so 0 to 29 pass: a 30% chance.
            if (UnityEngine.Random.Range(0, 100) < 30)
            {
                showIBundle = true;
            }
        }
    }

    /// <summary>
    /// Shared with eSpecialSaleOffer and rolled 0 to 99 once per run. 0 to 7 returns IBundle, 8 to
    /// 14 EBundle, anything else None; it is None whenever hadBuyEBundle is not 1. Example: a roll
    /// of 11 gives EBundle.
    /// </summary>
    public static string hadBuyEBundle()
    {
        if (PlayerPrefs.GetInt("hadBuyEBundle") == 1)
        {
            if (runOnce == true)
            {
                bundleRoll = UnityEngine.Random.Range(0, 100);
                runOnce = false;
            }

            if (bundleRoll < 8)
            {
                return "IBundle";
            }
            else if (bundleRoll < 15 && bundleRoll > 7)
            {
                return "EBundle";
            }
            else
            {
                return "None";
            }
        }
        else
        {
            return "None";
        }
    }


    static bool runOnce = true;
    static int bundleRoll = 999;
	
	void Awake()
	{
        EnterGameAmount();

		if(showIBundle)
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

        cHudDialogs.ShowBumberSaleOfferDialog();
    }

	
	public void UpdateSaleState()
	{
	}	
}
