/*
 * A click closes the sell dialog without selling anything.
 */
using UnityEngine;

public class ePrizeSellCancelClick : MonoBehaviour
{
	void OnClick()
	{
		cPrizeCabinet.CloseSellDialog();
	}
}
