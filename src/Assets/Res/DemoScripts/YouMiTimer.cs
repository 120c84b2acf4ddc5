/*
 * Survives scene loads and, each time Time.time passes the next 150-second deadline, requests an
 * interstitial if mainTimeSpotSwitchOn is set.
 */
using UnityEngine;

public class YouMiTimer : MonoBehaviour {

	private float nextShowYouMiAdvertisement;
	private float TimeInterval = 150;

	private void Awake(){
		nextShowYouMiAdvertisement = Time.time + TimeInterval;
		DontDestroyOnLoad (this);
	}
	private void Update(){
		if (Time.time > nextShowYouMiAdvertisement) {
			nextShowYouMiAdvertisement = Time.time + TimeInterval;
			if(mmAdsManager.getInstance().mainTimeSpotSwitchOn){
				mmAdsManager.getInstance().ShowInterstitialAds();
			}
		}
	}
}
