/*
 * On every enable, chooses the setup by eventType: Concert calls InitGrantAWishDialog and Science
 * calls InitMultiPowerDialog. Other types do nothing.
 */
using UnityEngine;

public class eEventDialog : MonoBehaviour
{
    public EventTypes eventType;

    void OnEnable()
    {
        if (eventType == EventTypes.Concert)
        {
            InitGrantAWishDialog();
        }
        else if (eventType == EventTypes.Science)
        {
            InitMultiPowerDialog();
        }
    }

    public void InitMultiPowerDialog()
    {
        // Both initializers run, so active EventRefs and HalloweenRefs objects must both exist.
        CEventDialogs.initializeDialogs();
        CEventDialogs.initializeHalloweenDialogs();
    }

    public void InitGrantAWishDialog()
    {
    }
}
