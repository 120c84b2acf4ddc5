/*
 * Bet button that moves the gold bet index up one step and has cSlot apply it.
 */
using UnityEngine;

public class eBet : MonoBehaviour {

    void OnClick()
    {
        cSlot.betGoldFactorIndex++;
        cSlot.UpdateBet();
    }
}
