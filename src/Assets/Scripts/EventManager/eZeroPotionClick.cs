/*
 * Click handler that shows the need-potion dialog only when the potion count is zero or less.
 */
using UnityEngine;

public class eZeroPotionClick : MonoBehaviour
{
    void OnClick ()
    {
        if (cMasterPrefs.Instance.InstantKarmaCount <= 0)
            cHudDialogs.showNeedPotionDialog();
    }
}
