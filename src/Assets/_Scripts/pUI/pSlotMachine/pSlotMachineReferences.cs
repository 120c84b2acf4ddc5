/*
 * Holds inspector-assigned references for the slot machine screen and also animates its
 * decoration: four background candies that spin, and bracket candies that hop between fixed local
 * positions. Start fires one movement step per bracket candy. Each step finds whichever candy is
 * resting on its start position, tweens it to the next position, and chains the following step
 * through the tween's finish callback. The fixed position vectors are the only state the candies
 * share, and the loop continues only while each finished tween leaves a candy on one of those
 * vectors.
 */
using UnityEngine;

public class pSlotMachineReferences : MonoBehaviour {
	//--------------------------------------------------------------------------
	//Edit from the inspector
	public UILabel lblCoins;
	public UILabel lblDiamonds;
	public UILabel lblTokens;
	public UILabel lblPotion;
	public UILabel lblGoldBars;
	public UILabel lblBucks;
	
	public UILabel lblBetAmount;
	public UILabel lblBetFactorCountMachine;
	public UILabel winningLabel;
	
	public UISprite winningSmallSprite;
	
	public ePayTableDlg payTableDlgController;
	
	public TweenScale comingSoonAnim;
	
	public GameObject jungleHeaderFooterParent;
	public UISprite backBtnBg;
	public GameObject normalTitle;
	public GameObject winTitle;
	public UILabel winPrizeCountLabel;
	public UILabel WinPrizeLabel;
	//---------------------------------------------------------------------------
	//misc
	public GameObject[] reels;
	public GameObject sidebulbs;
	public GameObject toplights;
	public GameObject moreGoldBarDlg;
	public GameObject diamondDlg;
	public UILabel diamondCounLbl;
	public UILabel diamondlbl;
	//---------------------------------------------------------------------------
	
	public GameObject moreBuckBarDlg;
	
	public GameObject touchBlocker;
	
	public GameObject winningSlotAnimation_1;
	public GameObject winningSlotAnimation_2;
	public GameObject winningSlotAnimation_3;
	public GameObject winningBoxes;
	public UIImageButton betGoldBarsButton;
	public UIImageButton betBucksButton;
	public UIImageButton spinButton;
	public UIImageButton payTableBtn;
	public UISpriteAnimation handleAnimation;
	public UISprite betMode;
	public UISprite betModeTotal;
	public eStarsTrail starAnimator;
	
	//----------------------------------------------------------------------------
	//Generic ref for all candies scrolling in bg
	
	public GameObject blueCandyObject;
	public GameObject redBigCandyObject;
	public GameObject greenCandyObject;
	public GameObject pinkCandyObject;
	//----------------------------------------------------------------------------
	//Generic ref for all the bracket candies and anchors
	
	private bool isChecked = false;
	
	//--bracket Candy Anchors
	private GameObject start;
	private GameObject end;
	
	//---bracket candies from Inspector
	public GameObject[] ballsObjects;
	
	//--bracket candies transform refs
	private GameObject selectedBall;
	
	//---bracket position
	Vector3 rightPosition = new Vector3(35f, 130f, 0f);
	/// <summary>
	/// These vectors, together with rightPosition above, are the stops of the bracket loop. Steps
	/// find candies with Vector3.Equals, which compares exactly, so each step's start position must
	/// be identical to the end position of the step before it.
	/// </summary>
	Vector3 centerPosition = new Vector3(-12f, 130f, 0f);
	Vector3 leftPosition = new Vector3(-52f, 130f, 0f);
	Vector3 upPosition = new Vector3(-12f, 160f, 0f);
	Vector3 NearUpPosition = new Vector3(0f, 150f, 0f);

	
	/// <summary>
	/// Tween time in seconds for the full-length moves. The two shortcut legs subtract a random
	/// amount from it.
	/// </summary>
	float duration = 0.7f;
	
