/*
 * Clicking opens the need-coins dialog, except while the tutorial runs.
 */
using UnityEngine;


public class eGetMoreCoins : MonoBehaviour
{
    void OnClick()
    {
        if (cTutorial.isTutorialMode)
        {
            return;
        }
        cHudDialogs.ShowNeedCoinsDialog();
    }
}
