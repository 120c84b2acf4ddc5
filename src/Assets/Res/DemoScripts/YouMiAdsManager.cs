/*
 * Bridges Unity to an Android Java ads object for video, splash and offer-wall ads. Awake stores
 * this component as the shared instance and, on Android only, fetches the Java singleton into
 * static fields, then passes this GameObject's name to setUnityReceiver. Availability checks
 * combine the Java isAvaliable result with the ad switches held by mmAdsManager and
 * mmPlatformManager.
 */
using System;

using UnityEngine;

public class YouMiAdsManager : MonoBehaviour {

	private static YouMiAdsManager _instance = null;

	public static event Action GetReward;
	public static event Action NoVideo;

	//life cycle

	public static YouMiAdsManager getInstance(){
		// A null instance is only logged; callers still receive null.
		if (_instance == null) {
			Debug.Log( "null YouMiAdsManager isntance " );
		}
		return _instance;
	}
	private void Awake(){
		_instance = this;
		// On other platforms ymInstance stays null, and IsYoumiAvilable then returns false.
		if (Application.platform == RuntimePlatform.Android) {
			// The fields are static, so a later Awake reuses the class and object already fetched.
			if (agent == null) {
				agent = new AndroidJavaClass (JAVACLASS);
			}
			if (ymInstance == null) {
				ymInstance = agent.CallStatic<AndroidJavaObject> ("getInstance");	
			}
			SetReceiver ();
		}
	}

	//ad
	string JAVACLASS = "com.raldetro.tang.guo.YouMiAdsManager";
	static AndroidJavaClass agent;
	static AndroidJavaObject ymInstance;

	public void ShowVideo(){
		ymInstance.Call ("showVideo");	
	}

	public bool IsAdsAvilable(){
		return IsYoumiAvilable ();
	}

	public bool IsYoumiAvilable(){
		// The null check short-circuits, so no Java call is made before the object exists.
		return ymInstance != null && ymInstance.Call<bool> ("isAvaliable");
	}

	public bool IsintegralWallAvilable(){
		return mmAdsManager.getInstance ().integralWallSwitchOn && IsYoumiAvilable ();
	}

	public bool IsMenuSpotAvilable(){
		return ( mmAdsManager.getInstance().menuSpotSwitchOn && IsYoumiAvilable () );
	}

	public bool IsSplashAvilable(){
		return IsYoumiAvilable ();
	}

	public void showSplashView(){

		// Proceeds only when the stored MPK_LEVEL_COUNT, default 0, exceeds 2: a count of 3
		// continues, while 2 returns.
		if(PlayerPrefs.GetInt ("MPK_LEVEL_COUNT", 0) > 2 ){}else{
			return;
		}


		if (Application.platform == RuntimePlatform.Android) {
			if ( mmPlatformManager.getInstance ().IsStoreAdsSwitchOn ()) {
				ymInstance.Call ("showSplashView");	
			}
		}
	}

	public void showIntegralWall(){
		if (Application.platform == RuntimePlatform.Android) {
			ymInstance.Call ("showIntegralWall");	
		}
	}

	private void SetReceiver(){
		ymInstance.Call ("setUnityReceiver", new object[]{this.transform.name});		
	}

	public void NoAdsAvaliable(){
	}
	public void GiveReward(){
		Debug.Log( "YouMiAdsManager - give reward" );
		cFreeShop.GiveRewardOnVideoSuccess();
	}

	public void clearPoints(string param){
		// int.Parse throws on non-numeric text; only a positive amount shows a coin notification,
		// and zero or less is ignored.
		int fen = int.Parse (param);
		if (fen > 0) {
			cLabNotification.showOfferNotification( fen , cLabNotification.OfferType.coins);
		}

	}

}