	/// <summary>
	/// Indices 0 to 3 each fire a different first step: right, up, left and center. Four candies
	/// placed at center, right, up and left therefore all start moving. Entries past index 3
	/// trigger no step.
	/// </summary>
	void Start()
	{
		for(int counter = 0; counter < ballsObjects.Length; counter++)
		{
			selectedBall = ballsObjects[counter];
			
			switch(counter)
			{
			case 0: SendBallToRight();break;
			case 1: SendBallToUp();break;
			case 2: SendBallToLeft();break;
			case 3: SendBallToCenter();break;
			}
		}
	}

	//------ Cyclic Movement of brackets
	// candy movement - RIGHT
	void SendBallToRight()
	{
		TweenPosition myBallTween = null;
		
		// Takes the first candy resting exactly on centerPosition. If no candy is there, no tween
		// is found and the chain through this step ends.
		for(int counter = 0; counter < ballsObjects.Length; counter++)
		{
			if(centerPosition.Equals(ballsObjects[counter].transform.localPosition))
			{
				myBallTween = ballsObjects[counter].GetComponent<TweenPosition>();
				break;
			}
		}
		// The integer Random.Range excludes its upper bound, so this gives 1 to 9. Values 1 to 5
		// (5 in 9) go to the full up step, and 6 to 9 (4 in 9) take the shorter near-up path.
		int randomWithTenNumber = Random.Range(1,10);
		
		if(myBallTween != null)
		{
			// Reuses the TweenPosition already on the candy, so every bracket candy needs one.
			// Resetting first lets a finished Once tween play again.
			myBallTween.ResetToBeginning();
			
			myBallTween.from = centerPosition;
			myBallTween.to = rightPosition;
			myBallTween.duration = duration;
			myBallTween.style = UITweener.Style.Once;
			
			// Removes the callback that fired this step before adding the next one. Each finished
			// tween then carries only its next step, and the callback list does not grow as the
			// loop repeats.
			myBallTween.RemoveOnFinished(new EventDelegate(SendBallToRight));
			if(randomWithTenNumber <= 5)
			{
				myBallTween.AddOnFinished(SendBallToUp);
			}
			else
			{
				myBallTween.AddOnFinished(SendBallToNeerUp);
			}
			myBallTween.Play();
		}
	}
	
	// candy movement - UP
	void SendBallToUp()
	{
		TweenPosition myBallTween = null;
		
		// Takes the candy the right step just left on rightPosition. SendBallToNeerUp searches the
		// same spot, so only the callback the right step added decides which path the candy takes.
		for(int counter = 0; counter < ballsObjects.Length; counter++)
		{
			if(rightPosition.Equals(ballsObjects[counter].transform.localPosition))
			{
				myBallTween = ballsObjects[counter].GetComponent<TweenPosition>();
				break;
			}
		}
		if(myBallTween != null)
		{
			myBallTween.ResetToBeginning();
			
			myBallTween.from = rightPosition;
			myBallTween.to = upPosition;
			myBallTween.duration = duration;
			myBallTween.style = UITweener.Style.Once;
			
			myBallTween.RemoveOnFinished(new EventDelegate(SendBallToUp));
			// After up comes left, then center, then right again, which closes the long loop.
			myBallTween.AddOnFinished(SendBallToLeft);
			myBallTween.Play();
		}
	}
	// candy movement - near UP
	void SendBallToNeerUp()
	{
		TweenPosition myBallTween = null;
		
		for(int counter = 0; counter < ballsObjects.Length; counter++)
		{
			if(rightPosition.Equals(ballsObjects[counter].transform.localPosition))
			{
				myBallTween = ballsObjects[counter].GetComponent<TweenPosition>();
				break;
			}
		}
		if(myBallTween != null)
		{
			myBallTween.ResetToBeginning();
			
			myBallTween.from = rightPosition;
			myBallTween.to = NearUpPosition;
			// Shortcut legs are quicker: 0.7 minus a random 0.15 to 0.35 gives 0.35 to 0.55
			// seconds, for example 0.7 − 0.25 = 0.45.
			myBallTween.duration = duration - Random.Range(0.15f, 0.35f);
			myBallTween.style = UITweener.Style.Once;
			
			myBallTween.RemoveOnFinished(new EventDelegate(SendBallToNeerUp));
			myBallTween.AddOnFinished(SendBallToNeerCenter);
			myBallTween.Play();
		}
	}
	
