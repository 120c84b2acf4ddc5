/*
 * Speeds up the upgrade in the slot read from pButtonIndex.
 */
using UnityEngine;

public class eSpeedUpBtnClicked : MonoBehaviour
{
	void OnClick()
	{
		int slotId = gameObject.GetComponent<pButtonIndex>().index;
		cCoinLab.DoSpeedUpUpgrade(slotId);

	}
}
