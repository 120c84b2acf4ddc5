using System;
using System.Collections;
using System.Runtime.InteropServices;
using UnityEngine;

public class UmengDelegate : MonoBehaviour {

	private const string SHARE_AT_LEVEL = "WX_SHARE_AT_LEVEL";
	private const string SHARE_AT_TIME = "WX_SHARE_AT_TIME";
	private const string SHARE_TIMES = "WX_SHARE_TIMES";
	private const string dllImport = "__Internal";

	private String JAVA_CLASS = "com.raldetro.tang.guo.UmengManager";
	private AndroidJavaClass UmengManagerClass;
	private AndroidJavaObject UmengManagerInstance;

	#region singleton instance
	private static UmengDelegate _instance = null;
	public static UmengDelegate getInstnace(){
		return _instance;
	}
	#endregion

	#region interface for C# iOS test

	[DllImport("__Internal", EntryPoint="umeng_setReceiver")]
	private static extern void umeng_setReceiver(string receiver);
	[DllImport("__Internal",EntryPoint="umeng_isWxShareEnable")]
	private static extern bool umeng_isWxShareEnable();
	[DllImport("__Internal",EntryPoint="umeng_getWxAppId")]
	private static extern string umeng_getWxAppId();
	[DllImport("__Internal",EntryPoint="umeng_getWxAppKey")]
	private static extern string umeng_getWxAppKey();
	[DllImport("__Internal",EntryPoint="umeng_getUmengKey")]
	private static extern string umeng_getUmengKey();
	[DllImport("__Internal",EntryPoint="umeng_shareImageToWX")]
	private static extern void umeng_shareImageToWX(string text,string imagePath);
	[DllImport("__Internal",EntryPoint="umeng_getOnlineConfigValueForkey")]
	private static extern string umeng_getOnlineConfigValueForkey(string key);
	[DllImport("__Internal",EntryPoint="localNotificationCoinsRegen")]
	private static extern int localNotificationCoinsRegen(int time);
	[DllImport("__Internal",EntryPoint="localNotificationUpgradeFinished")]
	private static extern int localNotificationUpgradeFinished(int time);
	[DllImport("__Internal",EntryPoint="localNotificationClear")]
	private static extern void localNotificationClear();
	#endregion

	#region unity life cycle  

	private void Awake(){

		_instance = this;
		UmengManagerClass = new AndroidJavaClass (JAVA_CLASS);
		UmengManagerInstance = UmengManagerClass. CallStatic <AndroidJavaObject> ("getInstance");

		setReceiver ();
	}

	private void Start(){
		#if UNITY_IPHONE
			umeng_setReceiver( transform.name );
		#endif
		if (Application.platform == RuntimePlatform.IPhonePlayer) {

		} else if (Application.platform == RuntimePlatform.Android) {
		}
			

		onlineConfigureUpdated ();
			
	} 

	private void setReceiver(){
		UmengManagerInstance.Call ("setUnityReceiver", new object[]{this.transform.name});	
	}

	public void LocalPushShowCoinsRegen(int time){
		UmengManagerInstance.Call ("LocalPushShowCoinsRegen", new object[]{time});	
	}
	public void LocalPushUpgradeFinish(int time){
		UmengManagerInstance.Call ("LocalPushUpgradeFinish", new object[]{time});	
	}
	public void LocalPushClear(){
		UmengManagerInstance.Call ("LocalPushClear");	
	}

	#endregion

	#region calling from C#

