/*
 * Dev button that makes cDevSpawner's next spawn a bonus coin.
 */
using UnityEngine;

public class SpawnBonus : MonoBehaviour {

    public void OnClick()
    {
        cDevSpawner.nextSpawn = cDevSpawner.coinRefData.coinTypeBonus;
    }

 
}
