using UnityEngine;

/// <summary>
/// Fills the two item slots of a bundle panel from cShop.GetBundleType each time the panel is
/// enabled. Each slot gets the item's value as text and a sprite chosen from the item type. If
/// fewer than two non-null items come back, both slots keep their previous content.
/// </summary>
public class iBundlesSetData : MonoBehaviour
{
    public UILabel iBundleItemLbl1;
    public UILabel iBundleItemLbl2;
    public UISprite iBundleItemImg1;
    public UISprite iBundleItemImg2;
    /// <summary>
    /// Static, so all instances share the result of the latest fetch.
    /// </summary>
    public static mBundleItems[] bundleItems = null;
    void OnEnable()
    {
        bundleItems = cShop.GetBundleType();

        if (bundleItems != null && bundleItems.Length >= 2 && bundleItems[0] != null && bundleItems[1] != null)
        {
            iBundleItemLbl1.text = bundleItems[0].value.ToString();
            iBundleItemLbl2.text = bundleItems[1].value.ToString();

            // newName is not reset between the two passes, so an item type outside the four
            // handled keeps the name from the previous pass.
            string newName = string.Empty;
            for (int i = 0; i < 2; i++)
            {
                if (bundleItems[i].itemType == mBundleItems.ItemType.bucks)
                {
                    newName = "bottom_buck_icon";
                }
                else if (bundleItems[i].itemType == mBundleItems.ItemType.goldBars)
                {
                    newName = "goldbar_bottom";
                }
                else if (bundleItems[i].itemType == mBundleItems.ItemType.potion)
                {
                    newName = "potions_top_bg";
                }
                else if (bundleItems[i].itemType == mBundleItems.ItemType.spinToken)
                {
                    newName = "bottom_token_icon";
                }

                if (i == 0)
                {
                    iBundleItemImg1.spriteName = newName;
                }
                else
                {
                    iBundleItemImg2.spriteName = newName;
                }
            }
            // Resizes both sprites to their new images' native size.
            iBundleItemImg1.MakePixelPerfect();
            iBundleItemImg2.MakePixelPerfect();
        }
	}
}
