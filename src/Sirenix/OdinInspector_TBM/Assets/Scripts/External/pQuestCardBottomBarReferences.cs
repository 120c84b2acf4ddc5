/*
 * Holds the two labels for bonus coins and party bucks.
 */
using UnityEngine;

public class pQuestCardBottomBarReferences : MonoBehaviour{
    public UILabel currentBonusCoins, currentPartyBucks;
}
