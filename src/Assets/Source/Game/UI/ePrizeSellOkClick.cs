/*
 * A click confirms the sale of the chosen prize and colour.
 */
using UnityEngine;

public class ePrizeSellOkClick : MonoBehaviour
{
	void OnClick()
	{
		cPrizeCabinet.SellPrizes();
	}
}
