/*
 * Clicking grants the instant karma whose type index is set in karmaType.
 */
using UnityEngine;

public class eDlgInstantKarmaClick : MonoBehaviour {

    public int karmaType;

    void OnClick() {
        cInstantKarma.GetInstantKarma(karmaType);
    }

}
