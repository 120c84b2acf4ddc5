/*
 * Opens the grand wheel, but while a power-up is active it only plays a sound.
 */
using UnityEngine;

public class eSpinSlotsClick : MonoBehaviour
{
    void OnClick ()
    {
        if (cHud.isPowerUpActive()) {
            cAudio.PlaySound(cAudio.Sound.tutorialProgress);
            return;
        }
        
        cAnalyticsInterface.MenuSelected("Spin");
        cUI.SetUI(cUI.UI.grandWheel);
    }
}
