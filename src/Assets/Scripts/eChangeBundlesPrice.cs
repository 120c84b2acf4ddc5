/*
 * Fills a bundle label or image with fixed content in Awake, based on the Bundle type chosen in
 * the Inspector. Price and amount types write UILabel text, and the two Img types set the same
 * sprite name on a UISprite. The value replaces whatever text or sprite the object had in the
 * scene.
 */
using UnityEngine;

public class eChangeBundlesPrice : MonoBehaviour
{

    public enum Bundle {IBundlePrice,EBundlePrice,IBundleCoins,EBundleCoins,EBundlePotions,EBundleBucks,EBundleTokens,IBundleImg,EBundleImg};
    public Bundle type;
    void Awake() {


        // The checks are separate ifs, but a type equals only one value, so exactly one branch
        // runs.
        if(type == Bundle.IBundlePrice)
        {
            // Types that set text need a UILabel on the same object, and Img types need a
            // UISprite; without it GetComponent returns null and the assignment throws.
            gameObject.GetComponent<UILabel>().text = "￥9";
        }
        if (type == Bundle.EBundlePrice)
        {
            gameObject.GetComponent<UILabel>().text = "￥18";
        }
        if (type == Bundle.IBundleCoins)
        {
            gameObject.GetComponent<UILabel>().text = "120";
        }
        if (type == Bundle.EBundleCoins)
        {
            gameObject.GetComponent<UILabel>().text = "280";
        }

        if (type == Bundle.EBundlePotions)
        {
            gameObject.GetComponent<UILabel>().text = "8";
        }
        if (type == Bundle.EBundleBucks)
        {
            gameObject.GetComponent<UILabel>().text = "10";
        }
        if (type == Bundle.EBundleTokens)
        {
            gameObject.GetComponent<UILabel>().text = "5";
        }
        if (type == Bundle.IBundleImg)
        {
            gameObject.GetComponent<UISprite>().spriteName = "pot_of_gold_70";
        }
        if (type == Bundle.EBundleImg)
        {
            gameObject.GetComponent<UISprite>().spriteName = "pot_of_gold_70";
        }


    }

}
