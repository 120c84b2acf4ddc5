using UnityEngine;

/// <summary>
/// Close button that deactivates the free shop dialog and the blocker behind it.
/// </summary>
public class eFreeShopDlgClose : MonoBehaviour
{
    public GameObject freeShopDlg;
    public GameObject FreeShopBlocker;
    private void OnClick()
    {
        NGUITools.SetActive(freeShopDlg, false);
        NGUITools.SetActive(FreeShopBlocker, false);
    }
}
