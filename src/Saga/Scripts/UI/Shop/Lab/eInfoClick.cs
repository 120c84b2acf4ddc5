using UnityEngine;

public class eInfoClick : MonoBehaviour
{
	public int sloteId;
	void OnClick()
	{
		DebugUtility.Debug.Log("Info Clicked");
		cCoinLab.ShowInfoDialog(sloteId);
	}
}
