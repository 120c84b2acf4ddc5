using UnityEngine;

/// <summary>
/// OK button that asks cSlot to hide the pay table dialog.
/// </summary>
public class ePayTableDlgOk : MonoBehaviour
{

    void OnClick()
    {
        cSlot.HidePayTableDlg();
    }
}
