/*
 * Button that has cSlot highlight the "coming soon" state.
 */
using UnityEngine;

public class eSpin : MonoBehaviour
{
    void OnClick()
    {
        cSlot.HighlightComingSoon();

    }
}
