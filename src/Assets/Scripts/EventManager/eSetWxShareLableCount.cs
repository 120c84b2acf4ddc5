/*
 * On Awake, sets the label to one text when PlayerPrefs WxShareFirst is 0 or missing, and to the
 * other text otherwise.
 */
using UnityEngine;

public class eSetWxShareLableCount : MonoBehaviour
{
    void Awake()
    {
        if (PlayerPrefs.GetInt("WxShareFirst") == 0)
        {
            GetComponent<UILabel>().text = "分享+3";
        }
        else
        {
            GetComponent<UILabel>().text = "分享+1";
        }
    }
}
