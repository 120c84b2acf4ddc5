/*
 * Connects a purchase-mode button to the payment SDK. Purchase stores the product id, price and
 * name in static fields, and a later click on an SMS or web button passes them to mmSDKDelegate
 * with mode "0" or "1". The NONE button hides refs and reports a cancelled purchase to cShop.
 * Purchase must therefore be called before an SMS or web click.
 */
using UnityEngine;

public class eSwitchPurchaseMode : MonoBehaviour {

    public PurchaseMode type;
    private static bool runOnce = true;
    public bool SwitchMode;
    public GameObject refs;
    private static string pid;
    private static string price;
    private static string ProductName;


    /// <summary>
    /// Set in Awake, so it points to the most recently awakened button.
    /// </summary>
    private static eSwitchPurchaseMode instance;
    public static eSwitchPurchaseMode getInstance()
    {
        return instance;
    }
	// Use this for initialization
	void Awake () 
    {
        instance = this;
	    // runOnce is static, so refs is hidden only on the first Awake in the process, not on
	    // later scene loads.
	    if (runOnce)
        {
            refs.SetActive(false);
            runOnce = false;
        }
        
	}
	
    
    public void OnClick()
    {
        if (type == PurchaseMode.NONE)
        {
            refs.SetActive(false);
            cShop.PurchaseCanceled(string.Empty);
        }

        if (type == PurchaseMode.SMS_purchase)
        {
            mmSDKDelegate.getInstance().StartPurchase(pid, price, ProductName,"0");
        }
        if (type == PurchaseMode.WEB_purchase)
        {
            mmSDKDelegate.getInstance().StartPurchase(pid, price, ProductName,"1");
        }
   }
    public void Purchase(string m_pid,string m_price,string m_ProductName)
    {
        pid = m_pid;
        price = m_price;
        ProductName = m_ProductName;
    }
    /// <summary>
    /// Needs some instance to have run Awake first; until then getInstance returns null and this
    /// throws.
    /// </summary>
    public static void SetActive(bool active)
    {
        getInstance().refs.SetActive(active);
    }
}
