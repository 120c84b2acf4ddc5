/*
 * Static state and logic for two event reward dialogs. In the multi-power dialog,
 * initializeDialogs builds three boxes on screen1. MultiPowerBoxClicked rolls 2 to 4 powers and,
 * after 1.5 s, switches to screen2; each MultiPowerBtnClick records one pick until the rolled
 * count is reached, then closes the dialog and launches every pick. In the egg dialog,
 * initializeHalloweenDialogs deals prize ids over the eggs, and GiveEasterReward pays the first
 * two picks and reveals the rest on the second. GrantWish applies one of three refills. All state
 * is static, so each init must run before its click handlers.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public static class CEventDialogs
{
    // Multi Powers Event
    static pMultiPowerRefs multiPowerRefs;
    /// <summary>
    /// Count of picks required, set by MultiPowerBoxClicked to 2, 3 or 4.
    /// </summary>
    public static int numberOfPower;
    public static List<int> multiPowersIds;
    public static List<GameObject> boxesInstantiated; 
    /// <summary>
    /// The x positions 0..2 line up with boxNum 0..2; all boxes share one y row.
    /// </summary>
    static float BoxYPos = -272.5f;
    static float[] boxPosX = { -137.40f, 4.39f, 146.35f};

    //Easter Event
    static mEasterEgg[] easterEggs;
    static pEasterRefs refs;

    /// <summary>
    /// Indexed by prizeId, which runs 0..eggs.Length-1. Both arrays therefore need at least as many
    /// entries as there are eggs. The ids match GiveEasterReward's branches: 0 coins, 1 gold bars,
    /// 2 bucks, 3 potions, 4 spin tokens, 5 the event reward button.
    /// </summary>
    public static string[] prizesSprites = { "coins", "Goldbars", "bucks", "potions", "spin_token","scoutActive"};
    public static string[] prizesSpritesDisabled = { "coins_deactive", "goldbars_deactive", "bucks_deactive", "Potions_deactive", "spin_token_deactive", "scoutDeactive" };

    /// <summary>
    /// Egg picks since the last initializeHalloweenDialogs. Only the first two pay out; later
    /// clicks just raise the count.
    /// </summary>
    static int rewardCollectedCount = 0;

    public static void initializeDialogs()
    {
        // GameObject.Find only finds active objects, so an active object named EventRefs with this
        // component must exist.
        multiPowerRefs = GameObject.Find("EventRefs").GetComponent<pMultiPowerRefs>();
        // Destroys boxes from an earlier opening before the list is replaced, so they do not pile
        // up on screen1.
        if (boxesInstantiated != null)
        {
            HideBoxes();
        }
        boxesInstantiated = new List<GameObject>();
        // i runs 1..3 and i-1 is used, so the boxes get boxNum 0, 1, 2 and positions from
        // boxPosX[0..2].
        for (int i = 1; i < 4; i++)
        {
            GameObject Box = UnityEngine.Object.Instantiate(multiPowerRefs.Box);
            // Parented first, so the position and scale that follow are relative to screen1.
            Box.transform.parent = multiPowerRefs.screen1.transform;
            boxesInstantiated.Add(Box);
            Box.GetComponent<eMultiPowerBoxClick>().boxNum = (i-1);
            Box.transform.localPosition = new Vector3(boxPosX[i-1], BoxYPos, -130.7f);
            Box.transform.localScale = Vector3.one;
        }

        NGUITools.SetActive(multiPowerRefs.screen1, true);
        NGUITools.SetActive(multiPowerRefs.screen2, false);
    }

	public static void MultiPowerBoxClicked(GameObject box, int boxNum)
	{
        // Colliders go off first, so no box can be clicked and re-rolled during the 1.5 s wait.
        foreach (GameObject boxInstantiated in boxesInstantiated)
        {
            boxInstantiated.GetComponent<BoxCollider>().enabled = false;
        }
        // The int overload excludes the upper bound, giving 2, 3 or 4, which the three label
        // branches cover.
        numberOfPower = UnityEngine.Random.Range(2, 5);
	    multiPowerRefs.numberLbls[boxNum].text = numberOfPower.ToString();

        if (numberOfPower == 2)
        {
            multiPowerRefs.powerUpCountlbl.text = "Two Powers";
        }
        else if (numberOfPower == 3)
        {
            multiPowerRefs.powerUpCountlbl.text = "Three Powers";
        }
        else if (numberOfPower == 4)
        {
            multiPowerRefs.powerUpCountlbl.text = "Four Powers";
        }
	    // Plays the Animation on the box's first child, so the box prefab needs that child.
	    box.transform.GetChild(0).gameObject.GetComponent<Animation>().Play();
        // Fresh list per roll, which drops earlier picks. A box must be clicked before any power
        // button, since MultiPowerBtnClick adds to this list.
        multiPowersIds = new List<int>();

	    // Runs on the refs MonoBehaviour because this class is static. Disabling that object stops
	    // the coroutine before screen2 appears.
	    multiPowerRefs.StartCoroutine(ShowScreenTwo());
	}

    public static System.Collections.IEnumerator ShowScreenTwo()
    {
        // The boxes stay 1.5 s after the click, so their animation can play before they are
        // destroyed.
        yield return new WaitForSeconds(1.5f);
        foreach (GameObject box in boxesInstantiated)
        {
            UnityEngine.Object.Destroy(box);
        }
        NGUITools.SetActive(multiPowerRefs.screen2, true);
        NGUITools.SetActive(multiPowerRefs.screen1, false);
    }

    /// <summary>
    /// Destroys the boxes but keeps their references in the list; initializeDialogs replaces the
    /// list right after.
    /// </summary>
    public static void HideBoxes()
    {
        foreach (GameObject box in boxesInstantiated)
        {
            UnityEngine.Object.Destroy(box);
        }   
    }

    public static void MultiPowerBtnClick(int id)
    {
        // One pick per call; ePowerUpBtnClick disables its own collider first. Example: with
        // numberOfPower 3, the third call completes the round.
        multiPowersIds.Add(id);
        if (multiPowersIds.Count == numberOfPower)
        {
            
            cHudDialogs.HideEventRewardsCollectDialog();
            // Resets every button and hides its marker for the next opening. multiPowerSelected
            // needs at least as many entries as multiPowerBtns.
            for (int i = 0; i < multiPowerRefs.multiPowerBtns.Length; i++)
            {
                multiPowerRefs.multiPowerBtns[i].GetComponent<BoxCollider>().enabled = true;
                NGUITools.SetActive(multiPowerRefs.multiPowerSelected[i],false);
            }
            // Each pick launches with argument 3. Ids matching none of the five KarmaType values
            // do nothing.
            foreach (int powerupId in multiPowersIds)
            {
                if (powerupId == (int)cTableCurrentKarmas.KarmaType.PigmyAmbush)
                {
                    cTable.DoEventPigme(3);
                }
                else if (powerupId == (int)cTableCurrentKarmas.KarmaType.WoodFence)
                {
                    cTableFence.LaunchEventFenceShield(3);
                }
                else if (powerupId == (int)cTableCurrentKarmas.KarmaType.AngryGod)
                {
                    cTable.ActivateEventAngryMonkeyMegaDozer(3);
                }
                else if (powerupId == (int)cTableCurrentKarmas.KarmaType.AngryStorm)
                {
                    cTable.DoEventCoinQuakeEgypt(3);
                }
                else if(powerupId == (int)cTableCurrentKarmas.KarmaType.SpiritCall)
                {
                    cTable.DoEventSpirt(3);
                }
            }
        }
    }

    public static void GrantWish(GrantAWishRewardTypes type)
    {
        // Closes the dialog, then at most one branch applies. Any other type only clears the flag
        // and reopens the HUD.
        cHudDialogs.HideEventRewardsCollectDialog();
        if (type == GrantAWishRewardTypes.restoreKarma)
        {
            // Karma is reset, the configured maximum is added, and then the fill display is
            // refreshed.
            cHud.ResetKarma();
            cData.AddKarma(gEconomy.generalSettings.maxKarma);
            cHud.UpdateKarmaFill(true);
        }
        else if (type == GrantAWishRewardTypes.fillPrizeBar)
        {
            // Sets the prize-dropper counter straight to the current level's PrizeDropRate.
            cMasterPrefs.Instance.PrizeDropperCoins = gEconomy.levels[cMasterPrefs.Instance.Level].PrizeDropRate;
        }
        else if (type == GrantAWishRewardTypes.refillCoins)
        {
            // Only raises coins to GetRegenMax; a balance at or above it is left unchanged.
            if(cMasterPrefs.Instance.Coins < cData.GetRegenMax())
                cMasterPrefs.Instance.Coins = cData.GetRegenMax();
        }

        gSimulation.isMenuRedirected = false;        
        cHud.OnOpen();
    }

    //Easter Egg Event

    public static void initializeHalloweenDialogs()
    {
        // Reset so that the two-pick limit applies to each opening.
        rewardCollectedCount = 0;
        Debug.Log(1);
        // The object named HalloweenRefs must be active with a pEasterRefs component.
        refs = GameObject.Find("HalloweenRefs").GetComponent<pEasterRefs>();
        List<int> eggIds = new List<int>(refs.eggs.Length);
        easterEggs = new mEasterEgg[refs.eggs.Length];

        // OK and the active close button stay hidden until the second pick.
        NGUITools.SetActive(refs.OkBtn, false);
        NGUITools.SetActive(refs.CloseBtnActive, false);
        NGUITools.SetActive(refs.CloseBtnDeactive, true);
        for (int i = 0; i < refs.eggs.Length; i++)
        {
            eggIds.Add(i);
            easterEggs[i] = new mEasterEgg();
            // brokenEggs must be at least as long as eggs.
            NGUITools.SetActive(refs.eggs[i], true);
            NGUITools.SetActive(refs.brokenEggs[i], false);
        }

        for (int i = 0; i < refs.eggs.Length; i++)
        {
            easterEggs[i].NormalEgg = refs.eggs[i];
            easterEggs[i].isBroken = false;
            // Drawing without replacement gives each prizeId to exactly one egg. Example with 3
            // eggs: from [0,1,2], egg 0 draws index 1 and gets prize 1, leaving [0,2]. Egg 1 draws
            // index 1 and gets prize 2, and egg 2 gets 0.
            int tempId = UnityEngine.Random.Range(0, eggIds.Count);
            easterEggs[i].prizeId = eggIds[tempId];
            eggIds.RemoveAt(tempId);
        }
    }

    public static void GiveEasterReward(int index)
    {
        // Counted before the check, so a third or later click only increments.
        rewardCollectedCount++;

        if (rewardCollectedCount <= 2)
        {
            NGUITools.SetActive(refs.eggs[index], false);
            NGUITools.SetActive(refs.brokenEggs[index], true);

            refs.prizes[index].GetComponent<TweenPosition>().ResetToBeginning();
            refs.prizes[index].GetComponent<TweenPosition>().Play(true);

            // OpenRemaining runs while this egg is still unbroken, so it also gets the disabled
            // sprite and an empty label. The lines below then overwrite both with the real prize.
            if (rewardCollectedCount == 2)
            {
                OpenRemaining();
                NGUITools.SetActive(refs.OkBtn, true);
                NGUITools.SetActive(refs.CloseBtnDeactive, false);
                NGUITools.SetActive(refs.CloseBtnActive, true);
            }

            //Handle Prizes
            refs.prizeSprites[index].spriteName = prizesSprites[easterEggs[index].prizeId];
            refs.prizeSprites[index].MakePixelPerfect();
            easterEggs[index].isBroken = true;

            // One uniform roll in [0,1] picks the tier for every prize type that has tiers.
            float tempVal = UnityEngine.Random.Range(0f,1f);
            int tempRewardVal = 0;

            // Coins: up to 0.5 gives 25, up to 0.8 gives 50, above that 100. Example: a roll of
            // 0.63 gives 50.
            if (easterEggs[index].prizeId == 0)
            {
                if (tempVal <= 0.5f)
                {
                    tempRewardVal = 25;
                }
                else if (tempVal > 0.5f && tempVal <=0.8f)
                {
                    tempRewardVal = 50;
                }
                else if (tempVal > 0.8f)
                {
                    tempRewardVal = 100;
                }

                refs.prizeAmount[index].text = tempRewardVal.ToString();
                cData.AddCoins(tempRewardVal);
                // Only the coin and potion branches refresh a HUD display here.
                cHud.SetCoinText(cMasterPrefs.Instance.Coins.ToString());
            }
            else if (easterEggs[index].prizeId == 4)
            {
                // Spin tokens: below 0.8 gives 1, otherwise 2.
                if (tempVal < 0.8f)
                {
                    tempRewardVal = 1;
                }
                else if(tempVal >= 0.8f)
                {
                    tempRewardVal = 2;
                }

                refs.prizeAmount[index].text = tempRewardVal.ToString();
                cData.AddSpinTokens(tempRewardVal);
            }
            else if (easterEggs[index].prizeId == 2)
            {
                // Bucks use the same 0.5 and 0.8 cuts, giving 1, 3 or 5.
                if (tempVal <= 0.5f)
                {
                    tempRewardVal = 1;
                }
                else if (tempVal>0.5f && tempVal <= 0.8f)
                {
                    tempRewardVal = 3;
                }
                else if (tempVal > 0.8f)
                {
                    tempRewardVal = 5;
                }

                refs.prizeAmount[index].text = tempRewardVal.ToString();
                cData.AddDollars(tempRewardVal);
            }
            else if (easterEggs[index].prizeId == 3)
            {
                // Potions always give 1.
                tempRewardVal = 1;
                refs.prizeAmount[index].text = tempRewardVal.ToString();
                cData.AddPotions(tempRewardVal);
                cHud.UpdatePotionCount();
            }
            else if (easterEggs[index].prizeId == 1)
            {
                // Gold bars use the same cuts, giving 10, 20 or 30.
                if (tempVal <= 0.5f)
                {
                    tempRewardVal = 10;
                }
                else if (tempVal > 0.5f && tempVal <= 0.8f)
                {
                    tempRewardVal = 20;
                }
                else if (tempVal > 0.8f)
                {
                    tempRewardVal = 30;
                }

                refs.prizeAmount[index].text = tempRewardVal.ToString();
                cData.AddGoldbars(tempRewardVal);
            }
            else if (easterEggs[index].prizeId == 5)
            {
                // No amount; instead the event reward button is flagged to show and the
                // bottom-right buttons refresh.
                refs.prizeAmount[index].text = string.Empty;
                cMasterPrefs.Instance.ShouldShowEventRewardBtn = true;
                cMasterPrefs.Instance.ShouldShowEventRewardBtn = true;
                cHud.UpdateBottomRightBtns();
            }
        }
    }

    static void OpenRemaining()
    {
        // Reveals each egg not yet broken with its disabled sprite and no amount; isBroken itself
        // is left unchanged.
        for (int i = 0; i < easterEggs.Length; i++)
        {
            if (!easterEggs[i].isBroken)
            {
                refs.prizeSprites[i].spriteName = prizesSpritesDisabled[easterEggs[i].prizeId];
                refs.prizeSprites[i].MakePixelPerfect();

                refs.prizeAmount[i].text = string.Empty;
                NGUITools.SetActive(refs.eggs[i], false);
                NGUITools.SetActive(refs.brokenEggs[i], true);

                refs.prizes[i].GetComponent<TweenPosition>().ResetToBeginning();
                refs.prizes[i].GetComponent<TweenPosition>().Play(true);

            }
        }
    }
}
