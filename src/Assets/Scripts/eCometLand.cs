using UnityEngine;

/// <summary>
/// handle comet collisions to feed to the cCometMode class
/// </summary>
public class eCometLand : MonoBehaviour
{
    private bool impactTriggered = false;

    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "burntCoin")
        {
            return;
        }

        // CometImpact fires once per comet. Hits on "burntCoin" objects are ignored and don't use
        // up the trigger.
        if(impactTriggered == false)
        {
            cTable.CometImpact();
            impactTriggered = true;
        }
    }
}
