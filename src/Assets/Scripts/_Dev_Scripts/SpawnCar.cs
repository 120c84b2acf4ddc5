/*
 * Dev button that picks entry 0, 1 or 2 of prizeEight for the next spawn.
 */
using UnityEngine;

public class SpawnCar : MonoBehaviour {

    public void OnClick()
    {
        cDevSpawner.nextSpawn = cDevSpawner.coinRefData.prizeEight[Random.Range(0,3)];
    }

 
}
