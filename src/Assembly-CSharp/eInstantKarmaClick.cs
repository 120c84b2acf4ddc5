using UnityEngine;


public class eInstantKarmaClick : MonoBehaviour 
{
	public int karmaType;

	void OnClick()
	{
		gSimulation.isMenuRedirected = false;
		cInstantKarma.GetInstantKarma(karmaType);
        if(karmaType == 7)
        {
            cMasterPrefs.Instance.InstantKarmaFreeTryGumBall = true;
        }
        if (karmaType == 9)
        {
            cMasterPrefs.Instance.InstantKarmaFreeTryCandyWalls = true;
        }
        if (karmaType == 8)
        {
            cMasterPrefs.Instance.InstantKarmaFreeTryMegaDozer = true;
        }
        if (karmaType == 10)
        {
            cMasterPrefs.Instance.InstantKarmaFreeTryCocaWind = true;
        }
	}
}
