/*
 * Shop close button. With the free shop open, it either returns to the main menu (redirect set) or
 * only hides the free shop; otherwise it returns to the main menu.
 */
using UnityEngine;

public class eShopCloseClicked : MonoBehaviour 
{
    public void OnClick()
    {
        if (cShop.isFreeShopOpen)
        {
            if (cShop.isFreeShopRedirect)
            {
                cUI.SetUI(cUI.UI.mainMenu);
            }
            else
            {
                cShop.HideFreeShopUI();
            }
        }
        else
        {
            cUI.SetUI(cUI.UI.mainMenu);
        }
    }
}
