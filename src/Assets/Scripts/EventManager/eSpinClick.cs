/*
 * Opens the grand wheel and advances the tutorial when it is active. While a power-up is active it
 * only plays a sound.
 */
using UnityEngine;

public class eSpinClick : MonoBehaviour
{
    void OnClick ()
    {
        if (cHud.isPowerUpActive()) {
            cAudio.PlaySound(cAudio.Sound.tutorialProgress);
            return;
        }
        
        cAnalyticsInterface.MenuSelected("Spin");
        cUI.SetUI(cUI.UI.grandWheel);

        if (cTutorial.isTutorialMode)
        {
            cTutorial.SpinSelected();
        }
    }
}