	// candy movement - upTo CenterBracket
	void SendBallToNeerCenter()
	{
		TweenPosition myBallTween = null;
		
		for(int counter = 0; counter < ballsObjects.Length; counter++)
		{
			if(NearUpPosition.Equals(ballsObjects[counter].transform.localPosition))
			{
				myBallTween = ballsObjects[counter].GetComponent<TweenPosition>();
				break;
			}
		}
		if(myBallTween != null)
		{
			myBallTween.ResetToBeginning();
			
			myBallTween.from = NearUpPosition;
			myBallTween.to = centerPosition;
			// Drawn again on its own, so the two shortcut legs usually differ in length.
			myBallTween.duration = duration - Random.Range(0.15f, 0.35f);
			myBallTween.style = UITweener.Style.Once;
			
			myBallTween.RemoveOnFinished(new EventDelegate(SendBallToNeerCenter));
			// The shortcut rejoins the loop at centerPosition and hands the candy back to the
			// right step.
			myBallTween.AddOnFinished(SendBallToRight);
			myBallTween.Play();
		}
	}

	// candy movement - LEFT
	void SendBallToLeft()
	{
		TweenPosition myBallTween = null;
		
		for(int counter = 0; counter < ballsObjects.Length; counter++)
		{
			// Takes the candy that the up step left at upPosition.
			if(upPosition.Equals(ballsObjects[counter].transform.localPosition))
			{
				myBallTween = ballsObjects[counter].GetComponent<TweenPosition>();
				break;
			}
		}
		if(myBallTween != null)
		{
			myBallTween.ResetToBeginning();
			
			myBallTween.from = upPosition;
			myBallTween.to = leftPosition;
			myBallTween.duration = duration;
			myBallTween.style = UITweener.Style.Once;
			
			myBallTween.RemoveOnFinished(new EventDelegate(SendBallToLeft));
			myBallTween.AddOnFinished(SendBallToCenter);
			myBallTween.Play();
		}
	}

	// candy movement - Center
	void SendBallToCenter()
	{
		TweenPosition myBallTween = null;
		
		for(int counter = 0; counter < ballsObjects.Length; counter++)
		{
			if(leftPosition.Equals(ballsObjects[counter].transform.localPosition))
			{
				myBallTween = ballsObjects[counter].GetComponent<TweenPosition>();
				break;
			}
		}
		if(myBallTween != null)
		{
			myBallTween.ResetToBeginning();
			
			myBallTween.from = leftPosition;
			myBallTween.to = centerPosition;
			myBallTween.duration = duration;
			myBallTween.style = UITweener.Style.Once;
			
			myBallTween.RemoveOnFinished(new EventDelegate(SendBallToCenter));
			// Both the long loop and the shortcut return to SendBallToRight, where the random path
			// choice is made again.
			myBallTween.AddOnFinished(SendBallToRight);
			myBallTween.Play();
		}
	}
	/// <summary>
	/// Spins each background candy at 20 degrees per second about the z axis. Scaling by
	/// Time.deltaTime makes the speed frame-rate independent, and green turns the opposite way from
	/// the other three.
	/// </summary>
	void Update()
	{
		blueCandyObject.transform.Rotate(-Vector3.forward * (Time.deltaTime * 20));
		redBigCandyObject.transform.Rotate(-Vector3.forward * (Time.deltaTime * 20));
		greenCandyObject.transform.Rotate(Vector3.forward * (Time.deltaTime * 20));
		pinkCandyObject.transform.Rotate(-Vector3.forward * (Time.deltaTime * 20));
	}
}
