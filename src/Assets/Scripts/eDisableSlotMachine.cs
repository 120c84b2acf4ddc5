/*
 * When the platform's store slot-machine switch is off, hides the slot machine on awake and moves
 * the spin button to a fixed local position.
 */
using UnityEngine;

public class eDisableSlotMachine : MonoBehaviour {

    public GameObject SlotMachine;
    public GameObject Spin;

    void Awake()
    {
        if (!mmPlatformManager.getInstance().IsStoreSlotMachineSwitchOn())
        {
            SlotMachine.SetActive(false);
            Spin.transform.localPosition = new Vector3(185f, -26.8f, 0f);
        }
    }
}
