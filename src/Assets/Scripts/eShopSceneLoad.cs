using UnityEngine;

public class eShopSceneLoad : MonoBehaviour
{
	// Use this for initialization
    void Awake()
    {
        // Registers this object with the shop in Awake, ahead of every Start.
        cShop.OnOpen(gameObject);
	}
	
}
