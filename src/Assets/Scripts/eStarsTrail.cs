/*
 * Flies a star icon from the win banner to the counter of the prize won. SetWinAwardType stores
 * the prize, and PlayStarAnim picks the target position and icon from two parallel arrays.
 * StopAnim refreshes the slot's labels and hides and recentres the star.
 */
using UnityEngine;

public class eStarsTrail : MonoBehaviour
{
    public TweenPosition posAnim;
    public UISprite icon;
    
    /// <summary>
    /// Indexed by the PrizeType value, so the order must match the first six PrizeType values, as
    /// must iconNames.
    /// </summary>
    private Vector3[] toPos = new Vector3[]
    {
      new Vector3(-234,278,0),//coins
      new Vector3(167,278,0),//potions
      new Vector3(-169,183,0),//bucks
      new Vector3(55,183,0),//goldbar
      new Vector3(40,278,0),//tokens
      new Vector3(-102,278,0)//diamonds
    };

    private string[] iconNames = new string[]
    {
      "Icon_coin_small",
      "Icon_potion_small",
      "Icon_buck_small",
      "Icon_goldBar_small",
      "Icon_spinToken_small",
      "Icon_diamond_small"
    };

    private cSlot.PrizeType type;
    public void SetWinAwardType(cSlot.PrizeType type_)
    {
        type = type_;
    }
    
    public void PlayStarAnim()
    {
        int index = (int)type;
        // Car wins fly to the diamond counter. After this remap the index must be 0 to 5, or the
        // array lookups throw.
        if (index == (int) cSlot.PrizeType.car)
        {
            index = (int)cSlot.PrizeType.diamond;
        }
        gameObject.SetActive(true);
        posAnim.to = toPos[index];
        posAnim.enabled = true;
        posAnim.ResetToBeginning();

        icon.spriteName = iconNames[index];
    }
    void StopAnim()
    {
        cSlot.PlayLabelAddAnim();
        cSlot.RefreshLabels();
        gameObject.SetActive(false);
        gameObject.transform.localPosition = Vector3.zero;
    }
	
}
