/*
 * Drives a postcard share dialog and spawns the postcard prize on the table. wxSharePrizeInit
 * cycles a PlayerPrefs counter from 1 to 5 and back. OnEnable reads that same counter to show the
 * matching postcard texture, and it marks the dialog busy. Each button's Mode picks what its click
 * does. The close button hides the dialog. The share button registers a success callback, caches
 * the postcard as a JPG file and asks UmengDelegate to share it.
 */
using UnityEngine;
using System.IO;

public class eHudWXShare : MonoBehaviour
{   

	public GameObject WXShare;

	public Mode Type;

	public enum Mode{
		CloseBtn,
		WXShare,
	};

	static pInactiveReferences        refs;
	static pUIHudDialogReferences	  hudRefs;
	private Texture2D mTex;

	void OnEnable()
	{
		hudRefs = GameObject.Find("UIHudDialogReferences").GetComponent<pUIHudDialogReferences>();
		mTex = Resources.Load("postCard_"+PlayerPrefs.GetInt("MeshPostCardCount",-1)) as Texture2D;
		Debug.Log("MeshPostCardCount数据"+ PlayerPrefs.GetInt("MeshPostCardCount",-1));
		hudRefs.dlgWxSharePostCardTexture.mainTexture = mTex;
		cHudDialogs.dialogBusy = true;
	}

	void OnClick()
	{
		if(Type == Mode.CloseBtn){
			WXShare.SetActive(false);
			cHudDialogs.dialogBusy = false;
		}else if(Type == Mode.WXShare)
      	{
			// Set before the share call below, replacing any callback left by an earlier click.
			UmengDelegate.getInstnace().shareSuccessCallback = delegate ()
			{
				WXShare.SetActive(false);
				cHudDialogs.dialogBusy = false;
				cMainMenu.UpdateBottomBanner();
				// WxShareFirst reads 0 until the first success, which passes 3 to the spin-token
				// notification; later successes pass 1.
				if(PlayerPrefs.GetInt("WxShareFirst") == 0)
				{
					PlayerPrefs.SetInt("WxShareFirst",1);
					cLabNotification.showOfferNotification(3, cLabNotification.OfferType.spintokens);
				}
				else
				{
					cLabNotification.showOfferNotification(1, cLabNotification.OfferType.spintokens);
					PlayerPrefs.SetInt("WxShareFirst",1);
				}
			};
		string spriteName = "postCard_"+PlayerPrefs.GetInt("MeshPostCardCount",1);
        //保存至缓存文件夹
        string postCardFilePath = Application.persistentDataPath + "/" + spriteName;      
        // The JPG is written only once per postcard name, and later shares reuse the file.
        if(!File.Exists(postCardFilePath))
		{
			Object spriteData = Resources.Load(spriteName);
			if(spriteData == null)
			{
				Debug.Log("file can not be find");
			}
			// Load the source image...
			Texture2D spriteTexture = spriteData as Texture2D;
			if (spriteTexture == null) {
				Debug.Log("image load failed");
			} else {
				File.WriteAllBytes(postCardFilePath,spriteTexture.EncodeToJPG());
			}  
			   
		} 
		// Only the sprite name is passed here, not the full file path.
		UmengDelegate.getInstnace().sharePostCardImageToWX("史上最甜、画面最炫的推币游戏！我在《糖果奇乐堡》，快来玩！", spriteName);
		} 
	}

	public static void wxSharePrizeInit()
	{
		refs = GameObject.Find("InactiveReferences").GetComponent<pInactiveReferences>();
		GameObject cBanner = (GameObject)Instantiate(refs.wxSharePrize, new Vector3(-2.7f,1f,4f), Quaternion.Euler(-90f, -90f, 0));
		int spriteId = PlayerPrefs.GetInt("MeshPostCardCount",0);
		Debug.Log("MeshPostCardCount" + spriteId);
		// Example: a stored 5 becomes 6 and wraps to 1, a stored 2 becomes 3, and a missing key
		// starts at 1.
		spriteId++;
		if(spriteId > 5)
		{
			PlayerPrefs.SetInt("MeshPostCardCount",1);
			spriteId = 1;
		}
		else
		{	
			PlayerPrefs.SetInt("MeshPostCardCount",spriteId);
		}
		cBanner.GetComponent<MeshRenderer>().material.mainTexture = Resources.Load("MeshPostCard_"+spriteId) as Texture2D;
		cSpawner.RegisterSpawn(refs.wxSharePrize,cBanner);
	}
}
