// Stand-in for the KTPlay SDK's main class (community view, callbacks, sharing); the in-memory service answers at once through the callbacks, and redeems the codes of KTPlayCodes.txt.
using System.Collections;
using UnityEngine;

public class KTPlay
{
	public delegate void Callback(string param);

	static bool showing;
	static Hashtable listeners = new Hashtable();

	public class KTPlayCallbackParams
	{
		public enum KTPlayEvent { OnAppear, OnDisappear, OnActivityStatusChanged, OnDispatchRewards, OnAvailabilityChanged, OnDeepLink, OnKTError, OnSoundStart, OnSoundStop, OnInterstitialShow }
		public enum KTInterstitialState { OnInterstitialNotificationWillAppear, OnInterstitialNotificationDidFinish, OnInterstitialNotificationDidCancel }

		public KTPlayEvent KTPlayEventResult;
		public ArrayList rewards = new ArrayList();
		public bool hasNewActivity;
		public bool isEnabled;
		public string linkScheme;
		public KTError playError;
		public KTInterstitialState interstitialState;

		public KTPlayCallbackParams(string param)
		{
			KTParams p = KTParams.Parse(param);
			KTPlayEventResult = (KTPlayEvent)p.Enum("event", typeof(KTPlayEvent));
			foreach (string[] f in p.Items("rewards"))
			{
				KTPlayRewardsItem item = new KTPlayRewardsItem();
				item.name = f[0];
				item.typeId = f[1];
				long.TryParse(f[2], out item.value);
				rewards.Add(item);
			}
			hasNewActivity = p.Bool("hasNewActivity");
			isEnabled = p.Bool("isEnabled");
			linkScheme = p.Get("linkScheme");
			playError = p.PlayError();
			interstitialState = (KTInterstitialState)p.Enum("interstitialState", typeof(KTInterstitialState));
		}
	}

	public class KTPlayRewardsItem
	{
		public string name;
		public string typeId;
		public long value;
	}

	class Listener
	{
		public MonoBehaviour obj;
		public Callback callback;
	}

	static void Listen(KTPlayCallbackParams.KTPlayEvent e, MonoBehaviour obj, Callback callback)
	{
		Listener l = new Listener();
		l.obj = obj;
		l.callback = callback;
		listeners[e] = l;
	}

	static void Dispatch(KTPlayCallbackParams.KTPlayEvent e, string more = "")
	{
		Listener l = listeners[e] as Listener;
		if (l != null)
			KTParams.Parse("event=" + e + more).SendTo(l.obj, l.callback);
	}

	public static void SetViewDidAppearCallback(MonoBehaviour obj, Callback callback)
	{
		Listen(KTPlayCallbackParams.KTPlayEvent.OnAppear, obj, callback);
	}

	public static void SetViewDidDisappearCallback(MonoBehaviour obj, Callback callback)
	{
		Listen(KTPlayCallbackParams.KTPlayEvent.OnDisappear, obj, callback);
	}

	public static void SetDidDispatchRewardsCallback(MonoBehaviour obj, Callback callback)
	{
		Listen(KTPlayCallbackParams.KTPlayEvent.OnDispatchRewards, obj, callback);
	}

	public static void SetActivityStatusChangedCallback(MonoBehaviour obj, Callback callback)
	{
		Listen(KTPlayCallbackParams.KTPlayEvent.OnActivityStatusChanged, obj, callback);
	}

	public static void SetAvailabilityChangedCallback(MonoBehaviour obj, Callback callback)
	{
		Listen(KTPlayCallbackParams.KTPlayEvent.OnAvailabilityChanged, obj, callback);
	}

	public static void SetDeepLinkCallback(MonoBehaviour obj, Callback callback)
	{
		Listen(KTPlayCallbackParams.KTPlayEvent.OnDeepLink, obj, callback);
	}

	public static void SetOnSoundStartCallback(MonoBehaviour obj, Callback callback)
	{
		Listen(KTPlayCallbackParams.KTPlayEvent.OnSoundStart, obj, callback);
	}

	public static void SetOnSoundStopCallback(MonoBehaviour obj, Callback callback)
	{
		Listen(KTPlayCallbackParams.KTPlayEvent.OnSoundStop, obj, callback);
	}

	public static bool IsEnabled()
	{
		// Always true in this stub, whereas the SDK reports whether its service is available.
		return true;
	}

	public static bool IsShowing()
	{
		return showing;
	}

	public static void Show()
	{
		ShowView("KTPlay view shown");
	}

	static void ShowView(string line)
	{
		if (showing)
			return;
		showing = true;
		Debug.Log(line);
		Dispatch(KTPlayCallbackParams.KTPlayEvent.OnAppear);
	}

	public static void Dismiss()
	{
		if (!showing)
			return;
		showing = false;
		Debug.Log("KTPlay view dismissed");
		Dispatch(KTPlayCallbackParams.KTPlayEvent.OnDisappear);
	}

	public static void ShowRedemptionView()
	{
		ShowView("KTPlay redemption view shown");
	}

	// A code the player types in a KTPlay view: one of the service's codes (KTPlayCodes.txt) dispatches its rewards.
	public static void Redeem(string code)
	{
		string rewards;
		if (!Host.Settings("KTPlayCodes.txt").TryGetValue(code, out rewards))
		{
			Debug.Log("KTPlay code " + code + " is not valid");
			return;
		}
		Debug.Log("KTPlay code " + code + " redeemed");
		Dispatch(KTPlayCallbackParams.KTPlayEvent.OnDispatchRewards, "&rewards=" + rewards);
	}

	public static void ShareImageToKT(string imagePath, string description)
	{
		ShareVideoToKT(imagePath, "", description);
	}

	public static void ShareScreenshotToKT(string title, string description)
	{
		ShareVideoToKT("", title, description);
	}

	public static void ShareVideoToKT(string videoPath, string description)
	{
		ShareVideoToKT(videoPath, "", description);
	}

	// Every share opens the KTPlay view with the post.
	public static void ShareVideoToKT(string path, string title, string description)
	{
		Debug.Log("KTPlay share " + path + " " + title + ": " + description);
		Show();
	}

	public static void SetNotificationEnabled(bool enabled)
	{
		// This stub only logs the setting: it is not kept, and ShowInterstitialNotification sends
		// its states whatever was set.
		Debug.Log("KTPlay notifications " + enabled);
	}

	// A notice at the point appears and is closed by the player.
	public static void ShowInterstitialNotification(MonoBehaviour obj, Callback callback, string identifier)
	{
		Debug.Log("KTPlay interstitial notification " + identifier);
		// Both states are sent back to back inside this call and no notice is drawn, so the player
		// closes nothing, and the cancel state is never sent.
		new KTParams("OnInterstitialShow").Set("interstitialState", "OnInterstitialNotificationWillAppear").SendTo(obj, callback);
		new KTParams("OnInterstitialShow").Set("interstitialState", "OnInterstitialNotificationDidFinish").SendTo(obj, callback);
	}

	// Tests only: forget every callback, and every user, friend and score but those KTPlay.txt keeps.
	public static void TestReset()
	{
		showing = false;
		listeners.Clear();
		KTAccountManager.Reset();
		KTFriendship.friends.Clear();
		KTPlayLeaderboard.boards.Clear();
		KTAccountManager.Load();
	}
}
