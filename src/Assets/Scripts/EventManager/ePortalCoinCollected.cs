/*
 * Credits small coins entering this trigger, but only while collectPortalCoins is set. It uses the
 * same x-edge score as object collection, snapped to all or nothing.
 */
using UnityEngine;

public class ePortalCoinCollected : MonoBehaviour
{
    void OnTriggerEnter (Collider other)
    {
        if (other.gameObject == null)
            return;

        // get the closest point from the bumper to the object collecting
        Vector3 point = GetComponent<Collider>().ClosestPointOnBounds(other.transform.position);

        // center is z = 0
        float score = 1.0f - ((point.x - GetComponent<Collider>().bounds.min.x) / GetComponent<Collider>().bounds.size.x);

        if (gSimulation.collectPortalCoins)
        {
            // The score becomes a hard 1 or 0; exactly 0.5 gives 0.
            if (score > 0.5f)
            {
                score = 1.0f;
            }
            else
            {
                score = 0.0f;
            }
            // Only small coins with world z below 5 are credited, shown with a firework and
            // destroyed; other objects are left alone.
            if (other.gameObject.transform.position.z < 5 && other.gameObject.tag == "smallCoin")
            {
                cBanker.CollectCoin(score);
                cTable.PlayPortalFireWork(other.gameObject.transform.localPosition);  
                if (other.gameObject.tag != "jungleFence")
                  Destroy(other.gameObject);            
            }            
        }        
    }
}
