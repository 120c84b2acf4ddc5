/// <summary>
///  Local notifications through the Umeng bridge: scheduled when the player leaves, cleared when the player is back.
/// </summary>
public static class cNotifications
{
	public static void ProcessNotifications()
	{
		UmengDelegate.getInstnace().LocalPushClear();
	}

	public static void CreateNotifications()
	{
		UmengDelegate umeng = UmengDelegate.getInstnace();
		// pause and quit may both come: schedule once
		umeng.LocalPushClear();

		int coins = cMasterPrefs.Instance.Coins;
		int regenMax = cData.GetRegenMax();
		if(cMasterPrefs.Instance.NotificationsOn && coins < regenMax)
		{
			// seconds until the coins are full again
			umeng.LocalPushShowCoinsRegen((regenMax - coins) * cData.GetOfflineRegenRate());
		}
		if(cMasterPrefs.Instance.NotificationsOn && cMasterPrefs.Instance.ResearchId != 0)
		{
			// seconds until the research is done
			umeng.LocalPushUpgradeFinish(cMasterPrefs.Instance.ResearchTimeLeft);
		}
	}
}
