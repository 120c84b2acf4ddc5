/*
 * Reports a click on a box with its boxNum, which initializeDialogs sets to 0 to 2.
 */
using UnityEngine;

public class eMultiPowerBoxClick : MonoBehaviour
{

    public int boxNum;

    void OnClick()
    {
        Debug.Log("MultiPowerBox Clicked");
        CEventDialogs.MultiPowerBoxClicked(gameObject,boxNum);
    }
}
