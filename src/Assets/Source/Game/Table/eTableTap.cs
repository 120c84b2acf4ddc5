/*
 * Drops a coin at a random x from -4.4 to -1.3 when clicked.
 */
using UnityEngine;

public class eTableTap : MonoBehaviour
{
	void OnClick()
	{
		cSpawner.DropCoin(new Vector3(-4.4f + (Random.value * 3.1f), 6f, 0.5f));
	}
}
