/*
 * Holds the quest map's objects and runs its small ambient animations. The map objects include a
 * lock and a tick for each island, plus arrows and tutorial pieces. An eagle crosses the screen as
 * one TweenPosition is re-aimed between the edge values, and the sign of its x scale mirrors it. A
 * fish animation replays after random delays through Invoke. UnityEngine.Random is written in full
 * because the System import also brings in a Random type.
 */
using UnityEngine;
using System;

public class pQuestReferences : MonoBehaviour {

	
	public GameObject questUI;
	public GameObject questPanel;
	public GameObject questCardUI;
    public GameObject questCardCarnivalHF;
    public GameObject questCardVodoHF;
    public GameObject questCardPanel;
	public UICamera jigsawCam;
	public Camera questPfxCam;
	public GameObject clouds;
	public GameObject miniFireWorks;
	public GameObject castleJungle;
	public GameObject castleJungleUnlockPFX;
	//ocean islands
	public GameObject cannonIsland;
	public GameObject cannonLock;
	public UISprite cannonTick;
	
	public GameObject shieldIsland;
	public GameObject shieldLock;
	public UISprite shieldTick;
	
	public GameObject megaDozerIsland;
	public GameObject dozerLock;
	public UISprite dozerTick;
	
	public GameObject TornadoIsland;
	public GameObject tornadoLock;
	public UISprite tornadoTick;
	
	//jungle islands
	public GameObject pigmeIsland;
	public GameObject pigmeLock;
	public UISprite pigmeTick;
	
	public GameObject angryMonkeyIsland;
	public GameObject angryMonkeyLock;
	public UISprite angryMonkeyTick;
	
	public GameObject fenceIsland;
	public GameObject fenceLock;
	public UISprite fenceTick;
	
	public GameObject spirtIsland;
	public GameObject spirtLock;
	public UISprite spirtTick;
	
	public GameObject backBtnQuest;
	public GameObject backBtnCard;

    public UIPanel subPanel;
    void Start()
    {
    }
    
	
	
	
	//new quest arrows islands
	public GameObject arrowOcean;
	public GameObject arrowOcean_Cannon;
	public GameObject arrowOcean_Shield;
	public GameObject arrowOcean_MegaDozer;
	public GameObject arrowOcean_Tornado;
	public GameObject arrowJungle;
	public GameObject arrowJungle_Pigmy;
	public GameObject arrowJungle_JungleDozer;
	public GameObject arrowJungle_Fence;
	public GameObject arrowJungle_Spirit;
	
	
	public eQuestIslandClick[] questIslands;
	public GameObject CrownObject;
	public GameObject CrownOriginalParent;
	public GameObject EagleObject;
	/// <summary>
	/// These hold the flight time and the four edge coordinates used by both eagle flights.
	/// </summary>
	public float duration;
	public float leftX;
	public float rightX;
	public float topY;
	public float bottomY;
	public GameObject FishObject;
	
	// jungle page
	public GameObject[] PagesParent;

	// tutorial dialogs
	public GameObject questTutorialArrow;
	public GameObject questTutorialArrow2;
	public GameObject questCardTutorialArrow;
	public GameObject scrollerBlocker;
	public GameObject jingerCurrentQuest;

	// menu notification
	public GameObject CounterQuestReady;
	public UILabel countQuestReadylbl;
    /// <summary>
    /// Flies the eagle from bottom-left to top-right. If EagleObject has no TweenPosition, nothing
    /// happens. The x scale of 90 here, against -90 in SendEagleToTopLeft, mirrors the sprite
    /// between the two flights.
    /// </summary>
    void SendEagleToTopRight(UITweener pSender)
    {
        TweenPosition 	tweenPosition = EagleObject.GetComponent<TweenPosition>();
        if (tweenPosition != null)
        {
	        EagleObject.transform.localScale = new Vector3(90.0f,90.0f,1.0f);
            // The tween is rewound before the new endpoints are set, so Play(true) runs the whole
            // path forward once.
            tweenPosition.ResetToBeginning();
            tweenPosition.from = new Vector3(leftX, bottomY, 0.0f);
            tweenPosition.to = new Vector3(rightX, topY, 0.0f);
            tweenPosition.duration = duration;
            tweenPosition.style = UITweener.Style.Once;
            tweenPosition.Play(true);
        }

    }
    /// <summary>
    /// The same flight mirrored: bottom-right to top-left, with an x scale of -90.
    /// </summary>
    void SendEagleToTopLeft(UITweener pSender)
    {
        TweenPosition 	tweenPosition = EagleObject.GetComponent<TweenPosition>();
        if (tweenPosition != null)
        {
	        EagleObject.transform.localScale = new Vector3(-90.0f,90.0f,1.0f);
            tweenPosition.ResetToBeginning();
            tweenPosition.from = new Vector3(rightX, bottomY, 0.0f);
            tweenPosition.to = new Vector3(leftX, topY, 0.0f);
            tweenPosition.duration = duration;
            tweenPosition.style = UITweener.Style.Once;
            tweenPosition.Play(true);
        }
    }

    /// <summary>
    /// Waits a random 2 to 3 seconds before runFishAnimation. Cancelling first keeps at most one
    /// call pending when this method is called repeatedly.
    /// </summary>
    public void scheduleFishAnimation() {
        float delayTime = UnityEngine.Random.Range(2.0f, 3.0f);//2, 3 seconds
        CancelInvoke("runFishAnimation");
        // Invoke finds the method by this name string, so renaming runFishAnimation means changing
        // this string too.
        Invoke("runFishAnimation", delayTime);
    }

    /// <summary>
    /// Replays the fish only if its UISpriteAnimation exists and is idle, then schedules the next
    /// run. If the animation is missing or still playing, no run is scheduled and the loop stops
    /// until scheduleFishAnimation is called again.
    /// </summary>
    void runFishAnimation() {
        UISpriteAnimation animScript = FishObject.GetComponentInChildren<UISpriteAnimation>();
        if (animScript != null && animScript.isPlaying == false) {
            // Range(1, 5) returns 1 to 4, so the values 2, 3 and 4 flip the x scale. That gives a
            // 3 in 4 chance of mirroring the fish from its current facing.
            int randomRotation = UnityEngine.Random.Range(1, 5);
            if (randomRotation > 1)
            {
                FishObject.transform.localScale = new Vector3(FishObject.transform.localScale.x * -1, FishObject.transform.localScale.y, FishObject.transform.localScale.z);
            }
            
            animScript.ResetToBeginning();
            scheduleFishAnimation();
        }
    }
    /// <summary>
    /// Each of these three methods takes no arguments and only forwards to a static method on
    /// cQuest.
    /// </summary>
    private void CallUnlockNewQuestCard() {
        cQuest.InvokedUnlockNewQuestCard();
    }

    private void CallCompletePrvsQuestCard() {
        cQuest.InvokedCompletedPrvsQuestCard();
    }

    private void CallPlayBiteSound()
    {
        cQuest.PlayBiteSound();
    }
}