	public void onlineConfigureUpdated(){

		mmAdsManager.getInstance ().vedioAdsSwitchOn = getOnlineConfigValueForkey ("ads_switch").Equals ("1");
		mmAdsManager.getInstance ().menuSpotSwitchOn = getOnlineConfigValueForkey ("splash_switch").Equals ("1");
		mmAdsManager.getInstance ().mainSpotSwitchOn = getOnlineConfigValueForkey ("main_splash_switch").Equals ("1");
		mmAdsManager.getInstance ().mainWelcomeSpotSwitchOn = getOnlineConfigValueForkey ("main_welcome_splash_switch").Equals ("1");
		mmAdsManager.getInstance ().mainTimeSpotSwitchOn = getOnlineConfigValueForkey ("main_time_splash_switch").Equals ("1");
		mmAdsManager.getInstance ().questSpotSwithOn = getOnlineConfigValueForkey ("quest_switch").Equals ("1");
		mmAdsManager.getInstance ().integralWallSwitchOn = getOnlineConfigValueForkey ("integral_wall").Equals ("1");

		mmPlatformManager.getInstance ().miAdsSwitchOn = getOnlineConfigValueForkey ("mi_ads_switch").Equals ("1");
		mmPlatformManager.getInstance ().vivoAdsSwitchOn = getOnlineConfigValueForkey ("vivo_ads_switch").Equals ("1");
		mmPlatformManager.getInstance ().oppoAdsSwitchOn = getOnlineConfigValueForkey ("oppo_ads_switch").Equals ("1");
		mmPlatformManager.getInstance ().sogouAdsSwitchOn = getOnlineConfigValueForkey ("sogou_ads_switch").Equals ("1");
		mmPlatformManager.getInstance ().huaweiAdsSwitchOn = getOnlineConfigValueForkey ("huawei_ads_switch").Equals ("1");
		mmPlatformManager.getInstance ().zyAdsSwitchOn = getOnlineConfigValueForkey ("zy_ads_switch").Equals ("1");
		mmPlatformManager.getInstance ().sisanjiujiuAdsSwitchOn = getOnlineConfigValueForkey ("sisanjiujiu_ads_switch").Equals ("1");
		mmPlatformManager.getInstance ().unicomAdsSwitchOn = getOnlineConfigValueForkey ("unicom_ads_switch").Equals ("1");
		mmPlatformManager.getInstance ().miguAdsSwitchOn = getOnlineConfigValueForkey ("migu_ads_switch").Equals ("1");
		mmPlatformManager.getInstance ().yingyongbaoAdsSwitchOn = getOnlineConfigValueForkey ("yingyongbao_ads_switch").Equals ("1");
		mmPlatformManager.getInstance ().DangLeAdsSwitchOn = getOnlineConfigValueForkey ("DangLe_ads_switch").Equals ("1");
		mmPlatformManager.getInstance ().NDuoAdsSwitchOn = getOnlineConfigValueForkey ("NDuo_ads_switch").Equals ("1");
		mmPlatformManager.getInstance ().JiFengAdsSwitchOn = getOnlineConfigValueForkey ("JiFeng_ads_switch").Equals ("1");
		mmPlatformManager.getInstance ().LenovoAdsSwitchOn = getOnlineConfigValueForkey ("Lenovo_ads_switch").Equals ("1");
		mmPlatformManager.getInstance ().MeiZuAdsSwitchOn = getOnlineConfigValueForkey ("MeiZu_ads_switch").Equals ("1");
		mmPlatformManager.getInstance ().WanDouJiaAdsSwitchOn = getOnlineConfigValueForkey ("WanDouJia_ads_switch").Equals ("1");
		mmPlatformManager.getInstance ().YingYongHuiAdsSwitchOn = getOnlineConfigValueForkey ("YingYongHui_ads_switch").Equals ("1");
		mmPlatformManager.getInstance ().JinLiAdsSwitchOn = getOnlineConfigValueForkey ("JinLi_ads_switch").Equals ("1");
		mmPlatformManager.getInstance ().baiduAdsSwitchOn = getOnlineConfigValueForkey ("baidu_ads_switch").Equals ("1");
		mmPlatformManager.getInstance ().ucAdsSwitchOn = getOnlineConfigValueForkey ("uc_ads_switch").Equals ("1");
		mmPlatformManager.getInstance ().anzhiAdsSwitchOn = getOnlineConfigValueForkey ("anzhi_ads_switch").Equals ("1");
		mmPlatformManager.getInstance ().qihu360AdsSwitchOn = getOnlineConfigValueForkey ("qihu360_ads_switch").Equals ("1");
		mmPlatformManager.getInstance ().iapppayAdsSwitchOn = getOnlineConfigValueForkey ("iapppay_ads_switch").Equals ("1");
		mmPlatformManager.getInstance ().iapppay_ueAdsSwitchOn = getOnlineConfigValueForkey ("iapppay-ue_ads_switch").Equals ("1");
		mmPlatformManager.getInstance ().mumayiAdsSwitchOn = getOnlineConfigValueForkey ("mumayi_ads_switch").Equals ("1");
		mmPlatformManager.getInstance ().kupaiAdsSwitchOn = getOnlineConfigValueForkey ("kupai_ads_switch").Equals ("1");
		mmPlatformManager.getInstance ().htcAdsSwitchOn = getOnlineConfigValueForkey ("htc_ads_switch").Equals ("1");
		mmPlatformManager.getInstance ().youkuAdsSwitchOn = getOnlineConfigValueForkey ("youku_ads_switch").Equals ("1");
		mmPlatformManager.getInstance ().leshiAdsSwitchOn = getOnlineConfigValueForkey ("leshi_ads_switch").Equals ("1");

		mmPlatformManager.getInstance ().baiduSlotMachineSwitchOn = getOnlineConfigValueForkey ("baiduSlotMachine_switch").Equals ("1");
		mmPlatformManager.getInstance ().vivoSlotMachineSwitchOn = getOnlineConfigValueForkey ("vivoSlotMachine_switch").Equals ("1");
		mmPlatformManager.getInstance ().oppoSlotMachineSwitchOn = getOnlineConfigValueForkey ("oppoSlotMachine_Switch").Equals ("1");
		mmPlatformManager.getInstance ().huaweiSlotMachineSwitchOn = getOnlineConfigValueForkey ("huaweiSlotMachine_switch").Equals ("1");
		mmPlatformManager.getInstance ().sisanjiujiuKTPlayCommunitySwitchOn = getOnlineConfigValueForkey ("4399KTPlayCommunity_SwitchOn").Equals ("1");

		mmSDKDelegate.getInstance ().IsRatingUsEnable = getOnlineConfigValueForkey ("enable_rating_us").Equals ("1");
		mmSDKDelegate.getInstance ().IsExchangeCodeEnable = getOnlineConfigValueForkey ("enable_exchange_code").Equals ("1");
		mmSDKDelegate.getInstance ().IsKTPlayEnabled = getOnlineConfigValueForkey ("enable_ktplay").Equals ("1");
	}

