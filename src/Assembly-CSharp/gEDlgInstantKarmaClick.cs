using UnityEngine;
using Framework;
using Framework.States;

public class eDlgInstantKarmaClick : MonoBehaviour {

    public int karmaType;

    void OnClick() {
        cInstantKarma.GetInstantKarma(karmaType);
    }

}
