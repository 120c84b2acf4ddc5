/*
 * Pieces of the egg-pick reward screen. eEggClicked forwards a click with its eggIndex to
 * CEventDialogs.GiveEasterReward. CEventDialogs fills one mEasterEgg per egg and indexes the
 * pEasterRefs arrays by the same egg position.
 */
using UnityEngine;

public class eEggClicked : MonoBehaviour
{
	/// <summary>
	/// Must equal this egg's position in the pEasterRefs arrays.
	/// </summary>
	public int eggIndex;

    void OnClick()
    {
        CEventDialogs.GiveEasterReward(eggIndex);
    }
}

public class mEasterEgg
{
    public GameObject NormalEgg;
    public GameObject brokenEgg;
    public int prizeId;
    public bool isBroken;
    public mEasterEgg()
    {
        NormalEgg = null;
        brokenEgg = null;
        prizeId = 0;
        isBroken = false;
    }
}

public class pEasterRefs : MonoBehaviour
{
    public GameObject[] eggs;
    public GameObject[] brokenEggs;
    public UISprite[] prizeSprites;
    public UILabel[] prizeAmount;
    public GameObject[] prizes;

    public GameObject OkBtn;
    public GameObject CloseBtnDeactive;
    public GameObject CloseBtnActive;
}
