/*
 * On click, applies the Inspector-chosen wishType through CEventDialogs.GrantWish.
 */
using UnityEngine;

public class eGrantAWishBtnClicks : MonoBehaviour
{
    public GrantAWishRewardTypes wishType;

    void OnClick()
    {
        Debug.Log("GrantAwishClick");
        CEventDialogs.GrantWish(wishType);
    }
}
