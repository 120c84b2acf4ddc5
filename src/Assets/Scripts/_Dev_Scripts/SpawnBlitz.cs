/*
 * Dev button that makes cDevSpawner's next spawn a blitz coin.
 */
using UnityEngine;

public class SpawnBlitz : MonoBehaviour {

    public void OnClick()
    {
        cDevSpawner.nextSpawn = cDevSpawner.coinRefData.coinTypeBlitz;
    }

 
}
