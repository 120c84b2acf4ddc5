using UnityEngine;

/// <summary>
/// Hall of fame: this build's leaderboard is KTPlay's board "tgqlb_android", scored by the coin score.
/// </summary>
public static class cLeaderboards
{
	const string leaderboardId = "tgqlb_android";
	const string scoreTag = "金币";
	const string instantKarmaBankedAchievement = "InstantKarmaBanked";
	const string prizeAchievement = "Prize";
	const string rateUsAchievement = "RateUs";

	// the coin score last sent to the board; a failed report is sent again
	static int reportedCoinScore = -1;

	// hall of fame login: KTPlay's login view, then the coin score goes up
	public static void Authenticate()
	{
		KTAccountManager.ShowLoginView(true, KTPlayDelegate.getInstance(), onLogin);
	}

	/// <summary>
	/// Not signed in: nothing is sent and reportedCoinScore is left alone, so Tick keeps calling
	/// this every second until a login goes through.
	/// </summary>
	public static void ReportCoinScore()
	{
		if (!KTAccountManager.IsLoggedIn())
		{
			return;
		}
		// Recorded before the callback arrives, so Tick does not send the same score again while
		// this report is in flight.
		reportedCoinScore = cMasterPrefs.Instance.CoinScore;
		KTPlayLeaderboard.ReportScore(reportedCoinScore, leaderboardId, scoreTag, KTPlayDelegate.getInstance(), onReportScore);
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

	// the platform's own achievements view
	public static void ShowAchievements()
	{
		Social.ShowAchievementsUI();
	}

	// every second: while signed in, a changed coin score goes up, so the board is current when it opens
	public static void Tick()
	{
		if (cMasterPrefs.Instance.CoinScore != reportedCoinScore)
		{
			ReportCoinScore();
		}
	}

	// a potion banked
	public static void ValidateInstantKarmaBankedAchievement()
	{
		// 100 is full progress, so the achievement unlocks in one report; the result is not
		// checked.
		Social.ReportProgress(instantKarmaBankedAchievement, 100, null);
	}

	// a prize collected
	public static void ValidatePrizeAchievement()
	{
		Social.ReportProgress(prizeAchievement, 100, null);
	}

	// the review accepted
	public static void ValidateRateUsAchievement()
	{
		Social.ReportProgress(rateUsAchievement, 100, null);
	}

	static void onLogin(string param)
	{
		KTAccountManager.KTAccountManagerCallbackParams callbackParams = new KTAccountManager.KTAccountManagerCallbackParams(param);
		// Only a login made in the view that comes back with a user reports the score and opens
		// the board; any other event without an error is ignored.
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
			// -1 marks nothing reported, so the next Tick sends the current score again.
			reportedCoinScore = -1;
			Debug.Log("KTPlay score report failed: " + callbackParams.playError.code + " " + callbackParams.playError.description);
		}
	}
}
