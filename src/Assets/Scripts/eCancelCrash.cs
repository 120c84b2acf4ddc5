/*
 * Click handlers for the two crash dialog buttons, each passing its click to cCrashController.
 */
using UnityEngine;

public class eSubmitCrash : MonoBehaviour
{

    void OnClick()
    {
        cCrashController.HandleSubmitClick();
    }
}
public class eCancelCrash : MonoBehaviour
{

    void OnClick()
    {
        cCrashController.HandleCancelClick();
    }
}
