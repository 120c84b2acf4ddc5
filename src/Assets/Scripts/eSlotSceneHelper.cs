using UnityEngine;

public class eSlotSceneHelper : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

        // Opens the slot from Start, after every Awake in the scene has run.
        cSlot.OnOpen();
    }
}
