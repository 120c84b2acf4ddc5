/*
 * Starts research in the slot read from this object's pButtonIndex.
 */
using UnityEngine;

public class eResearchBtnClicked : MonoBehaviour
{
	void OnClick()
	{
		int slotId = gameObject.GetComponent<pButtonIndex>().index;
		cCoinLab.StartResearch(slotId);
	}
}
