using UnityEngine;

/// <summary>
/// This is attached to a main table coin. It plays a sound on dropping.
/// It is removed after playing.
/// </summary>
public class eCoinLand : MonoBehaviour
{
    void OnCollisionEnter(Collision collision)
    {
        // this occurs for both long and short drops, but it is to check the state of the object before the sound plays.
        pCoinState state = gameObject.GetComponent<pCoinState>();

        // A coin plays its landing sound once: canPlaySound is cleared and this component
        // destroyed afterwards.
        if (state == null || state.canPlaySound == false) return;

        bool longDrop = false;
        // A first contact above y = 0 plays preDrop and marks a long drop. The next contact at or
        // below 0 plays coinDropLong. A low contact without a prior high one plays coinDropShort.
        if (collision.contacts[0].point.y > 0)
        {
            longDrop = true;
        }

        if (longDrop && state.playLongDropSound == false)
        {
            cAudio.PlaySound(cAudio.Sound.preDrop);
            state.playLongDropSound = true;
        }
        else if (!longDrop && state.playLongDropSound == true)
        {
            cAudio.PlaySound(cAudio.Sound.coinDropLong);
            state.canPlaySound = false;
            Destroy(gameObject.GetComponent<eCoinLand>());
        }
        else if (!longDrop)
        {
            cAudio.PlaySound(cAudio.Sound.coinDropShort);
            state.canPlaySound = false;
            Destroy(gameObject.GetComponent<eCoinLand>());
        }
    }
}
