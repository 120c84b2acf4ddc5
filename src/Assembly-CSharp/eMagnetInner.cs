/*
 * Flags coins tagged smallCoin as touching the magnet while they are inside this trigger and
 * clears the flag when they leave; each such coin must carry pCoinState.
 */
using UnityEngine;

public class eMagnetInner : MonoBehaviour
{
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "smallCoin")
        {
            pCoinState coin = other.GetComponent<pCoinState>();
            coin.touchingMagnet = true;
        }
    }
    void OnTriggerExit(Collider other)
    {
        if (other.tag == "smallCoin")
        {
            pCoinState coin = other.GetComponent<pCoinState>();
            coin.touchingMagnet = false;
        }
    }
}
