using UnityEngine;

/// <summary>
/// The first-run tutorial: dialogs and bubbles on the app's tutorial panel (pTutorial),
/// arrows on the HUD. The player taps a dialog to go on (eTutorial), or does what the arrow shows.
/// </summary>
public static class cTutorial
{
	public enum TutorialSteps
	{
		Welcome,
		LetsStart,
		SelectPowerUp,
		WellDone,
		SelectMenu,
		QuestStart,
		CompleteFirstQuest,
		SpinQuestDialogClose,
		QuestEnd,
		WonCoins,
		SelectSpin,
		ClaimReward,
		Completed
	}

	public static TutorialSteps tutorialStep = TutorialSteps.Welcome;

	public static bool isTutorialMode
	{
		get { return cTutorialData.isTutorialMode; }
	}

	public static bool isTutorialStarted
	{
		get { return cTutorialData.isStartedInEarlierRun; }
	}

	static pTutorial refs = null;

	static pTutorial GetRefs()
	{
		if (refs == null)
		{
			refs = Object.FindObjectOfType<pTutorial>();
		}
		return refs;
	}

	// starts the tutorial, or shows its current step again on a fresh table
	public static void ExecuteTutorial()
	{
		if (!cTutorialData.isTutorialMode)
		{
			cTutorialData.MarkTutorialStarted();
			cTutorialData.isTutorialMode = true;
			tutorialStep = TutorialSteps.Welcome;
		}
		else if (tutorialStep == TutorialSteps.SpinQuestDialogClose && cMasterPrefs.Instance.CurrentQuestCard < 2
			&& !gSimulation.isMenuOpened)
		{
			// back on the table before the first quest card was done: the menu leads to the quests again
			tutorialStep = TutorialSteps.SelectMenu;
		}
		ShowStep();
	}

	public static void ContinueTutorial()
	{
		if (!isTutorialMode)
			return;

		// these steps go on when the player does what the arrow shows
		if (tutorialStep == TutorialSteps.SelectPowerUp || tutorialStep == TutorialSteps.SelectMenu
			|| tutorialStep == TutorialSteps.SelectSpin)
			return;

		// and this one once the first quest card is done
		if (tutorialStep == TutorialSteps.SpinQuestDialogClose && cMasterPrefs.Instance.CurrentQuestCard < 2)
			return;

		NextStep();
	}

	public static void MenuSelected()
	{
		// the menu does not open while a power-up runs
		if (tutorialStep == TutorialSteps.SelectMenu && !cHud.isPowerUpActive())
			NextStep();
	}

	public static void PowerUpSelected()
	{
		if (tutorialStep == TutorialSteps.SelectPowerUp)
			NextStep();
	}

	public static void SpinSelected()
	{
		if (tutorialStep == TutorialSteps.SelectSpin)
			NextStep();
	}

	static void NextStep()
	{
		cAudio.PlaySound(cAudio.Sound.tutorialProgress);
		tutorialStep++;
		if (tutorialStep == TutorialSteps.Completed)
		{
			EndTutorial();
			return;
		}
		ShowStep();
	}

	static void EndTutorial()
	{
		cTutorialData.isTutorialMode = false;
		cMasterPrefs.Instance.IsTutorialCompleted = true;

		HideAll();
		pTutorial tutorial = GetRefs();
		if (tutorial != null)
		{
			NGUITools.SetActive(tutorial.gameObject, false);
		}

		cHud.EnableTapHere();
		cTable.OpenQuedDlgs();
	}

