/*
 * Collects whatever enters this trigger. It first scores where the object meets this collider
 * along x, from 0 to 1. It then branches on the object's tag to credit cBanker, play a sound or
 * refresh HUD counters. Most branches fall through to a shared tail that lowers the special-coin
 * count, destroys the object and refreshes the spin-token HUD. Prize and event-prefab hits are
 * guarded by a per-object ignoreTrigger flag and replaced by floating copies, and prize hits
 * return before the tail.
 */
using UnityEngine;

public class eObjectCollected : MonoBehaviour
{
    /// <summary>
    /// Static, so the last instance to run Awake sets it for every instance; here only the
    /// share-prize branch reads it.
    /// </summary>
    public static pUIHudDialogReferences HudDialogRefs = null;
    /// <summary>
    /// Holds the inactive template prefabs that the potion and prize branches copy into floating
    /// replacements.
    /// </summary>
    private pInactiveReferences inactiveRefs;
    /// <summary>
    /// Both lookups use GameObject.Find by name, which only sees active objects, so the named
    /// objects must be active when this Awake runs.
    /// </summary>
    void Awake()
    {
        inactiveRefs = GameObject.Find("InactiveReferences").GetComponent<pInactiveReferences>();
        HudDialogRefs = GameObject.Find("UIHudDialogReferences").GetComponent<pUIHudDialogReferences>();
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject == null) return;

        // get the closest point from the bumper to the object collecting
        Vector3 point = GetComponent<Collider>().ClosestPointOnBounds(other.transform.position);

        // center is z = 0
        float score = 1.0f - ((point.x - GetComponent<Collider>().bounds.min.x) / GetComponent<Collider>().bounds.size.x);

        // score runs from 1 at the collider's min x edge to 0 at its max x. For example,
        // bounds.min.x -5, size.x 10 and closest point x 2.5 give 1 - 7.5 / 10 = 0.25, which each
        // branch passes to cBanker.
        if (other.gameObject.tag == "smallCoin" || other.gameObject.tag=="burntCoin")
        {
            cBanker.CollectCoin(score);
            cAudio.PlaySound(cAudio.Sound.coinCollect);
        }
        else if (other.gameObject.tag == "coin25")
        {
            cBanker.CollectCoin25(score);
            cAudio.PlaySound(cAudio.Sound.applause);
        }
        else if (other.gameObject.tag == "potion")
        {
            // A fresh potion is built from the collected object's local x and z with a fixed y and
            // set floating away, while the original is destroyed by the tail.
            Vector3 newPotionPosition = new Vector3(other.transform.localPosition.x, -1.69f, other.transform.localPosition.z);
            GameObject newPotion = (GameObject)Instantiate(inactiveRefs.potion, newPotionPosition, other.transform.rotation);
            newPotion.gameObject.GetComponent<PrizeFloatAway>().enabled = true;
            cBanker.CollectPotion(score);
            cAudio.PlaySound(cAudio.Sound.applause);
            cLeaderboards.ValidateInstantKarmaBankedAchievement();
        }
        else if (other.gameObject.tag == "bonusCoin")
        {
            cBanker.CollectBonusCoin(score);
            cHud.UpdateQuestBtnCounter();
        }
        else if (other.gameObject.tag == "premiumCoin")
        {
            cBanker.CollectPremiumCoin(score);
            cHud.UpdateQuestBtnCounter();
        }
        else if (other.gameObject.tag == "xpCoin")
        {
            cBanker.CollectXPCoin(score);
        }
        else if (other.gameObject.tag == "karmaCoin")
        {
            cBanker.CollectKarmaCoin(score);
        }
        else if (other.gameObject.tag == "prizeCoin")
        {
            cBanker.CollectPrizeCoin(score);
        }
        else if (other.gameObject.tag == "blitzCoin")
        {
            cBanker.CollectBlitzCoin(score);
        }
        else if (other.gameObject.tag == "jokerCoin")
        {
            cBanker.CollectJokerCoin(score);
        }
        else if (other.gameObject.tag == "prize")
        {
            pOriginalPrizeState prizeState = other.gameObject.GetComponent<pOriginalPrizeState>();

            // The flag is set on the first hit, so another trigger on the same object before its
            // destroy takes effect does not credit the prize twice.
            if (prizeState.ignoreTrigger)
                return;
            else
                prizeState.ignoreTrigger = true;

            mPoolPrize poolPrize;

            poolPrize.id = prizeState.id;
            poolPrize.color = prizeState.color;
            poolPrize.requiredCount = 1;

            cAudio.PlaySound(cAudio.Sound.applause);
            // Float-away is enabled on the original just before it is destroyed below; the visible
            // floating copy comes from SpawnDummyPrize.
            other.gameObject.GetComponent<PrizeFloatAway>().enabled = true;
            cBanker.CollectPrize(prizeState.id, prizeState.color, score);
            //destroy the original obj
            Vector3 newPrizePosition = new Vector3(other.transform.localPosition.x, -1.6f, other.transform.localPosition.z);
            SpawnDummyPrize(prizeState.id, prizeState.color, newPrizePosition, other.transform.rotation);
            Destroy(other.gameObject);
            if (cTable.IsOceanTable())
              cMasterPrefs.Instance.TotalPrizesOceanTable++;
            cLeaderboards.ValidatePrizeAchievement();
            cHud.UpdateQuestBtnCounter();
            // Returning here skips the shared tail, so prize hits neither lower the special-coin
            // count nor refresh the spin-token HUD.
            return;
        }
        else if (other.gameObject.tag == "portalCoin")
        {
            cBanker.CollectPortalCoin(score);
        }
        else if (other.gameObject.tag == "cometCoin")
        {
            cBanker.CollectCometCoin(score);
        }
        else if (other.gameObject.tag == "spinToken")
        {
            cBanker.CollectSpinToken(score);
            // Keeps the simulation's spin-token count in step with tokens leaving the table.
            gSimulation.spinTokenCount--;
        }
        else if (other.gameObject.tag == "wxSharePrize")
        {           
            HudDialogRefs.dlgWXShareGroup.SetActive(true);
            Destroy(other.gameObject);
        }
        else if (other.gameObject.tag == cEventsManager.eventPrefabTag)
        {
            // Particles are hidden and music is updated before the ignoreTrigger check, so a
            // repeat hit still repeats these two calls.
            cHud.HideEventParticlesInScene();
            pOriginalPrizeState prizeState = other.gameObject.GetComponent<pOriginalPrizeState>();
            cAudio.UpdateMusic();

            if (prizeState.ignoreTrigger)
            {
                return;
            }
            else
            {
                prizeState.ignoreTrigger = true;
            }

            // Spawn a dumb prize
            Vector3 newPrizePosition = new Vector3(other.transform.localPosition.x, -1.6f, other.transform.localPosition.z);
            // The replacement comes from cSpawner.eventPrefab rather than the inactive templates,
            // and the original is destroyed by the tail.
            GameObject gO = (GameObject)Instantiate(cSpawner.eventPrefab, newPrizePosition, other.transform.rotation);
            gO.GetComponent<PrizeFloatAway>().enabled = true;

            cHudDialogs.ShowEventRewardsCollectDialog();
        }

