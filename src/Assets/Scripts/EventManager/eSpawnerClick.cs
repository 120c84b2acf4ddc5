/*
 * Click handler that switches the UI to the spawner screen.
 */
using UnityEngine;

public class eSpawnerClick : MonoBehaviour
{
    void OnClick ()
    {
        cUI.SetUI(cUI.UI.spawner);
    }
}
