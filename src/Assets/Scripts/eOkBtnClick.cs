using UnityEngine;

/// <summary>
/// OK button that hides the slot machine's diamond dialog.
/// </summary>
public class eOkBtnClick : MonoBehaviour
{
  
    void OnClick()
    {
        cSlot.HideDiamonddialog();
     }
}
