using UnityEngine;

public class eShopSceneHelper : MonoBehaviour
{

	// Use this for initialization
	void Awake () 
    {
        // Runs in Awake so the shop is opened before any Start in the scene.
        cShop.OnOpen(gameObject);
	}
}
