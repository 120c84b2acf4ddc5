/*
 * Holds a hud reference; its OnClick body is empty.
 */
using UnityEngine;

public class eRewardsClick : MonoBehaviour
{
    public GameObject hud;

    void OnClick ()
    {
    }
}
