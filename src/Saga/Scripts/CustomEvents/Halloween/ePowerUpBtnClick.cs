/*
 * Disables its own collider against double picks, activates its third child, then submits
 * PowerUpId.
 */
using UnityEngine;

public class ePowerUpBtnClick : MonoBehaviour {

    public int PowerUpId;

    void OnClick()
    {
        Debug.Log("PowerUpClicked");
        gameObject.GetComponent<BoxCollider>().enabled = false;
        NGUITools.SetActive(gameObject.transform.GetChild(2).gameObject, true);
        CEventDialogs.MultiPowerBtnClick(PowerUpId);
    }
}
