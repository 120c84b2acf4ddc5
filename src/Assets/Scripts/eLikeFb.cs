/*
 * Share button: registers a reward callback on the Umeng delegate. It makes sure the share image
 * exists as a JPG under persistentDataPath, copying it out of Resources the first time. It then
 * calls shareImageToWX with a caption and that file name.
 */
using UnityEngine;
using System;
using System.IO;

public class eLikeFb : MonoBehaviour {

    void OnClick()
    {

        // Set before sharing; when invoked, it stores the level and entry count, refreshes the
        // bottom banner and shows a coin notice for the delegate's shareReward.
        UmengDelegate.getInstnace().shareSuccessCallback = delegate()
        {
            UmengDelegate.getInstnace().shareAtLevel = cMasterPrefs.Instance.Level;
            UmengDelegate.getInstnace().shareAtTime = PlayerPrefs.GetInt("EnterGameAmount");
            cMainMenu.UpdateBottomBanner();
            cLabNotification.showOfferNotification(UmengDelegate.getInstnace().shareReward, cLabNotification.OfferType.coins);
        };



        string saveFileName = "shareImage";
        string path = Application.persistentDataPath + "/" + saveFileName;

        // Written only when absent, so later shares reuse the file. If Resources has no texture by
        // that name, nothing is written and the share call still goes ahead.
        if (!File.Exists(path))
        {
            UnityEngine.Object obj = Resources.Load(saveFileName);
            if (obj == null)
            {
                Debug.Log("file can not be find");
            }

            Texture2D textureData = obj as Texture2D;
            if (textureData == null)
            {
                Debug.Log("image load failed");
            }
            else
            {

                File.WriteAllBytes(path, textureData.EncodeToJPG());
            }

        }
        // Passes the bare file name, not the full path built above.
        UmengDelegate.getInstnace().shareImageToWX("史上最甜、画面最炫的推币游戏！我在《糖果奇乐堡》，快来玩！", saveFileName);
    }
}
