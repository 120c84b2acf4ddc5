/*
 * Starts a slot spin from the spin button or from a drag on the handle. A button click animates
 * the handle and spins at once. A drag animates the handle and spins 0.2 s later.
 */
using UnityEngine;
using System.Collections;

public class eSpinSlotMachineClick : MonoBehaviour {

    public enum Type { btn,handle};
    public Type type;
    bool handleDragged = false;

    void OnClick()
    {
        if (type == Type.btn)
        {
            cSlot.AnimateHandle();
            cSlot.SpinSlots();
        }
    }
    void OnDrag(Vector2 touchDelta)
    {
        if (!cSlot.isSpinning)
        {
            // Drag events keep arriving while the finger moves, and the handleDragged latch lets
            // only the first one start a spin until StartSpin clears it.
            if (!handleDragged)
            {
                if (type == Type.handle)
                {
                    handleDragged = true;
                    cSlot.AnimateHandle();
                    StartCoroutine("StartSpin");
                }
            }
        }
    }
    IEnumerator StartSpin()
    {
        yield return new WaitForSeconds(0.2f);
        handleDragged = false;
        cSlot.SpinSlots();
    }
   
}
