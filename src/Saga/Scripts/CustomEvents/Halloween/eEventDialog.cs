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
        if (GameObject.Find("EventRefs") != null) CEventDialogs.initializeDialogs();
        if (GameObject.Find("HalloweenRefs") != null) CEventDialogs.initializeHalloweenDialogs();
    }

    public void InitGrantAWishDialog()
    {
    }
}
