/*
 * Click handler that opens the tutorial video URL externally.
 */
using UnityEngine;

public class eTutorialClick : MonoBehaviour
{
    void OnClick()
    {
        Application.OpenURL(gSimulation.tutorialVideoUrl);
    }
}
