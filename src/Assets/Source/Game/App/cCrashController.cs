using UnityEngine;

/// <summary>
///  Shows the crash dialog when an exception is logged, and closes it on submit or cancel.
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
		AppstateHelper helper = cUI.appState;
		if(helper != null)
		{
			helper.crashDialogue.SetActive(false);
		}
	}
}
