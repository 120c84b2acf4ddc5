/*
 * Outside the tutorial, clicking plays a sound and opens the instant karma dialog.
 */
using UnityEngine;

public class eHudInstantKarmaClick : MonoBehaviour
{
	void OnClick() 
	{
		if(cTutorial.isTutorialMode)
		{
			return;
		}
		cAudio.PlaySound(cAudio.Sound.InstantKarmaOpen);
		cInstantKarma.ShowInstantKarmaDialog();
	}
}
