/*
 * Holds nine firework objects: purple, red and yellow for each of three variants, plain, Quest and
 * Slot.
 */
using UnityEngine;
public class pFireworksReferences : MonoBehaviour {

	public GameObject purpleFireworks;
	public GameObject redFireworks;
	public GameObject yellowFireworks;
	public GameObject purpleFireworksQuest;
	public GameObject redFireworksQuest;
	public GameObject yellowFireworksQuest;
	public GameObject purpleFireworksSlot;
	public GameObject redFireworksSlot;
	public GameObject yellowFireworksSlot;

}
