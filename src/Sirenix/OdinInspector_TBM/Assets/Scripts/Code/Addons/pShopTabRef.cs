/*
 * Updates one shop entry's price label and strike-through object from the base price set in the
 * Inspector. UpdateCell chooses ShowCutPrice or HideCutPrice, then calls
 * UpdatePercentageExtaLabel.
 */
using UnityEngine;

public class pShopTabRef : MonoBehaviour
{
    public UILabel priceLbl;

    public GameObject cutPrice;

    public float price = 0.0f;

    public UILabel percentageExtraLabel;

    public int Qunatity;

    public eBuyShopItem buyBtnValues;

    [HideInInspector]
    public bool isSaleEnabled = false;

	public GameObject saleBanner;

    public void UpdateCell(float salefactor, bool shouldShow)
    {
        if (cutPrice == null)
            return;
      

        if (shouldShow)
        {
            ShowCutPrice(salefactor);
        }
        else
        {
            HideCutPrice();
        }

        UpdatePercentageExtaLabel();
    }

    private void ShowCutPrice(float salefactor)
    {      
        NGUITools.SetActive(cutPrice, true);

        // salefactor is the fraction taken off the price. For example, price 6 with salefactor
        // 0.25 gives 6 - 1.5 = 4.5, which is rounded to two decimals and shown after the literal
        // prefix. Hiding only deactivates cutPrice and leaves this text as it is.
        float precalculatedPrice = price - (price * salefactor);

        priceLbl.text = "￥aa" + System.Math.Round(precalculatedPrice, 2);
    }

    private void HideCutPrice()
    {
        NGUITools.SetActive(cutPrice, false);
    }

    private void UpdatePercentageExtaLabel()
    {
    }
}
