/*
 * Shop button that sends a click to the cShop purchase method for the item type set in the
 * Inspector. Each of the seventeen ItemTypes values has its own branch. The button passes isSale
 * to every purchase except coins1 and potions1, whose methods take no sale flag. The error branch
 * is reached only by a stored number that is no member of the enum.
 */
using UnityEngine;

public class eBuyShopItem : MonoBehaviour
{
    // Set From Inspector
    public enum ItemTypes { coins1, coins2, coins3, coins4,bucks1, bucks2, bucks3, bucks4, tokens1, tokens2, tokens3, potions1, potions2, potions3 ,GoldBars1,GoldBars2,GoldBars3};
    /// <summary>
    /// Unity stores enum fields by their numeric value, so inserting or reordering members shifts
    /// the items that buttons already have in scenes.
    /// </summary>
    public ItemTypes itemType;
    /// <summary>
    /// The sale flag is hidden from the Inspector; it is passed as set on the button and stays
    /// false unless set there.
    /// </summary>
    [HideInInspector]
    public bool isSale;
    private void OnClick()
    {
        if (itemType == ItemTypes.coins4)
        {
            cShop.Buy350Coins(isSale);
        }
        else if (itemType == ItemTypes.coins3)
        {
            cShop.Buy225Coins(isSale);
        }
        else if (itemType == ItemTypes.coins2)
        {
            cShop.Buy100Coins(isSale);
        }
        else if (itemType == ItemTypes.coins1)
        {
            // The coins1 purchase is made the same way whether or not a sale is on.
            cShop.Buy15Coins();
        }
        else if (itemType == ItemTypes.bucks1)
        {
            cShop.Buy10Bucks(isSale);
        }
        else if (itemType == ItemTypes.bucks2)
        {
            cShop.Buy25Bucks(isSale);
        }
        else if (itemType == ItemTypes.bucks3)
        {
            cShop.Buy40Bucks(isSale);
        }
        else if (itemType == ItemTypes.bucks4)
        {
            cShop.Buy600Bucks(isSale);
        }
        else if (itemType == ItemTypes.tokens1)
        {
            cShop.Buy5Tokens(isSale);
        }
        else if (itemType == ItemTypes.tokens2)
        {
            cShop.Buy12Tokens(isSale);
        }
        else if (itemType == ItemTypes.tokens3)
        {
            cShop.Buy20Tokens(isSale);
        }
        else if (itemType == ItemTypes.potions3)
        {
            cShop.Buy50Potions(isSale);
        }
        else if (itemType == ItemTypes.potions2)
        {
            cShop.Buy15Potions(isSale);
        }
        else if (itemType == ItemTypes.potions1)
        {
            cShop.Buy2Potions();
        }
        else if (itemType == ItemTypes.GoldBars1)
        {
            cShop.Buy100GoldeBars(isSale);
        }
        else if (itemType == ItemTypes.GoldBars2)
        {
            cShop.Buy250GoldeBars(isSale);
        }
        else if (itemType == ItemTypes.GoldBars3)
        {
            cShop.Buy400GoldeBars(isSale);
        }
        else
        {
            // All listed types are handled above, so this logs only for a value outside the enum.
            Debug.LogError("InvalidItemType: need to set the type on button from Inspector");
        }
    }
}
