/*
 * Switches the coin lab to the Chip upgrade tab, passing false.
 */
using UnityEngine;

public class eCoinUpgradesClicked : MonoBehaviour
{
    void OnClick()
    {
        cCoinLab.SetTab(UpgradeType.Chip, false);
    }
}
