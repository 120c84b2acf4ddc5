using UnityEngine;

/// <summary>
/// OK button that hides the wheel's diamond dialog.
/// </summary>
public class eOkWheelBtnClick : MonoBehaviour {

    void OnClick()
    {
        cWheel.HideDiamondDialog();
    }

}
