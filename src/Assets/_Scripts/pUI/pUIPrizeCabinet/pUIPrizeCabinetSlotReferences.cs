/*
 * Holds one cabinet slot's count labels and sell buttons for its yellow, blue and red tiers, plus
 * coin, bucks and prize-name labels.
 */
using UnityEngine;

public class pUIPrizeCabinetSlotReferences : MonoBehaviour {
	public UILabel countYellow;
	public UILabel countBlue;
	public UILabel countRed;
	public GameObject btnSellYellow;
	public GameObject btnSellBlue;
	public GameObject btnSellRed;
	public UILabel coinsLabel;
	public UILabel bucksLabel;
	public UILabel prizeNameLbl;
}
