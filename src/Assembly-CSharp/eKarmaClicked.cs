/*
 * Fires the current table's karma power when the play area is tapped. OnClick first asks
 * isPowerUpActive whether that power is already running. If it is not, OnClick starts the matching
 * table effect, logs it with a fill bucket, resets the HUD karma and marks the tutorial step done.
 * isPowerUpActive checks only Shield, MegaDozer, Tornado, Cannon and Quake and reports false for
 * every other type, so this check never blocks the others.
 */
using UnityEngine;

public class eKarmaClicked : MonoBehaviour 
{

	void OnClick()
	{
		// During the tutorial, only the SelectPowerUp step lets the tap through.
		if(cTutorial.isTutorialMode && cTutorial.tutorialStep != cTutorial.TutorialSteps.SelectPowerUp)
		{
			return;
		}
		string karmaName = string.Empty;
		int karmaType = 0;
		int currentTableKarmaType = cTableCurrentKarmas.GetKarmaTypeForCurrentTable();

		if(!isPowerUpActive(currentTableKarmaType))
		{	
			if(currentTableKarmaType == (int)cTableCurrentKarmas.KarmaType.Cannon) 
			{
				karmaName = "CoinCannon";
				karmaType = (int)cTableCurrentKarmas.KarmaType.Cannon;
				cTableCannon.Launch();
			}
			else if(currentTableKarmaType == (int)cTableCurrentKarmas.KarmaType.Shield)
			{
				karmaName = "CoinShield";
				karmaType = (int)cTableCurrentKarmas.KarmaType.Shield;
				cTableShields.LaunchShields();
			}
			else if(currentTableKarmaType == (int)cTableCurrentKarmas.KarmaType.MegaDozer) 
			{
				karmaName = "MegaDozer";
				karmaType = (int)cTableCurrentKarmas.KarmaType.MegaDozer;
				cTable.DoMegaDozer();
			}
			else if(currentTableKarmaType == (int)cTableCurrentKarmas.KarmaType.Quake) 
			{
				karmaName = "CoinQuake";
				karmaType = (int)cTableCurrentKarmas.KarmaType.Quake;
				cTable.DoCoinQuake();
			}
			else if(currentTableKarmaType == (int)cTableCurrentKarmas.KarmaType.Tornado) 
			{
				karmaName = "Tornado";
				karmaType = (int)cTableCurrentKarmas.KarmaType.Tornado;
				cTable.DoTornado();
			}
			else if(currentTableKarmaType == (int)cTableCurrentKarmas.KarmaType.PigmyAmbush) 
			{
				karmaName = "PigmyAmbush";
				karmaType = (int)cTableCurrentKarmas.KarmaType.PigmyAmbush;
				cTable.DoPigme();
			}
			else if(currentTableKarmaType == (int)cTableCurrentKarmas.KarmaType.WoodFence) 
			{
				karmaName = "JungleFence";
				karmaType = (int)cTableCurrentKarmas.KarmaType.WoodFence;
				cTable.DoFence();
			}
			else if(currentTableKarmaType == (int)cTableCurrentKarmas.KarmaType.AngryGod) 
			{
				karmaName = "MonkeyMegaDozer";
				karmaType = (int)cTableCurrentKarmas.KarmaType.AngryGod;
				cTable.ActivateAngryMonkeyMegaDozer();
			}
			else if(currentTableKarmaType == (int)cTableCurrentKarmas.KarmaType.AngryStorm) 
			{
				karmaName = "MonkeyDrum";
				karmaType = (int)cTableCurrentKarmas.KarmaType.AngryStorm;
				cTable.DoCoinQuakeEgypt();
			}
			else if(currentTableKarmaType ==  (int)cTableCurrentKarmas.KarmaType.SpiritCall) 
			{
				karmaName = "SpiritCall";
				karmaType = (int)cTableCurrentKarmas.KarmaType.SpiritCall;
				cTable.DoSpirt();
			}

			// The fill is read before the ResetKarma call below. For example, with a midKarma of
			// 50 and a maxKarma of 100, a fill of 70 logs Karma Mid, 100 logs Karma Max and 30
			// logs Karma Min.
			float currentTableKarma = cTableCurrentKarmas.GetKarmaFillForCurrentTable();
			if(currentTableKarma >= gEconomy.generalSettings.maxKarma)
			{
				cAnalyticsInterface.PlayAreaPU(karmaName,"Karma Max");
			}
			else if(currentTableKarma >= gEconomy.generalSettings.midKarma)
			{
				cAnalyticsInterface.PlayAreaPU(karmaName,"Karma Mid");
			}
			else
			{
				cAnalyticsInterface.PlayAreaPU(karmaName,"Karma Min");
			}
			cHud.ResetKarma();
			cTutorialData.MarkKarmaUseStepCompleted();
			cHud.DisableTapHere();
		}

		// This runs even when the power was already active, so the tutorial still advances.
		if(cTutorial.isTutorialMode && cTutorial.tutorialStep == cTutorial.TutorialSteps.SelectPowerUp)
		{
			cTutorial.PowerUpSelected();
		}
	}

	/// <summary>
	/// Maps each checked karma type to its cTable query; any other value returns false.
	/// </summary>
	public static bool isPowerUpActive(int KarmaType) {
		if(KarmaType == (int)cTableCurrentKarmas.KarmaType.Shield) 
		{
			return cTable.isShieldActive();
		} 
		else if(KarmaType == (int)cTableCurrentKarmas.KarmaType.MegaDozer) 
		{
			return cTable.isMegaDozerActive();
		} 
		else if(KarmaType == (int)cTableCurrentKarmas.KarmaType.Tornado) 
		{
			return cTable.isTornadoActive();
		} 
		else if(KarmaType == (int)cTableCurrentKarmas.KarmaType.Cannon) 
		{
			return cTable.isCannonActive();
		} 
		else if(KarmaType == (int)cTableCurrentKarmas.KarmaType.Quake) 
		{
			return cTable.isQuakeOn();
		}
		return false;
	}
}
