using UnityEngine;

/// <summary>
/// Hall of fame: this build's leaderboard is KTPlay's board "tgqlb_android", scored by the coin score.
/// </summary>
public static class cLeaderboards
{
	const string leaderboardId = "tgqlb_android";
	const string scoreTag = "金币";

	// hall of fame login: KTPlay's login view, then the coin score goes up
	public static void Authenticate()
	{
		KTAccountManager.ShowLoginView(true, KTPlayDelegate.getInstance(), onLogin);
	}

	public static void ReportCoinScore()
	{
		if (!KTAccountManager.IsLoggedIn())
		{
			return;
		}
		KTPlayLeaderboard.ReportScore(cMasterPrefs.Instance.CoinScore, leaderboardId, scoreTag, KTPlayDelegate.getInstance(), onReportScore);
	}

	// the platform's own leaderboard view; not signed in: the hall of fame login dialog first
	public static void ShowLeaderboard()
	{
		if (!KTAccountManager.IsLoggedIn())
		{
			cHudDialogs.ShowDialog(mHudDialogs.DialogId.hallofFameLogin);
			return;
		}
		mmSDKDelegate.getInstance().LeaderBoard();
	}

	// KTPlay has no achievements
	public static void ShowAchievements()
	{
		Debug.Log("no achievements in this build");
	}

	// scores go up when the hall of fame opens
	public static void Tick()
	{
	}

	// no achievement service in this build
	public static void ValidateInstantKarmaBankedAchievement()
	{
	}

	public static void ValidatePrizeAchievement()
	{
	}

	public static void ValidateRateUsAchievement()
	{
	}

	static void onLogin(string param)
	{
		KTAccountManager.KTAccountManagerCallbackParams callbackParams = new KTAccountManager.KTAccountManagerCallbackParams(param);
		if (callbackParams.accountManagerEventResult == KTAccountManager.KTAccountManagerCallbackParams.KTAccountManagerEvent.KTPlayAccountEventLoginViewLogin && callbackParams.oneUser != null)
		{
			ReportCoinScore();
			ShowLeaderboard();
		}
		else if (callbackParams.playError != null)
		{
			Debug.Log("KTPlay login failed: " + callbackParams.playError.code + " " + callbackParams.playError.description);
		}
	}

	static void onReportScore(string param)
	{
		KTPlayLeaderboard.KTLeaderboardCallbackParams callbackParams = new KTPlayLeaderboard.KTLeaderboardCallbackParams(param);
		if (callbackParams.playError != null)
		{
			Debug.Log("KTPlay score report failed: " + callbackParams.playError.code + " " + callbackParams.playError.description);
		}
	}
}
