/*
 * Holds the quest screen's dialog objects, each with the label or sprite it shows, plus a blocker
 * object and a tutorial dialog.
 */
using UnityEngine;
public class pQuestDialogReferences : MonoBehaviour{

    public GameObject blocker;
    public GameObject bucksDialog;
    public UILabel countBucks;
    public GameObject lockedIslandDialog;
    public GameObject jungleLockedDialog;
    public GameObject jungleUnlockedDialog;
    public GameObject goldBarsDialog;
    public UILabel countGoldBars;
    public GameObject diamondDialog;
    public GameObject slotDialog;
    public GameObject wheelDialog;
    public GameObject PotionDialog;
    public UILabel countDiamonds;
    public GameObject CoinDialog;
    public UILabel countCoins;


    // when landed on a cell with prizes
    public GameObject prizesDialog;
    public UILabel count;
    public UISprite prize_img;


    // cell was upgraded and user can visit castle
    public GameObject upgradesDialog;
    public GameObject cellRevealEffect;
    public UILabel upgradeName;
    public GameObject[] stars;
    public UISprite chip_img;
    /// <summary>
    /// Unlike the other fields, this is a typed script reference, so the upgrades dialog's click
    /// handler can be reached without a GetComponent lookup.
    /// </summary>
    public eDialogPrizeClick upgradeNowClickScript;
    public GameObject questTutorialDialog;
}
