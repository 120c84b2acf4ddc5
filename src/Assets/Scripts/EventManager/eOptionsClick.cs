/*
 * Opens options, but while a power-up is active it only plays a sound; otherwise it logs the menu
 * choice first.
 */
using UnityEngine;

public class eOptionsClick : MonoBehaviour
{
    public void OnClick ()
    {
        if (cHud.isPowerUpActive()) {
            cAudio.PlaySound(cAudio.Sound.tutorialProgress);
            return;
        }
        
        cAnalyticsInterface.MenuSelected("Options");
        cUI.SetUI(cUI.UI.options);
    }
}
