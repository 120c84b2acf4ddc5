/*
 * Holds the ad switch flags as a scene singleton and answers availability questions by combining
 * those flags with the player level, the store switch from mmPlatformManager and YouMiAdsManager's
 * checks. The flags start false and are filled in from outside, for example by UmengDelegate from
 * online configuration values. The Show methods forward straight to YouMiAdsManager without
 * checking any switch, so gating happens only in the Is...Avaliable methods.
 */
using UnityEngine;

public class mmAdsManager : MonoBehaviour {

	private static mmAdsManager _instance = null;
	/// <summary>
	/// Returns null until Awake has run on some instance.
	/// </summary>
	public static mmAdsManager getInstance(){
		return _instance;
	}

	/// <summary>
	/// Each flag is false until a setter assigns it.
	/// </summary>
	private bool _vedioAdsSwitchOn;
	private bool _menuSpotSwitchOn;
	private bool _mainSpotSwitchOn;
	private bool _mainWelcomeSpotSwitchOn;
	private bool _mainTimeSpotSwitchOn;
	private bool _questSpotSwithOn;
	private bool _integralWallSwitchOn;

	private void Awake(){
		_instance = this;
		setReceiver ();
	}

	private void setReceiver(){

	}
	#region  getter & setter

	public bool vedioAdsSwitchOn{
		set{ _vedioAdsSwitchOn = value; }
		get{ return _vedioAdsSwitchOn; }
	}
	public bool menuSpotSwitchOn{
		set{ _menuSpotSwitchOn = value; }
		get{ return _menuSpotSwitchOn; }
	}
	public bool mainSpotSwitchOn{
		set{ _mainSpotSwitchOn = value; }
		get{ return _mainSpotSwitchOn; }
	}
	public bool mainWelcomeSpotSwitchOn{
		set{ _mainWelcomeSpotSwitchOn = value; }
		get{ return _mainWelcomeSpotSwitchOn; }
	}
	public bool mainTimeSpotSwitchOn{
		set{ _mainTimeSpotSwitchOn = value; }
		get{ return _mainTimeSpotSwitchOn; }
	}
	public bool questSpotSwithOn{
		set{ _questSpotSwithOn = value; }
		get{ return _questSpotSwithOn; }
	}
	public bool integralWallSwitchOn{
		set{ _integralWallSwitchOn = value; }
		get{ return _integralWallSwitchOn; }
	}

	#endregion


	#region interface for calling adNetwork

	/// <summary>
	/// Each spot check requires its own switch and the shared interstitial check, so a spot with
	/// its switch off never queries YouMi.
	/// </summary>
	public bool IsMenuSpotAvaliable(){
		return menuSpotSwitchOn && IsInterstitialAvaliable ();
	}

	public bool IsMainSpotAvaliable(){
		return mainSpotSwitchOn && IsInterstitialAvaliable ();
	}

	public bool IsMainWelcomeSpotAvaliable(){
		return mainWelcomeSpotSwitchOn && IsInterstitialAvaliable ();
	}

	public bool IsMainTimeSpotAvaliable(){
		return mainTimeSpotSwitchOn && IsInterstitialAvaliable ();
	}

	public bool IsQuestSpotAvaliable(){
		return questSpotSwithOn && IsInterstitialAvaliable ();
	}

	/// <summary>
	/// All three must hold, evaluated left to right, so YouMi is asked only when both switches are
	/// on.
	/// </summary>
	public bool IsVideoAvaliable(){
		return ( vedioAdsSwitchOn && 
			mmPlatformManager.getInstance().IsStoreAdsSwitchOn() && 
			YouMiAdsManager.getInstance().IsAdsAvilable() );
	}

	public bool IsInterstitialAvaliable(){

		bool ret = true;

		// The initial true is overwritten: level 3 passes, while level 2 returns false before
		// YouMi is queried.
		ret = cMasterPrefs.Instance.Level > 2;
		if (!ret) {
			return false;
		}
		return ( YouMiAdsManager.getInstance( ).IsSplashAvilable( ) );
	}


	/// <summary>
	/// Returns false whatever the switches are; IsIntegralWallAvaliable below performs the
	/// switch-based check.
	/// </summary>
	public bool IsIntegralWallAvilable(){
		return false;
	}

	public void ShowVideoAds(){
		YouMiAdsManager.getInstance ().ShowVideo ();
	}

	public void ShowInterstitialAds(){
		YouMiAdsManager.getInstance().showSplashView();
	}

	public bool IsInterstitialAdsReady(){
		return YouMiAdsManager.getInstance().IsSplashAvilable();
	}

	public bool IsVedioAdsReady(){
		return ( YouMiAdsManager.getInstance().IsAdsAvilable() );
	}

	public bool IsIntegralWallAvaliable(){
		// integralWallSwitchOn is tested here and again inside
		// YouMiAdsManager.IsintegralWallAvilable, along with the store switch.
		return mmPlatformManager.getInstance ().IsStoreAdsSwitchOn () && integralWallSwitchOn && YouMiAdsManager.getInstance ().IsintegralWallAvilable ();
	}

	public void ShowIntegralWall(){
		YouMiAdsManager.getInstance ().showIntegralWall ();
	}

	public void clearPoint(string param){
		// int.Parse throws on non-numeric text; only positive amounts produce a coin notification.
		int fen = int.Parse (param);
		if (fen > 0) {

			cLabNotification.showOfferNotification( fen , cLabNotification.OfferType.coins);
		}

	}
	#endregion
}
