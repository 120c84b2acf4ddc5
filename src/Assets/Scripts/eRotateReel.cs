/*
 * Spins one reel of the slot machine and stops it on the prize that cSlot chose. StartSpin arms
 * the reel. FixedUpdate scrolls its five sprite objects down and recycles each from bottom to top
 * with the next name from cSlot.reelsList. When spinTime has passed, AdjustStopPosition lays the
 * objects around the prize and starts a short bounce. After the bounce, GiveReward runs; only the
 * reel tagged Reel3 turns off the rolling sound and calls cSlot.GiveSpinReward, so the reward
 * follows that reel's stop.
 */
using UnityEngine;
using System.Collections;

public class eRotateReel : MonoBehaviour
{
    const int positionDiffrence = 1800;
    const int prizePosDiffrence = 90;
    const float jerkTime = 0.5f;
    
    int speed;
    float startTime;
    bool IsSpining = false;
    public GameObject[] reelObjects;
    int gameObjectTag;
    string[] myReel;
   

    bool isWrapped;

    float spinSpeed;
    float spinTime;
    public GameObject WinningPrize;
    public GameObject reelRotatingSound;
    GameObject sound;

    bool playStopJerk = false;

    float jerkStartTime;

    Vector3 stopPos = Vector3.zero;
    float jerkSpeed = 4.0f;
   

    void Start()
    {
        // The reel index comes from the tag's last character: Reel2 gives 2, minus one is index 1
        // into cSlot.reelsList. The tag must end in a digit or int.Parse throws.
        gameObjectTag = int.Parse(gameObject.tag.Substring(gameObject.tag.Length-1));
        gameObjectTag -= 1;
    }

    private string[] GetReel(int value)
    {
       
        return cSlot.reelsList[value];

    }

    /// <summary>
    /// Position in the reel strip of the last sprite name used; UpdateSprite continues from here.
    /// </summary>
    int lastSpriteIndex = 3;

    public void SetStartSprites()
    {
        // The integer Random.Range excludes its top, so rand is 0 to 14. With five objects the
        // names used reach index 18, and lastSpriteIndex ends at rand + 4.
        int rand = UnityEngine.Random.Range(0, 15);
        for (int i = 0; i < reelObjects.Length; i++)
        {
            reelObjects[i].GetComponent<UISprite>().spriteName = cSlot.reelsList[gameObjectTag][rand + i];
            reelObjects[i].GetComponent<UISprite>().MakePixelPerfect();
            lastSpriteIndex = rand + i;
        }
    }
    
    public void StartSpin(float speed, float time)
    {
         startTime = Time.time;
         IsSpining = true;
         spinSpeed = speed;
         spinTime = time;
    }

    private void PlayStoppingJerk()
    {
        if (cMasterPrefs.Instance.AfxSoundOn)
        {
            cAudio.PlaySound(cAudio.Sound.stopSpinSlot);
        }

        playStopJerk = true;
        jerkStartTime = Time.time;
    }

    void FixedUpdate()
    {
        if (IsSpining)
        {
            if (Time.fixedTime - startTime >= spinTime)
            {
                IsSpining = false;
                AdjustStopPosition();
            }
            else
            {
                for (int i = 0; i < reelObjects.Length; i++)
                {
                    // An object at y <= -170 jumps to 255. That is 425 units up, five slots of 85,
                    // so the five objects keep cycling as one strip and the recycled one takes the
                    // next name.
                    if (reelObjects[i].transform.localPosition.y <= -170f)
                    {
                        reelObjects[i].transform.localPosition = new Vector3(reelObjects[i].transform.localPosition.x, 255f);
                        UpdateSprite(reelObjects[i].GetComponent<UISprite>());
                    }
                    // Each fixed step moves the object 10 units down, plus spinSpeed times the
                    // step length.
                    reelObjects[i].transform.localPosition = new Vector3(reelObjects[i].transform.localPosition.x, reelObjects[i].transform.localPosition.y - 10f, reelObjects[i].transform.localPosition.z);
                    reelObjects[i].transform.Translate(-Vector3.up * Time.fixedDeltaTime * spinSpeed);
                }
            }
        }

        if (playStopJerk)
        {
            // The bounce lasts jerkTime (0.5 s): the whole reel moves down at jerkSpeed for the
            // first 0.25 s and back up for the rest, and then the reward coroutine starts.
            if (Time.time - jerkStartTime <= jerkTime)
            {
               
                if (Time.time - jerkStartTime <= jerkTime / 2)
                {
                    gameObject.transform.Translate(-Vector3.up * Time.deltaTime * jerkSpeed);
                }
                else
                {
                    gameObject.transform.Translate(Vector3.up * Time.deltaTime * jerkSpeed);
                }
            }
            else
            {
                playStopJerk = false;
                StartCoroutine("GiveReward");
            }
       }
     
        
    }
    private void UpdateSprite(UISprite sp)
    {
        // After index 19 the strip wraps to 0, so each reel in cSlot.reelsList needs at least 20
        // names.
        if (lastSpriteIndex >= 19)
        {
            lastSpriteIndex = 0;
            sp.spriteName = cSlot.reelsList[gameObjectTag][0];
        }
        else
        {
            lastSpriteIndex++;
            sp.spriteName = cSlot.reelsList[gameObjectTag][lastSpriteIndex];
        }
        sp.MakePixelPerfect();
    }
    private void AdjustStopPosition()
    {
         // prizeIndex stays 0 if no object's tag matches this reel's prize slot; with several
         // matches the last one wins.
         int prizeIndex = 0;
        for(int i=0;i<reelObjects.Length;i++)
        {
            if (gameObject.tag == "Reel1")
            {
                if (cSlot.prizeSlot1.tag == reelObjects[i].tag)
                {
                    prizeIndex = i;
                }
            }
            else if (gameObject.tag == "Reel2")
            {
                if (cSlot.prizeSlot2.tag == reelObjects[i].tag)
                {
                    prizeIndex = i;
                }
            }
            else if (gameObject.tag == "Reel3")
            {
                if (cSlot.prizeSlot3.tag == reelObjects[i].tag)
                {
                    prizeIndex = i;
                }
            }
            
        }
        reelObjects[prizeIndex].transform.localPosition = Vector3.zero;



        // The prize object is centred and the one before it goes one slot below at -85; before
        // index 0 comes index 4.
        if (prizeIndex == 0)
        {
            reelObjects[4].transform.localPosition = new Vector3(0f, -85f,0f);
        }
        else
        {
            reelObjects[prizeIndex - 1].transform.localPosition = new Vector3(0f, -85f, 0f);
        }
        int winIndex = prizeIndex;
        int k=0;
        // The next three objects go above at 85, 170 and 255, wrapping after index 4. For
        // prizeIndex 3: object 4 at 85, object 0 at 170, object 1 at 255, object 2 at -85.
        for (k = 0; k < 3; k++)
        {
            int upObj = winIndex + 1;
            
            winIndex++;
            if (winIndex > 4)
            {
                upObj = 0;
                winIndex = 0;
            }
            reelObjects[upObj].transform.localPosition = new Vector3(0f, 85f + k * 85, 0f);
        }
        
        PlayStoppingJerk();
    }
    
     
    IEnumerator GiveReward()
    {
        playStopJerk = false;
        if (gameObject.tag == "Reel3")
        {
            NGUITools.SetActive(cAudio.references.ReelRolling, false);
        }
        // Waits another jerkTime before the reward, which only the Reel3 instance gives.
        yield return new WaitForSeconds(jerkTime);
        if (gameObject.tag == "Reel3")
            cSlot.GiveSpinReward();

    }



}
