/*
 * Click handler that sets the menu-redirect flag, then switches to the quest UI.
 */
using UnityEngine;

public class eProfileQuestClick : MonoBehaviour
{
    #region MethodsMono

    private void OnClick()
    {
        gSimulation.isMenuRedirected = true;
        cUI.SetUI(cUI.UI.quest);
    }

    #endregion
}
