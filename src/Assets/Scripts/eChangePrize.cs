/*
 * Opens the change-upcoming-prize dialog on click, except during the tutorial.
 */
using UnityEngine;

public class eChangePrize : MonoBehaviour
{
    void OnClick()
    {
        if (cTutorial.isTutorialMode) return;

        cHudDialogs.ShowChangeUpcomingDialog();
    }
}
