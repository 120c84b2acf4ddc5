/*
 * Zombify plays a sound and a grab effect, then a coroutine takes each coin in turn, 0.1 s apart.
 * It disables the coin's collider, attaches smoke and destroys the coin 1.5 s later.
 */
using UnityEngine;
using System.Collections.Generic;

public class ZombieHelper : MonoBehaviour
{
	/// <summary>
	/// Static, so it is shared by all instances; while the coroutine runs, Zombify ignores new
	/// calls.
	/// </summary>
	public static bool busy = false;
	
	public GameObject pfx_zombie_smoke;
	public GameObject pfx_zombie_grab;
	public GameObject zombieWarning;
	
	List<GameObject> zombieCoins;
	
	public void Zombify (List<GameObject> inputZombieCoins)
	{
		if(busy)
			return;
		
		cAudio.PlaySound(cAudio.Sound.zombies);
		
		Instantiate(pfx_zombie_grab, new Vector3(-2.82f,-0.66f,2.77f), Quaternion.Euler(0,0,0));
		
		zombieCoins = inputZombieCoins;
		
		// With an empty list no coroutine starts and no dialog is shown.
		if(zombieCoins.Count>0)
			StartCoroutine("HandleZombieCoins");
	}
	
	System.Collections.IEnumerator HandleZombieCoins ()
	{
		busy = true;
		
		foreach(GameObject zombieCoin in zombieCoins)
		{
            if(zombieCoin == null)
            {

            }
            else { 
		    zombieCoin.GetComponent<MeshCollider>().enabled = false;
		
		    Transform coinTransform = zombieCoin.transform;
		
		    GameObject smokefx = (GameObject)Instantiate(pfx_zombie_smoke, coinTransform.position, Quaternion.Euler(0,0,0));
		
		    smokefx.transform.parent = zombieCoin.transform;
		
		    Destroy(zombieCoin, 1.5f);
		
		    yield return new WaitForSeconds(0.1f);
		}
		}
		
		busy = false;

		// The dialog is skipped when isZombiedlgShownOnTap is set; the flag is cleared either way.
		if(!gSimulation.isZombiedlgShownOnTap)
		cHudDialogs.ShowZombieDialog();

		gSimulation.isZombiedlgShownOnTap = false;
	}
}
