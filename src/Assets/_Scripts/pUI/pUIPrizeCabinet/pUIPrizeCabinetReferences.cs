/*
 * Holds inspector-assigned references for the prize cabinet: two slot arrays, a scroll detector
 * and drag camera, coin and bucks labels with floating counterparts, two header and footer
 * variants, and the sell dialog with its prize name, image and blocker.
 */
using UnityEngine;

public class pUIPrizeCabinetReferences : MonoBehaviour {
	//--------------------------------------------------------------------------
	// Current slot sprite set
	public GameObject[] slots;
	public GameObject[] Vodooslots;
	public BoxCollider scrollDetector;
	public GameObject dragCamera;
	public UILabel coinsLabel;
	public UILabel bucksLabel;
	public GameObject floatingBucks;
	public GameObject floatingCoins;
	// Header and footer
	public GameObject carnivalHF;
	public GameObject vodoHF;
	public GameObject closeBtn;
	public GameObject topNotchA;
	public GameObject topNitchB;
	//--------------------------------------------------------------------------
	// Sell all dialog and it's contents
	public GameObject sellDialog;
	public UILabel dlgPrizeName;
	public UISprite dlgPrizeImg;
	public GameObject dialogBlocker;

	public UISprite glowTint;
}
