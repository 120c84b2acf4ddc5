/*
 * Groups inspector-assigned references for one slot entry: level stars, a fill bar and its cover,
 * research, speed-up, instant and quest buttons, cost, count, name, level and time labels, and
 * maxed-out and unlock-state objects. It holds no logic.
 */
using UnityEngine;
using System.Collections.Generic;

public class pSlotReferences : MonoBehaviour {
	
	public List<GameObject> levelStars;
	public GameObject fillBar;
	public GameObject fillBarCover;
	public GameObject btnResearch;
	public GameObject btnSpeedUp;
	public GameObject btnInstant;
	public List<GameObject> checks;
	public UILabel lblInstantCost;
	public UILabel lblSpeedUpCost;
	public UILabel lblCount1;
	public UILabel lblCount2;
	public UILabel lblCount3;
	public UILabel lblName;
	public UILabel lblLevel;
	public UILabel lblTime;

	public GameObject maxedOut;
	public GameObject imgIcon;
	public GameObject bgNeon;
	
	public GameObject btnQuest;
	
	public GameObject unlockStates;
}