	public bool IsWxShareEnable(){
		return UmengManagerInstance.Call<bool> ("isWxShareEnable");	
	}

	public string getOnlineConfigValueForkey(string key){
		ArrayList arglist = new ArrayList();
		arglist.Add (key);
		return UmengManagerInstance.Call<string> ("getOnlineConfigValueForKey", arglist.ToArray());	
	}
	#endregion

	#region getter and setter 

	public int shareTimes{
		set{ PlayerPrefs.SetInt( SHARE_TIMES, value);}
		get{ return PlayerPrefs.GetInt (SHARE_TIMES, 0);  }
	}

	public int shareReward{
		get{ if (shareTimes > 0) {
				return 25;
			}
			return 25;}
	}

	public int	shareAtTime{
		set{ PlayerPrefs.SetInt(SHARE_AT_TIME, value);}
		get{ return PlayerPrefs.GetInt(SHARE_AT_TIME, -10);}
	}

	public int shareAtLevel{
		set{ PlayerPrefs.SetInt( SHARE_AT_LEVEL, value);}
		get{ return PlayerPrefs.GetInt( SHARE_AT_LEVEL,-10); }
	}

	#endregion
	#region call methods response to C# 

	public bool IsShareEnable(){
		return (cMasterPrefs.Instance.Level - shareAtLevel >= 10) && IsWxShareEnable();
	}
	public void shareImageToWX(string text,string imagePath){
		imagePath = Application.persistentDataPath + "/" + imagePath;
		ArrayList arglist = new ArrayList();
		arglist.Add (text);
		arglist.Add (imagePath);
		UmengManagerInstance.Call ("directShare", arglist.ToArray());	
	}

	public void sharePostCardImageToWX(string text,string imagePath){
		imagePath = Application.persistentDataPath + "/" + imagePath;
		ArrayList arglist = new ArrayList();
		arglist.Add (text);
		arglist.Add (imagePath);
		UmengManagerInstance.Call ("PostCardShare", arglist.ToArray());	
	}


	public delegate void ShareDelegate();

	public ShareDelegate shareSuccessCallback;
	public ShareDelegate shareFailCallback;

	public void shareCallback(Platform platform,int stCode, string errorMsg){
		Debug.Log ("share call back stCode = " + stCode + errorMsg);
		if (stCode == 200) {
			if (shareSuccessCallback != null) {
				shareSuccessCallback ();
			}
		} else {
			if (shareFailCallback != null) {
				shareFailCallback ();
			}
		}
	}

	public void shareSuccess(string param){
		Debug.Log ("wx share success " + param);
		if (shareSuccessCallback != null) {
			shareSuccessCallback ();
			shareTimes = shareTimes + 1;
		}
	}

	public void shareFailed(string param){
		Debug.Log ("wx share failed " + param);
		shareSuccessCallback = null;
		if (shareFailCallback != null) {
			shareFailCallback ();
		}
	}
	public static string getUmengKey(){
		return getInstnace().UmengManagerInstance.Call<string>("getUmengKey");
	}
	public static string getWxAppKey(){
		return getInstnace().UmengManagerInstance.Call<string>("getWxAppKey");	
	}
	public static string getWxAppId(){
		return getInstnace().UmengManagerInstance.Call<string>("getWxAppId");	


	}
	#endregion
}
