/*
 * Dev button that asks cDevSpawner to reset the table when clicked.
 */
using UnityEngine;

public class ResetTable : MonoBehaviour {

    public void OnClick()
    {
        cDevSpawner.ResetTable();
    }


}
