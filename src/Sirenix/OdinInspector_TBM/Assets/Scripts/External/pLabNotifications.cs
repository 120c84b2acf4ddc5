/*
 * Holds the tweens, labels and icon objects for two sliding notifications. One is a lab
 * started/completed panel; the other is an offer panel with bucks, coins and token counts.
 */
using UnityEngine;

public class pLabNotifications : MonoBehaviour{
    public TweenPosition tween;
    public UILabel level;
    public UILabel title;
    public GameObject bgStarted;
    public GameObject bgCompleted;
    /// <summary>
    /// The sizes 10, 10 and 4 apply only to a newly added component. An array saved in the scene or
    /// prefab replaces them.
    /// </summary>
    public GameObject[] iconCoins = new GameObject[10];
    public GameObject[] iconKarma = new GameObject[10];
    public GameObject[] iconSpeical = new GameObject[4];


    // new for offers

    public TweenPosition tweenOfferNotification;

    public UILabel bucksCount;
    public UILabel coinsCount;
	public UILabel tokenCount;
    public GameObject offer_slide;
    // icons
    public GameObject bucksbonus;
    public GameObject coinsOffer;
    public GameObject bucksOffer;
	public GameObject SpinTokenOffer;
    // bg dialogs
	public GameObject spinTokenBonus;
	public GameObject bonusSpinTokenDialogue;
    public GameObject bonusBucksDialogue;
}
