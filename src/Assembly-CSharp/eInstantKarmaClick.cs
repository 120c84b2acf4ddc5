/*
 * Clicking grants the chosen instant karma. For four karma types it also sets that type's free-try
 * flag in cMasterPrefs; other types set no flag.
 */
using UnityEngine;


public class eInstantKarmaClick : MonoBehaviour 
{
	public int karmaType;

	void OnClick()
	{
		// Clears the menu redirect flag before the karma is granted.
		gSimulation.isMenuRedirected = false;
		cInstantKarma.GetInstantKarma(karmaType);
        if(karmaType == (int)cTableCurrentKarmas.KarmaType.PigmyAmbush)
        {
            cMasterPrefs.Instance.InstantKarmaFreeTryGumBall = true;
        }
        if (karmaType == (int)cTableCurrentKarmas.KarmaType.WoodFence)
        {
            cMasterPrefs.Instance.InstantKarmaFreeTryCandyWalls = true;
        }
        if (karmaType == (int)cTableCurrentKarmas.KarmaType.AngryGod)
        {
            cMasterPrefs.Instance.InstantKarmaFreeTryMegaDozer = true;
        }
        if (karmaType == (int)cTableCurrentKarmas.KarmaType.SpiritCall)
        {
            cMasterPrefs.Instance.InstantKarmaFreeTryCocaWind = true;
        }
	}
}
