/*
 * Boots the main scene and runs its recurring table ticks. Awake wires the coin materials from the
 * inactive references, initializes the table and HUD systems, restores saved spawns and starts or
 * resumes the tutorial. Once per app run, it also processes notifications and sets up the
 * welcome-back and postcard prize state. Update and FixedUpdate then drive the timed ticks and the
 * physics-rate ticks.
 */
using UnityEngine;

public class eMainSceneHelper : MonoBehaviour
{
	float lastTickStamp;
	bool Initialzed;
	
	/// <summary>
	/// Static, so it stays false for later loads of the scene within the same run.
	/// </summary>
	static bool mainSceneLoadedFirstTime = true;


	void Awake()
	{
		pInactiveReferences refs = GameObject.Find("InactiveReferences").GetComponent<pInactiveReferences>();
		gSimulation.redCoinMaterial = refs.mat_red_coin;
		gSimulation.regularCoinMaterial = refs.mat_regular_coin;
		cTable.Initialize(refs.dozer);
		cTableCannon.Initialize();
		cTableShields.Initialize();
		cBlastOuts.Initialize();
		cUI.Initialize();
		cHud.Initialize();
		cSpawner.Initialize();
		cHudDialogs.Initialize();
		cFireworks.Initialize();

		gSimulation.tableSpecialCoinCount = 0;
		cSpawner.LoadSavedSpawns();

		cUI.activeId = cUI.UI.mainMenu;
		cHud.OnOpen();

		if(!cMasterPrefs.Instance.IsTutorialCompleted) {
			if(!cTutorial.isTutorialStarted) {
				cTutorial.ExecuteTutorial();
			}
            else
            {
                cTutorialData.isTutorialMode = false;
            }
		}

		if(mainSceneLoadedFirstTime)
		{
			mainSceneLoadedFirstTime = false;
			//NOTIFICATIONS
			cNotifications.ProcessNotifications();
			cData.SetWelcomeBackDialogInfo();
			if(GameObject.FindWithTag("wxSharePrize") == null)
				eHudWXShare.wxSharePrizeInit();
		}

		gSimulation.initComplete = true;
		cAnalyticsInterface.PlayAreaStart();

		if(!cTutorial.isTutorialMode)
		{
			cHud.EnableTapHere();
		}

		if(!cHud.isPowerUpActive())
		{
			cHudDialogs.OpenQuedDlgIfAny();
		}



		Initialzed = true;
		
		
	    //新手指导流程修改，quest第二次奖励后，从lab中退出直接弹出welcome back的bug修改
        if(cTutorial.isTutorialMode && cMasterPrefs.Instance.CurrentQuestCard == 2
			&& cTutorial.tutorialStep == cTutorial.TutorialSteps.SpinQuestDialogClose) {
			cTutorial.ContinueTutorial();
		}
		
	}
	
	
	void Update()
	{
		if(!Initialzed)
			return;
		
		// Example: with lastTickStamp at 0, a frame at 1.2 s ticks and stores 1.2, and the next
		// tick waits until after 2.2 s.
		if(Time.time - lastTickStamp > 1.0f) {
			lastTickStamp = Time.time;
			cBlastOuts.Tick();
			cTableShields.Tick();
		}

        cTableFence.Tick();
	}

	void FixedUpdate()
	{		
		// Ticks are skipped only while both flags are false.
		if(gSimulation.initComplete == false && Initialzed == false)
		{
			return;
		}
		cTable.Tick();
		cTableCannon.Update();
		cBanker.TickLimiter();
	}
	
	void OnDestroy()
	{
		cLoadingView.Hide();
	}
}
