using UnityEngine;

/// <summary>
/// Shows an event countdown split into day, hour, minute and second labels, refreshed once a
/// second.
/// </summary>
public class eEventTimer : MonoBehaviour
{
    public UILabel daysLbl;
    public UILabel hoursLbl;
    public UILabel minsLbl;
    public UILabel secsLbl;
	// Use this for initialization
    void Start()
    {
        // The refresh starts at once and repeats every second until UpdateCounters cancels it.
        InvokeRepeating("UpdateCounters" , 0f , 1f);
    }

    void UpdateCounters()
    {
        System.TimeSpan time = new System.TimeSpan();
        bool eventActivated = false;

        // The D2 format pads to two digits (7 becomes "07"), but it only sets a minimum, so 123
        // days shows as "123".
        if (eventActivated && time.TotalSeconds > 0.0f)
        {
            daysLbl.text = string.Format("{0,2:D2}" , (int)time.TotalDays);
            hoursLbl.text = string.Format("{0,2:D2}" , time.Hours);
            minsLbl.text = string.Format("{0,2:D2}" , time.Minutes);
            secsLbl.text = string.Format("{0,2:D2}" , time.Seconds);
        }
        else
        {
            // When no active countdown remains, the refresh stops and all four labels read 00.
            CancelInvoke("UpdateCounters");
            
            daysLbl.text = "00";
            hoursLbl.text = "00";
            minsLbl.text = "00";
            secsLbl.text = "00";
        }
    }
}
