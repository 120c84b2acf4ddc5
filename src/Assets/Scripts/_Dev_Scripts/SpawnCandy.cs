/*
 * Dev button that picks entry 0, 1 or 2 of prizeOne for the next spawn.
 */
using UnityEngine;

public class SpawnCandy : MonoBehaviour {

    public void OnClick()
    {
        cDevSpawner.nextSpawn = cDevSpawner.coinRefData.prizeOne[Random.Range(0, 3)];
    }

 
}
