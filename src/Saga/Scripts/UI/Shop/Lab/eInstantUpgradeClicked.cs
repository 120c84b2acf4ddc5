/*
 * Requests an instant upgrade for the slot given by this object's pButtonIndex.
 */
using UnityEngine;

public class eInstantUpgradeClicked : MonoBehaviour
{
    void OnClick()
    {
        int slotId = gameObject.GetComponent<pButtonIndex>().index;
        cCoinLab.DoInstantUpgrade(slotId);
    }
}
