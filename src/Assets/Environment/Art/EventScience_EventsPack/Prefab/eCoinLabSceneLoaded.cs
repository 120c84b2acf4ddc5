/*
 * Hands its own GameObject to cCoinLab.OnOpen as soon as it awakes.
 */
using UnityEngine;

public class eCoinLabSceneLoaded : MonoBehaviour
{
    void Awake()
    {
        cCoinLab.OnOpen(gameObject);
    }
}
