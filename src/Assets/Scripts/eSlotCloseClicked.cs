/*
 * Close button that leaves the slot machine for the main menu; it is ignored while the reels spin.
 */
using UnityEngine;

public class eSlotCloseClicked : MonoBehaviour
{

    public void OnClick()
    {
        if (!cSlot.isSpinning)
        {
            cSlot.OnClose();
            cUI.SetUI(cUI.UI.mainMenu);
        }
    }
}
