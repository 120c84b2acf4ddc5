/*
 * A click on a sell button opens the dialog for its prize and colour.
 */
using UnityEngine;

public class ePrizeSellClick : MonoBehaviour
{
	void OnClick()
	{
		cPrizeCabinet.ShowSellDialog(gameObject);
	}
}