	static void ShowStep()
	{
		HideAll();

		pTutorial tutorial = GetRefs();
		pUIMainHudReferences hud = cHud.refs;
		if (tutorial == null)
			return;

		NGUITools.SetActive(tutorial.gameObject, true);

		GameObject dialog = null;
		GameObject bubble = null;
		GameObject arrow = null;
		switch (tutorialStep)
		{
			case TutorialSteps.Welcome:
				dialog = tutorial.welcomeDialog;
				bubble = tutorial.welcomeBubble;
				break;
			case TutorialSteps.LetsStart:
				dialog = tutorial.letsStartDialog;
				bubble = tutorial.letsStartBubble;
				break;
			case TutorialSteps.SelectPowerUp:
				// the first power is on the house: the karma bar is filled to fire it
				cData.AddKarma(gEconomy.generalSettings.maxKarma);
				cHud.UpdateKarmaFill(true);
				bubble = tutorial.powerUpBubble;
				if (hud != null) arrow = hud.newTutorialKarmaArrow;
				break;
			case TutorialSteps.WellDone:
				dialog = tutorial.wellDoneDialog;
				bubble = tutorial.wellDoneBubble;
				break;
			case TutorialSteps.SelectMenu:
				if (hud != null) arrow = hud.newTutorialMenuArrow;
				break;
			case TutorialSteps.QuestStart:
				dialog = tutorial.questStartSadExpDialog;
				bubble = tutorial.questStartSadExpBubble;
				break;
			case TutorialSteps.CompleteFirstQuest:
				dialog = tutorial.completeFirstQuestDialog;
				bubble = tutorial.completeFirstQuestBubble;
				break;
			case TutorialSteps.SpinQuestDialogClose:
				// the player plays the first quest card; the next main scene with card 2 goes on
				if (hud != null) arrow = hud.newTutorialQuestArrow;
				break;
			case TutorialSteps.QuestEnd:
				dialog = tutorial.questEndHappyExpDialog;
				bubble = tutorial.questEndHappyExpBubble;
				break;
			case TutorialSteps.WonCoins:
				dialog = tutorial.wonCoinsDialog;
				bubble = tutorial.wonCoinsBubble;
				break;
			case TutorialSteps.SelectSpin:
				bubble = tutorial.spinWheelBubble;
				if (hud != null) arrow = hud.newTutorialSpinArrow;
				break;
			case TutorialSteps.ClaimReward:
				dialog = tutorial.claimRewardDialog;
				bubble = tutorial.claimRewardDialogBubble;
				break;
		}

		// a dialog dims the table and waits for a tap
		if (dialog != null)
		{
			NGUITools.SetActive(tutorial.background, true);
			NGUITools.SetActive(tutorial.fader, true);
			NGUITools.SetActive(dialog, true);
		}
		NGUITools.SetActive(bubble, true);
		NGUITools.SetActive(arrow, true);
	}

	static void HideAll()
	{
		pTutorial tutorial = GetRefs();
		if (tutorial != null)
		{
			GameObject[] parts = {
				tutorial.background, tutorial.fader, tutorial.welcomeDialog, tutorial.welcomeBubble,
				tutorial.letsStartDialog, tutorial.letsStartBubble, tutorial.powerUpDialog, tutorial.powerUpBubble,
				tutorial.questDialog, tutorial.questBubble, tutorial.wellDoneDialog, tutorial.wellDoneBubble,
				tutorial.completeFirstQuestDialog, tutorial.completeFirstQuestBubble, tutorial.wonCoinsDialog,
				tutorial.wonCoinsBubble, tutorial.spinWheelDialog, tutorial.spinWheelBubble,
				tutorial.questStartSadExpBubble, tutorial.questStartSadExpDialog, tutorial.questEndHappyExpBubble,
				tutorial.questEndHappyExpDialog, tutorial.claimRewardDialogBubble, tutorial.claimRewardDialog
			};
			foreach (GameObject part in parts)
			{
				NGUITools.SetActive(part, false);
			}
		}

		pUIMainHudReferences hud = cHud.refs;
		if (hud != null)
		{
			NGUITools.SetActive(hud.newTutorialKarmaArrow, false);
			NGUITools.SetActive(hud.newTutorialMenuArrow, false);
			NGUITools.SetActive(hud.newTutorialQuestArrow, false);
			NGUITools.SetActive(hud.newTutorialSpinArrow, false);
		}
	}
}
