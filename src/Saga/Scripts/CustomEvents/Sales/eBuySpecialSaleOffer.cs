/*
 * On click, logs it and opens the event sale offer dialog.
 */
using UnityEngine;

public class eBuySpecialSaleOffer : MonoBehaviour 
{
	void OnClick()
	{
		Debug.Log("Click");
		cHudDialogs.ShowEventSaleOfferDialog();
	}
}
