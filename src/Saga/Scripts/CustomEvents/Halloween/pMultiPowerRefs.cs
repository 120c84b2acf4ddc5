/*
 * Inspector references for the multi-power dialog; CEventDialogs finds this component on the
 * object named EventRefs.
 */
using UnityEngine;

public class pMultiPowerRefs : MonoBehaviour
{
    public GameObject screen1;
    public GameObject screen2;
    public GameObject[] boxes;
    public UILabel powerUpCountlbl;
    public GameObject[] multiPowerBtns;
    public GameObject[] multiPowerSelected;
    public GameObject Box;
    public UILabel[] numberLbls;
}
