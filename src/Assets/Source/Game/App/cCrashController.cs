using UnityEngine;

/// <summary>
///  Shows the crash dialog when an exception is logged; submit sends the report, and both buttons quit the app.
/// </summary>
public static class cCrashController
{
	static string report;

	public static void HandleLog(string condition, string stackTrace, LogType type)
	{
		if(type != LogType.Exception)
		{
			return;
		}
		report = condition + "\n" + stackTrace;
		AppstateHelper.gameCrshed = true;

		AppstateHelper helper = cUI.appState;
		if(helper == null)
		{
			return;
		}
		helper.crashLabel.text = condition;
		helper.crashDialogue.SetActive(true);
	}

	public static void HandleSubmitClick()
	{
		// no crash report address is known: the report goes to the log
		Debug.Log("Crash report: " + report);
		Application.Quit();
	}

	public static void HandleCancelClick()
	{
		Application.Quit();
	}
}