        // Runs for every tag that fell through, including the event prefab; cSpawner decides which
        // tags count as special.
        if (cSpawner.isSpecialCoin(other.gameObject.tag))
        {
            gSimulation.tableSpecialCoinCount--;
        }
        
        // Objects whose tag matches no branch above still reach here and are destroyed; only
        // jungleFence objects are kept.
        if (other.gameObject.tag != "jungleFence")
          Destroy(other.gameObject);

        cHud.UpdateSpinTokenOnHud();
    }

    /// <summary>
    /// Picks the template array by prizeId 1 to 10 and indexes it by color, then enables float-away
    /// on the copy; id and color come from the prize's pOriginalPrizeState.
    /// </summary>
    void SpawnDummyPrize(int prizeId, int color, Vector3 position, Quaternion rotation)
    {
        GameObject newPrize = null;
        if (prizeId == 1)
        {
            newPrize = (GameObject)Instantiate(inactiveRefs.prizeOne[color], position, rotation);
        }
        else if (prizeId == 2)
        {
            newPrize = (GameObject)Instantiate(inactiveRefs.prizeTwo[color], position, rotation);
        }
        else if (prizeId == 3)
        {
            newPrize = (GameObject)Instantiate(inactiveRefs.prizeThree[color], position, rotation);
        }
        else if (prizeId == 4)
        {
            newPrize = (GameObject)Instantiate(inactiveRefs.prizeFour[color], position, rotation);
        }
        else if (prizeId == 5)
        {
            newPrize = (GameObject)Instantiate(inactiveRefs.prizeFive[color], position, rotation);
        }
        else if (prizeId == 6)
        {
            newPrize = (GameObject)Instantiate(inactiveRefs.prizeSix[color], position, rotation);
        }
        else if (prizeId == 7)
        {
            newPrize = (GameObject)Instantiate(inactiveRefs.prizeSeven[color], position, rotation);
        }
        else if (prizeId == 8)
        {
            newPrize = (GameObject)Instantiate(inactiveRefs.prizeEight[color], position, rotation);
        }
        else if (prizeId == 9)
        {
            newPrize = (GameObject)Instantiate(inactiveRefs.prizeNine[color], position, rotation);
        }
        else if (prizeId == 10)
        {
            newPrize = (GameObject)Instantiate(inactiveRefs.prizeTen[color], position, rotation);
        }

        newPrize.gameObject.GetComponent<PrizeFloatAway>().enabled = true;
    }
}
