/*
 * Holds the inspector-assigned main HUD prefab and its blast-outs counterpart.
 */
using UnityEngine;

public class pUICommonReferences : MonoBehaviour {
	//--------------------------------------------------------------------------
	// HUD prefabs
	public GameObject uiMainHud;
	public GameObject uiMainHudBlastOuts;
}
