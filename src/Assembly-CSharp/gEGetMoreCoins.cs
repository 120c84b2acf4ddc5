using UnityEngine;
using Framework;
using Framework.States;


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
