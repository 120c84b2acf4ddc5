/*
 * Opens the prize cabinet, but while a power-up is active it only plays a sound.
 */
using UnityEngine;

public class ePrizeCabinetClick : MonoBehaviour
{
	public void OnClick ()
    {
        if (cHud.isPowerUpActive()) {
            cAudio.PlaySound(cAudio.Sound.tutorialProgress);
            return;
        }
        
        cAnalyticsInterface.MenuSelected("Prizes");
        cUI.SetUI(cUI.UI.prizeCabinet);
	}
}
