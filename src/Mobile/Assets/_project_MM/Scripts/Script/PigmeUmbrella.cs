/*
 * Fires umbrella objects from alternating left and right sources, and, once quest card 41 is
 * revealed, coins from two cannons. All state is static, so refs and the meshes' rest positions
 * must be cached by Awake or Initilize before FixedUpdate or Fire use them. ActivatePigmeUmbrella
 * pre-spawns one umbrella per side and launchPigmeUmbrella sets the shot counts. FixedUpdate then
 * fires one shot each fireDelay seconds, knocking the firing mesh back and restoring it after
 * recoilDelay. Dummy balls tween between shots, and two seconds after the last umbrella
 * PigmyKarmaEnded decides whether to re-arm.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

public class PigmeUmbrella : MonoBehaviour
{
	/// <summary>
	/// Scene references that every firing method reads; Awake and Initilize set them, and
	/// ActivatePigmeUmbrella looks them up again if they are still null.
	/// </summary>
	static pInactiveReferences refs;
	public static pAudioReferences audioRefs;

	/// <summary>
	/// Dummy balls indexed by leftBallColorId and rightBallColorId, which UpdateBallColor keeps in
	/// 0..2, so each list needs at least three entries.
	/// </summary>
	public static List<GameObject> leftDummyBalls;
	public static List<GameObject> rightDummyBalls;

	void Awake()
	{
		islaunched = false;
		isActivated = false;
		audioRefs = GameObject.Find("AudioReferences").GetComponent<pAudioReferences>();
		refs = GameObject.Find ("InactiveReferences").GetComponent<pInactiveReferences>();
		leftOriginalPos  = refs.pigmyMeshLeft.transform.localPosition;
		rightOriginalPos = refs.pigmyMeshRight.transform.localPosition;
		leftDummyBalls = refs.leftDummyBalls;
		rightDummyBalls = refs.rightDummyBalls;
	}
    /// <summary>
    /// Static counterpart of Awake for callers with no component instance: it clears the launch
    /// flags and caches the same references and rest positions.
    /// </summary>
    public static void Initilize()
    {
		islaunched = false;
		isActivated = false;
        audioRefs = GameObject.Find("AudioReferences").GetComponent<pAudioReferences>();
        refs = GameObject.Find("InactiveReferences").GetComponent<pInactiveReferences>();
        leftOriginalPos = refs.pigmyMeshLeft.transform.localPosition;
        rightOriginalPos = refs.pigmyMeshRight.transform.localPosition;
		leftDummyBalls = refs.leftDummyBalls;
		rightDummyBalls = refs.rightDummyBalls;
    }
	/// <summary>
	/// Side that fires next; Fire and FireCoins both read and toggle it, so umbrella and coin shots
	/// share one alternation.
	/// </summary>
	static bool shootLeft = true;
	static float recoilDelay = 0.05f;
	
	/// <summary>
	/// Time.time of each side's last shot; FixedUpdate returns the pigmy mesh to its rest position
	/// once recoilDelay (0.05 s) has passed.
	/// </summary>
	static float leftRecoilStamp = 0.0f;
	static float rightRecoilStamp = 0.0f;
	
	static Vector3 leftOriginalPos = Vector3.zero;
	static Vector3 rightOriginalPos = Vector3.zero;
	
	static bool leftRecoiled = false;
	static bool rightRecoiled = false;
	
	/// <summary>
	/// Shots still owed; FixedUpdate fires while a count is above zero and fireDelay has elapsed
	/// since fireStamp.
	/// </summary>
	public static int umbrellaRemaining = 0;
	public static int coinsLeft = 0;
	
	/// <summary>
	/// One stamp is shared by umbrella and coin shots, so both kinds of shot are spaced at least
	/// 0.65 s apart.
	/// </summary>
	static float fireStamp = 0.0f;
	static float fireDelay = 0.65f;
	
	/// <summary>
	/// Coins travel at 5 units per second along their aim, against 27 for umbrellas.
	/// </summary>
	static float coinFireVelocityFactor = 5.0f;
	
	void FixedUpdate()
	{
		if(leftRecoiled && (Time.time - leftRecoilStamp) > recoilDelay)
		{
			leftRecoiled = false;
			
			refs.pigmyMeshLeft.transform.localPosition = leftOriginalPos;
		}
		if(rightRecoiled && (Time.time - rightRecoilStamp) > recoilDelay)
		{
			rightRecoiled = false;
			
			refs.pigmyMeshRight.transform.localPosition = rightOriginalPos;
		}
		// Umbrellas are checked first and Fire resets fireStamp, which makes the coin test below
		// fail on that step. With 3 umbrellas and 3 coins, the coins therefore start only 0.65 s
		// after the last umbrella.
		if(umbrellaRemaining > 0 &&(Time.time - fireStamp) > fireDelay)
		{
			Fire();
		}

		// While card 41 is hidden, the else branch clears cTable.pigmyAmbush on every step.
		if(coinsLeft > 0 &&(Time.time - fireStamp) > fireDelay && cQuestData.IsQuestCardRevealed(41))
		{
			FireCoins();
		}
		else if(!cQuestData.IsQuestCardRevealed(41))
			cTable.pigmyAmbush = false;

		// Dropping islaunched lets selectColorAndActivateMovingBall show every dummy ball again
		// and lets TweenFinished auto-activate.
		if(umbrellaRemaining == 0)
			islaunched = false;
	}

    /// <summary>
    /// Runs 2 s after the last umbrella. Fill is capped at 100 (a fill of 130 counts as 100). It
    /// re-arms only on the jungle table with fill at least minKarma and umbrella karma; either way
    /// it opens queued dialogs and stops the spinning sound.
    /// </summary>
    public void PigmyKarmaEnded() 
    {
        float fill = Mathf.Min(100, cTableCurrentKarmas.GetKarmaFillForTable((int)gConstants.TableId.JUNGLE));
        if (cTable.IsJungleTable() && fill >= gEconomy.generalSettings.minKarma && cTableCurrentKarmas.GetKarmaTypeForTable((int)gConstants.TableId.JUNGLE) == (int)FlipType.tUmbrella)
        {
            ActivePigme();
        }
		cTable.OpenQuedDlgs();
		NGUITools.SetActive(audioRefs.PigmySpinningSound.gameObject, false) ;
	}

	/// <summary>
	/// Set when ActivatePigmeUmbrella pre-spawned the right umbrella at spawnFirstTime; the next
	/// left shot then aims that one instead of spawning another.
	/// </summary>
	static bool isRightUmbrellahActivated = false;

	static Vector3 spawnFirstTime = Vector3.zero;

	/// <summary>
	/// FixedUpdate never moves the cannon meshes; FireCoins places them directly at these local
	/// positions.
	/// </summary>
	static Vector3 leftRecoilPos = new Vector3(12.92909f, -5.866361f, -11.61481f);
	static Vector3 rightRecoilPos = new Vector3(-10.68366f,-4.584135f,-10.31056f);

	/// <summary>
	/// Launches the umbrella waiting on the current side with the velocity computed earlier. It
	/// then prepares the other side's umbrella and velocity for the next call.
	/// </summary>
	public void Fire()
	{
		fireStamp = Time.time;
		
		umbrellaRemaining--;
		if(umbrellaRemaining == 0)
		{
			// Invoke calls by method name on this instance.
			Invoke("PigmyKarmaEnded",2f); 
		}
		
		if(!shootLeft) // then shoot RIGHT
		{
			
			// A new umbrella is spawned only when none is waiting on this side.
			NGUITools.SetActive(PigmeUmbrella.rightDummyBalls[rightBallColorId],false);
			if(umbrellaRight == null)
			{
				umbrellaRight = (GameObject)Instantiate(refs.umbrellas[rightBallColorId], spawnPoint, Quaternion.Euler(-10,0.0f,0.0f));
			}

				umbrellaRight.GetComponent<SphereCollider>().enabled = true;
		
		umbrellaRight.GetComponent<Rigidbody>().useGravity = true;
		// velocity was computed when the previous left shot prepared this side.
		umbrellaRight.GetComponent<Rigidbody>().velocity = velocity;
		
		// Kick-back of -0.5 x and -2 z from rest; the left side mirrors it with +0.5 x.
		refs.pigmyMeshRight.transform.localPosition = new Vector3(rightOriginalPos.x - 0.5f,
		                                                rightOriginalPos.y,
		                                                rightOriginalPos.z - 2.0f);
		
		rightRecoilStamp = Time.time;
		rightRecoiled = true;

			// Prepares the next left umbrella, aimed at a random x between umbrellaMid and
			// umbrellaLeftMax, and removes it 3 s after it spawns.
			if(umbrellaRemaining > 0)
			{
				
				spawnPoint = refs.umbrellaLeftSource.transform.position;
				shootLeft = true;
				
				targetPoint = refs.umbrellaLeftMax.transform.position;
				targetPoint.x = Random.Range(refs.umbrellaMid.transform.position.x, targetPoint.x);
				
				umbrellaLeft = (GameObject)Instantiate(refs.umbrellas[leftBallColorId], spawnPoint, Quaternion.Euler(-10,0.0f,0.0f));

				// Normalizing makes the speed 27 whatever the distance to the target.
				velocity = (targetPoint - spawnPoint).normalized * 27f;
				
				spawnPoint = refs.umbrellaRightSource.transform.position;
				Object.DestroyObject(umbrellaLeft,3);
			}
			// The dummy ball is replayed except while fewer than two shots remain.
			selectColorAndActivateMovingBall(PigmeUmbrella.rightDummyBalls[rightBallColorId]);
			
		}
		else  // then shoot LEFT
		{

			NGUITools.SetActive(PigmeUmbrella.leftDummyBalls[leftBallColorId],false);
			selectColorAndActivateMovingBall(PigmeUmbrella.leftDummyBalls[leftBallColorId]);
            if (umbrellaLeft == null)
            {
                umbrellaLeft = (GameObject)Instantiate(refs.umbrellas[leftBallColorId], spawnPoint, Quaternion.Euler(-10, 0.0f, 0.0f));
            }

            umbrellaLeft.GetComponent<SphereCollider>().enabled = true;
			
			umbrellaLeft.GetComponent<Rigidbody>().useGravity = true;
			umbrellaLeft.GetComponent<Rigidbody>().velocity = velocity;
			
			refs.pigmyMeshLeft.transform.localPosition = new Vector3(leftOriginalPos.x + 0.5f,
			                                               leftOriginalPos.y,
			                                               leftOriginalPos.z - 2.0f);
			
			leftRecoilStamp = Time.time;
			leftRecoiled = true;
			
                if (umbrellaRemaining > 0)
                {
                    // First right shot after ActivatePigmeUmbrella: the umbrella already waits at
                    // spawnFirstTime, so only its velocity is computed, from targetPoint as last
                    // set.
                    if (!isRightUmbrellahActivated)
                    {
                        spawnPoint = refs.umbrellaRightSource.transform.position;
                        shootLeft = false;

                        targetPoint = refs.umbrellaRightMax.transform.position;
                        targetPoint.x = Random.Range(targetPoint.x, refs.umbrellaMid.transform.position.x);

                        umbrellaRight = (GameObject)Instantiate(refs.umbrellas[rightBallColorId], spawnPoint, Quaternion.Euler(-10, 0.0f, 0.0f));

                        velocity = (targetPoint - spawnPoint).normalized * 27f;
                    }
                    else
                    {
                        shootLeft = false;
                        isRightUmbrellahActivated = false;
                        velocity = (targetPoint - spawnFirstTime).normalized * 27f;
                        rightRecoilStamp = Time.time;
                        rightRecoiled = true;
                    }
                }
            
        }
        // Sound and vibration play on every shot, from either side.
        cAudio.PlaySound( cAudio.Sound.pigmyShot );
        cOptions.Vibrate();
	}
	
	public static int powerValue = 5;
	
	/// <summary>
	/// Fires one coin from the cannon on the current side toward a random x between cannonMid and
	/// that side's max. It also places the cannon mesh, spawns a fire effect at a fixed point and
	/// gives the coin its velocity. The last coin clears the ambush flag and opens queued dialogs.
	/// </summary>
	public static void FireCoins()
	{
		Debug.Log("I m in fire coin");
		
		fireStamp = Time.time;
		
		coinsLeft--;
		if(coinsLeft == 0)
		{
			cTable.pigmyAmbush = false;
			cTable.OpenQuedDlgs();
		}
		Vector3 spawnPoint = Vector3.zero;
		Vector3 velocity = Vector3.zero;
		GameObject coin = null;
		
		Vector3 targetPoint = Vector3.zero;
		
		if(shootLeft) // then shoot LEFT
		{
			spawnPoint = refs.cannonLeftSource.transform.position;
			shootLeft = false;
			
			targetPoint = refs.cannonLeftMax.transform.position;
			targetPoint.x = Random.Range(refs.cannonMid.transform.position.x,targetPoint.x);
			
			coin = (GameObject)Instantiate(refs.coinSmall, spawnPoint, Quaternion.Euler(0.0f,0.0f,0.0f));
			
			velocity = (targetPoint - spawnPoint).normalized * coinFireVelocityFactor;
			
			refs.cannonLeftMesh.transform.localPosition = leftRecoilPos;
			
			leftRecoilStamp = Time.time;
			leftRecoiled = true;
			Instantiate(refs.cannonCoinFireEffect, new Vector3(-0.75f,1.75f,-1f), Quaternion.Euler(0.0f,0.0f,0.0f));
		}
		else  // then shoot RIGHT
		{
			spawnPoint = refs.cannonRightSource.transform.position;
			shootLeft = true;
			
			targetPoint = refs.cannonRightMax.transform.position;
			targetPoint.x = Random.Range(targetPoint.x,refs.cannonMid.transform.position.x);
			
			coin = (GameObject)Instantiate(refs.coinSmall, spawnPoint, Quaternion.Euler(0.0f,0.0f,0.0f));

				velocity = (targetPoint - spawnPoint).normalized * coinFireVelocityFactor;
			

			refs.cannonRightMesh.transform.localPosition = rightRecoilPos;
			rightRecoilStamp = Time.time;
			rightRecoiled = true;
			Instantiate(refs.cannonCoinFireEffect, new Vector3(-4.53f,1.75f,-1f), Quaternion.Euler(70.0f,0.0f,0.0f));
		}
		
		// The coinSmall prefab must carry a Rigidbody.
		coin.GetComponent<Rigidbody>().velocity = velocity;
		cAudio.PlaySound( cAudio.Sound.CannonCoinShoot );
		cOptions.Vibrate();
	}
	
	/// <summary>
	/// Set once umbrellas are pre-spawned; it stops TweenFinished from activating a second time.
	/// </summary>
	public static bool isActivated = false;
	static Vector3 spawnPoint = Vector3.zero;
	/// <summary>
	/// spawnPoint, velocity and targetPoint carry the aim from one Fire or ActivatePigmeUmbrella
	/// call to the next.
	/// </summary>
	static Vector3 velocity = Vector3.zero;

	/// <summary>
	/// Umbrella waiting on each side; a destroyed object compares equal to null in Unity, so it is
	/// then respawned.
	/// </summary>
	static GameObject umbrellaLeft = null;
	static GameObject umbrellaRight = null;

	static Vector3 targetPoint = Vector3.zero;
	public static bool islaunched = false;

	public static int leftBallColorId = 0;
	public static int rightBallColorId = 0;


	/// <summary>
	/// Sets the umbrella count from cData, and gives the coins the same count when card 41 is
	/// revealed. islaunched stays true until the count reaches zero.
	/// </summary>
	public static void launchPigmeUmbrella()
	{
		isActivated = false;
		islaunched = true;
		umbrellaRemaining = cData.GetUmbrellaForPigme();
		Debug.Log (umbrellaRemaining);

		if(cQuestData.IsQuestCardRevealed(41))
		{
			coinsLeft = umbrellaRemaining;
		}
	}
	/// <summary>
	/// Starts the spinning sound if effects are on. If either side has no waiting umbrella, it
	/// spawns both, aiming the left one and placing the right one at its source.
	/// </summary>
	public static void ActivatePigmeUmbrella()
	{
		if(cMasterPrefs.Instance.AfxSoundOn)
		{
			if (refs == null)
			{
				audioRefs = GameObject.Find("AudioReferences").GetComponent<pAudioReferences>();
			}
			NGUITools.SetActive(audioRefs.PigmySpinningSound.gameObject, true);
		}
            if (umbrellaRight == null || umbrellaLeft == null)
            {
                isActivated = true;

                if (refs == null)
                {
                    refs = GameObject.Find("InactiveReferences").GetComponent<pInactiveReferences>();
                }

                spawnPoint = refs.umbrellaLeftSource.transform.position;
                shootLeft = true;

                targetPoint = refs.umbrellaLeftMax.transform.position;
                targetPoint.x = Random.Range(refs.umbrellaMid.transform.position.x, targetPoint.x);

                umbrellaLeft = (GameObject)Instantiate(refs.umbrellas[leftBallColorId], spawnPoint, Quaternion.Euler(-10, 0.0f, 0.0f));

                velocity = (targetPoint - spawnPoint).normalized * 27f;

                isRightUmbrellahActivated = true;

                spawnFirstTime = refs.umbrellaRightSource.transform.position;
                umbrellaRight = (GameObject)Instantiate(refs.umbrellas[rightBallColorId], spawnFirstTime, Quaternion.Euler(-10, 0.0f, 0.0f));
            }
	}

	/// <summary>
	/// Example: umbrellaRemaining 3 becomes 2 after a shot, and the ball is shown; at 1 it stays
	/// hidden during a launch. Otherwise the ball is shown, TweenFinished starts on its
	/// TweenPosition and the tween plays forward.
	/// </summary>
	private static void selectColorAndActivateMovingBall(GameObject ball)
	{		
		if(islaunched && umbrellaRemaining < 2)
		{
			return;
		}
		else
		{
			Debug.Log("Activating moving balls");
			NGUITools.SetActive(ball, true);
			ball.GetComponent<TweenPosition>().StartCoroutine( TweenFinished( ball ) );
			ball.GetComponent<TweenPosition>().Play(true);
		}
	}


	/// <summary>
	/// Shows both dummy balls; their TweenFinished coroutines then spawn the umbrellas.
	/// </summary>
	public static void ActivePigme()
	{
		if(umbrellaRight == null || umbrellaLeft == null)
		{
			Debug.Log(leftBallColorId);
			selectColorAndActivateMovingBall(PigmeUmbrella.leftDummyBalls[leftBallColorId]);
			selectColorAndActivateMovingBall(PigmeUmbrella.rightDummyBalls[rightBallColorId]);
		
		}
	}

	/// <summary>
	/// Cycles the color id 0, 1, 2, 0.
	/// </summary>
	static void UpdateBallColor(bool isRight)
	{
		if(isRight)
		{
		rightBallColorId++;
		if(rightBallColorId > 2)
		{
			rightBallColorId = 0;
		}
		}
		else
		{
			leftBallColorId++;
			if(leftBallColorId > 2)
			{
				leftBallColorId = 0;
			}
		} 
	}

	/// <summary>
	/// The count comes from upgradesKarma under the key "&lt;umbrella flip type&gt;_&lt;level&gt;",
	/// truncated to int. Colors advance after spawning, so the new ids apply to the next umbrellas
	/// spawned.
	/// </summary>
	public static void ActivateEventPigmeUmbrella(int level)
	{
		ActivatePigmeUmbrella();
		string key = ((int)FlipType.tUmbrella).ToString() + "_" + level;
		umbrellaRemaining = (int)gEconomy.upgradesKarma[key].value1;
		isActivated = true;
		UpdateBallColor(true);
		UpdateBallColor(false);
	}

	/// <summary>
	/// Waits fireDelay and hides the ball. Both balls run this, so the first to finish activates
	/// and the second finds isActivated already set.
	/// </summary>
	public static IEnumerator TweenFinished( GameObject ball )
	{
		yield return new WaitForSeconds(fireDelay);
		NGUITools.SetActive(ball, false);
		if(!isActivated && !islaunched)
		{
			Debug.Log("Activete ");
			ActivatePigmeUmbrella();
			isActivated = true;
			UpdateBallColor(true);
			UpdateBallColor(false);
		}
	}

	/// <summary>
	/// Clears the launch flags and the ambush flag, and destroys any waiting umbrellas.
	/// </summary>
	public static void DeActivatePigme()
	{
		Debug.Log("DeactivetePigme");
		islaunched = false;
		isActivated = false;
		cTable.pigmyAmbush = false;
        if (umbrellaLeft != null)
        {
            Destroy(umbrellaLeft.gameObject);
        }
        if (umbrellaRight != null)
        {
            Destroy(umbrellaRight.gameObject);
        }
	}
}
