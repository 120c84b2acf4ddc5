using UnityEngine;

public class eBuyBumperSaleOffer : MonoBehaviour
{
	void OnClick()
	{
		cShop.BuyIBundle();
	}
}
