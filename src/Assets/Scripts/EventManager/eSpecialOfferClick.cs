/*
 * Click handler that shows the special offer dialog.
 */
using UnityEngine;

public class eSpecialOfferClick : MonoBehaviour
{
    void OnClick ()
    {
        cHudDialogs.ShowSpecialOfferDialog();
    }
}
