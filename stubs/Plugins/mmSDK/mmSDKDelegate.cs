// Stand-in for the mm platform SDK's delegate: store channel, purchases (answered unpaid unless a test pays one), exit and the KTPlay views.
using UnityEngine;

public class mmSDKDelegate
{
	public delegate void PurchaseListener(string pid);

	// Only tests set this; the next purchase then completes, and it falls back to false.
	public static bool TestNextPurchasePaid;

	static mmSDKDelegate instance;

	PurchaseListener completeListeners;
	PurchaseListener failedListeners;
	string store;
	bool smsPurchase;
	bool exitSupported;
	bool exitTakenOver;
	bool customLinkDisabled;

	public bool IsKTPlayEnabled { get; set; }
	public bool IsExchangeCodeEnable { get; set; }
	public bool IsRatingUsEnable { get; set; }

	public static mmSDKDelegate getInstance()
	{
		if (instance == null)
		{
			instance = new mmSDKDelegate();
			instance.store = mmPlatformManager.Setting("storeId", "default");
			instance.smsPurchase = mmPlatformManager.Setting("isSupportSMSPurchase", "0") == "1";
			instance.exitSupported = mmPlatformManager.Setting("isSupportExit", "0") == "1";
			instance.exitTakenOver = mmPlatformManager.Setting("isSupportDsiableExit", "0") == "1";
			instance.customLinkDisabled = mmPlatformManager.Setting("DisableCustomLink", "0") == "1";
			instance.IsKTPlayEnabled = mmPlatformManager.Setting("IsKTPlayEnabled", "0") == "1";
			instance.IsExchangeCodeEnable = mmPlatformManager.Setting("IsExchangeCodeEnable", "0") == "1";
		}
		return instance;
	}

	// A handler added twice is still called once per purchase.
	public event PurchaseListener purchaseCompleteListener
	{
		add { completeListeners -= value; completeListeners += value; }
		remove { completeListeners -= value; }
	}

	public event PurchaseListener purchaseFailedListener
	{
		add { failedListeners -= value; failedListeners += value; }
		remove { failedListeners -= value; }
	}

	// No purchase is cancelled here.
	public event PurchaseListener purchaseCancelListener;

	public bool isSupportSMSPurchase()
	{
		return smsPurchase;
	}

	// mode: "" the store's own payment, "0" SMS, "1" web. No payment can be made here, so it fails unless a test paid it.
	public void StartPurchase(string pid, string price, string productName, string mode)
	{
		Debug.Log("mmSDK purchase " + pid + " " + productName + " price " + price + " mode " + mode);
		if (TestNextPurchasePaid)
		{
			TestNextPurchasePaid = false;
			if (completeListeners != null)
				completeListeners(pid);
			return;
		}
		if (failedListeners != null)
			failedListeners(pid);
	}

	public string storeId()
	{
		return store;
	}

	public bool DisableCustomLink()
	{
		return customLinkDisabled;
	}

	public bool isSupportDsiableExit()
	{
		return exitTakenOver;
	}

	public bool isSupportExit()
	{
		return exitSupported;
	}

	public void exit()
	{
		Debug.Log("mmSDK exit");
		Application.Quit();
	}

	public void viewMoreGames()
	{
		Debug.Log("mmSDK more games of store " + store);
	}

	public void ShowKTPlay()
	{
		if (!IsKTPlayEnabled)
		{
			Debug.Log("mmSDK: ktplay is disabled");
			return;
		}
		KTPlay.Show();
	}

	public void ShowExchangeView()
	{
		KTPlay.ShowRedemptionView();
	}

	// The KTPlay community holds the leaderboards.
	public void LeaderBoard()
	{
		ShowKTPlay();
	}
}
