using UnityEngine;
using System.Collections;

[RequireComponent(typeof(UITexture))]
public class MyDownloadTexture : MonoBehaviour
{
    public string url = string.Empty;

    public bool pixelPerfect = true;

    Texture2D mTex;

    static Texture2D DefaultTex;
        
    /// <summary>
    /// A url of 10 characters or fewer is treated as absent, and the default head icon from
    /// Resources is shown instead. Longer urls are downloaded and shown when done.
    /// </summary>
    IEnumerator Start()
    {
        if (url.Length > 10)
        {
            Debug.Log("url is :" + url);

            //WWW to download the file
            WWW www = new WWW(url);

            //Wait until its done downloading
            yield return www;
            // Kept in mTex so OnDestroy can release it.
            mTex = www.texture;
            if (mTex != null)
            {
                UITexture ut = GetComponent<UITexture>();
                ut.mainTexture = mTex;

                if (pixelPerfect)
                {
                    ut.MakePixelPerfect();
                }
            }

            www.Dispose();
        }
        else
        {
            DefaultTex = Resources.Load("default_icon_head") as Texture2D;
            if (DefaultTex == null)
            {
                Debug.Log("默认头像 is null");
                DefaultTex = Resources.Load("default_icon_head") as Texture2D;
            }

            UITexture ut = GetComponent<UITexture>();
            ut.mainTexture = DefaultTex;
        }


    }

    /// <summary>
    /// Only the downloaded texture is destroyed. The static default texture is shared and left
    /// alone.
    /// </summary>
    void OnDestroy()
    {
        // The NGUITools.Destroy( funciton registers a change to the object, as 
        // such, upon destroying it causes a persitent unity change causing all kinds of problems
        if (mTex != null)
        {
            GameObject.Destroy(mTex);
        }
    }
}
