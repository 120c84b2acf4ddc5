/*
 * Opens the lab info dialog for the Inspector-set sloteId.
 */
using UnityEngine;

public class eInfoClick : MonoBehaviour
{
	public int sloteId;
	void OnClick()
	{
		Debug.Log("Info Clicked");
		cCoinLab.ShowInfoDialog(sloteId);
	}
}
