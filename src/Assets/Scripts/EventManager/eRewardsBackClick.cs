/*
 * Sends the hud object messages to show the HUD and hide rewards.
 */
using UnityEngine;

public class eRewardsBackClick : MonoBehaviour
{
    public GameObject hud;

    void OnClick()
    {
        hud.SendMessage("ShowHud", true);
        hud.SendMessage("ShowRewards", false);
    }

}
