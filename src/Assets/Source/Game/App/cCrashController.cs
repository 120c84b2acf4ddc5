using UnityEngine;

/// <summary>
///  Shows the crash dialog when an exception is logged, and closes it on submit or cancel.
/// </summary>
public static class cCrashController
{
	static AppstateHelper appState;
	static string report;

	public static void HandleLog(string condition, string stackTrace, LogType type)
	{
		if(type != LogType.Exception || report != null)
		{
			return;
		}
		report = condition + "\n" + stackTrace;
		AppstateHelper.gameCrshed = true;

		AppstateHelper helper = GetAppState();
		if(helper == null)
		{
			return;
		}
		if(helper.crashLabel != null)
		{
			helper.crashLabel.text = condition;
		}
		if(helper.crashDialogue != null)
		{
			helper.crashDialogue.SetActive(true);
		}
	}

	public static void HandleSubmitClick()
	{
		// no crash report address is known: the report goes to the log
		if(report != null)
		{
			Debug.Log("Crash report: " + report);
		}
		CloseDialog();
	}

	public static void HandleCancelClick()
	{
		CloseDialog();
	}

	static void CloseDialog()
	{
		report = null;
		// the dialog held the ticks; the game goes on
		AppstateHelper.gameCrshed = false;
		AppstateHelper helper = GetAppState();
		if(helper != null && helper.crashDialogue != null)
		{
			helper.crashDialogue.SetActive(false);
		}
	}

	static AppstateHelper GetAppState()
	{
		if(appState == null)
		{
			appState = Object.FindObjectOfType<AppstateHelper>();
		}
		return appState;
	}
}
