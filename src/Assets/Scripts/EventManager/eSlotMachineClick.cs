/*
 * Opens the slot machine, but while a power-up is active it only plays a sound.
 */
using UnityEngine;

public class eSlotMachineClick : MonoBehaviour
{
    void OnClick ()
    {
        if (cHud.isPowerUpActive()) {
            cAudio.PlaySound(cAudio.Sound.tutorialProgress);
            return;
        }

        cAnalyticsInterface.MenuSelected("Slot");
        cUI.SetUI(cUI.UI.slotMachine);
    }
}
