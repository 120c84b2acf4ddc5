/*
 * Stores one menu tab's kind, together with its labels, sale badges, image and count slots, and
 * star rows.
 */
using UnityEngine;



public class pMenuTabRefs : MonoBehaviour{

    public enum TabType {
        tables,
        quests,
        prizes,
        lab,
        shop
    }

    public TabType type;
    public UILabel questStats;
    public UILabel questName;
    public UILabel questReadyToUnlockCells;
    public UILabel questVisitBaseCamp;



    public GameObject sale;
    public GameObject bigSale;

    /// <summary>
    /// Each array starts with three empty slots, which are filled in the Inspector.
    /// </summary>
    public UISprite[] images = new UISprite[3];
    public UILabel[] prizeCounts = new UILabel[3];

    public GameObject[] levelStars1 = new GameObject[3];
    public GameObject[] levelStars2 = new GameObject[3];
    public GameObject[] levelStars3 = new GameObject[3];

}
