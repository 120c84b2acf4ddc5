/*
 * Click handler that opens the user profile screen through cMainMenu.
 */
using UnityEngine;

public class eProfileClick : MonoBehaviour
{
    #region MethodsMono

    private void OnClick()
    {
        cMainMenu.ShowUserProfile();
    }

    #endregion
}
