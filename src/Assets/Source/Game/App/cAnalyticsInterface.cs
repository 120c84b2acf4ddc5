using UnityEngine;

/// <summary>
///  Game analytics events. No analytics service is reachable from this build: each event goes to the log.
/// </summary>
public static class cAnalyticsInterface
{
	public static void PlayAreaStart()
	{
		LogEvent("PlayAreaStart", "");
	}

	public static void PlayAreaEnd()
	{
		LogEvent("PlayAreaEnd", "");
	}

	public static void PlayAreaPU(string powerName, string karmaTier)
	{
		LogEvent("PlayAreaPU", powerName + ", " + karmaTier);
	}

	public static void MenuSelected(string name)
	{
		LogEvent("MenuSelected", name);
	}

	public static void BankOpen()
	{
		// The bank's opener is the cUI.sender set before the shop opens, such as outOfCoins.
		LogEvent("BankOpen", cUI.sender.ToString());
	}

	public static void BankFreeHud()
	{
		LogEvent("BankFreeHud", "");
	}

	public static void BankIAPSuccess(string pid, float price, int priceInt)
	{
		LogEvent("BankIAPSuccess", pid + ", " + priceInt);
		// the first purchase makes a paying user
		if(!cMasterPrefs.Instance.PaidUserEventSent)
		{
			LogEvent("PaidUser", pid);
			// The flag persists in cMasterPrefs, so PaidUser is logged at most once across
			// sessions.
			cMasterPrefs.Instance.PaidUserEventSent = true;
		}
	}

	public static void BankIAPFailed(string pid)
	{
		LogEvent("BankIAPFailed", pid);
	}

	public static void BankIAPCancel(string pid)
	{
		LogEvent("BankIAPCancel", pid);
	}

	static void LogEvent(string name, string parameters)
	{
		// Every event is one line: "Analytics:", the name, then its comma-separated parameters.
		Debug.Log("Analytics: " + name + " " + parameters);
	}
}
