/*
 * Dev button that picks entry 0, 1 or 2 of prizeThree for the next spawn.
 */
using UnityEngine;

public class SpawnBoomBox : MonoBehaviour {

    public void OnClick()
    {
        cDevSpawner.nextSpawn = cDevSpawner.coinRefData.prizeThree[Random.Range(0, 3)];
    }

 
}
