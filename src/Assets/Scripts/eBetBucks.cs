/*
 * Bet button that moves the bucks bet index up one step and has cSlot apply it.
 */
using UnityEngine;

public class eBetBucks : MonoBehaviour
{

    void OnClick()
    {
        cSlot.betBucksFactorIndex++;
        cSlot.UpdateBetBucks();
    }
}
