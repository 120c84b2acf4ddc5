/*
 * Loads the economy settings, preferring a remotely hosted asset bundle and falling back to the
 * copy in Resources. Awake starts a coroutine that fetches a version number. A second coroutine
 * then downloads or reuses the cached bundle of that version, passes its main text asset to
 * cSettingsLoader.LoadEconomy and refreshes the coin and level HUD. The last good version is kept
 * in PlayerPrefs so that an offline launch can still ask the cache for it.
 */
using UnityEngine;
using System.Collections;

public class eEconomyUpdate : MonoBehaviour {

	const string kEconomyVersion = "kEconomyVersion";

	private TextAsset economyData;


	void Awake() {
		StartCoroutine(LoadOnlineEconomy());
	}


	IEnumerator LoadOnlineEconomy() {
		string versionUrl = GetVersionUrl();
		WWW www = new WWW(versionUrl);
		yield return www;
		int version;
    	// A failed request and a body that is not a number both take the fallback path.
    	if (www.error == null && int.TryParse(www.text, out version)) {
			Debug.Log ("Version file downloaded...........");
			StartCoroutine(DownloadAndCacheEconomy(version));
		}
		else {
			// -1 means no bundle version has been stored yet.
			int prefVersion = PlayerPrefs.GetInt(kEconomyVersion,-1);
			Debug.Log ("Error downloading version file, pref version is ......." + prefVersion);
			if(prefVersion != -1) {
				StartCoroutine(DownloadAndCacheEconomy(prefVersion));
			}
			else {
				Debug.Log ("version not found in prefs..........");
				LoadOfflineEconomy();
			}
		}
	}


	IEnumerator DownloadAndCacheEconomy(int version) {
		string url = GetBundleUrl();
		// The cache must be ready before LoadFromCacheOrDownload is used.
		while (!Caching.ready) {
			yield return null;
		}
		Debug.Log("Bundle version        " + version);
		Debug.Log("Bundle url        " + url);
		// The version is the cache key: a stored bundle with the same version is reused, and a new
		// number forces a download.
		using(WWW www = WWW.LoadFromCacheOrDownload(url,version)) {
			yield return www;
			if(www.error != null) {
				LoadOfflineEconomy();
				// The offline economy is loaded first, and the throw then ends the coroutine.
				throw new System.Exception("WWW download had an error:" + www.error);
			}
			AssetBundle bundle = www.assetBundle;
			if(bundle != null) {
				economyData = bundle.mainAsset as TextAsset;
				cSettingsLoader.LoadEconomy(economyData);
				cHud.SetCoinText(cMasterPrefs.Instance.Coins.ToString());
				cHud.UpdateLevel();
				// Stored only after a successful load, so a later offline launch asks the cache
				// for this version.
				PlayerPrefs.SetInt(kEconomyVersion, version);
				Debug.Log ("Bundle Downloaded sucessfully......\n" + economyData.text);
				// Passing false frees the bundle but keeps the loaded text asset usable.
				bundle.Unload(false);
			}
			else {
				Debug.Log ("Bundle is not downlaoded properly..................");
				LoadOfflineEconomy();
			}
		}
	}


	void LoadOfflineEconomy() {
		Debug.Log ("Loading Economy from resources........");
		TextAsset economyData = Resources.Load("Economy") as TextAsset;
		cSettingsLoader.LoadEconomy(economyData);
	}


	string GetBundleUrl() {
		if(!gSimulation.isDevelopmentBuild) {
			return gSimulation.assetBundleURL_Live + "live_coinparty_android_4_1_5.unity3d";
		}
		return gSimulation.assetBundleURL_Dev + "dev_coinparty_android_4_1_5.unity3d";
	}


	string GetVersionUrl() {
		if(!gSimulation.isDevelopmentBuild) {
			return gSimulation.assetBundleURL_Live + "live_coinparty_android_4_1_5_version.txt";
		}
		return gSimulation.assetBundleURL_Dev + "dev_coinparty_android_4_1_5_version.txt";
	}

}
