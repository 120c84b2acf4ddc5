/*
 * Clicking starts the event bundle purchase through cShop.BuyEBundle.
 */
using UnityEngine;

public class eHudBuyEventClick : MonoBehaviour
{
	void OnClick() 
	{
		cShop.BuyEBundle();
	}
}
