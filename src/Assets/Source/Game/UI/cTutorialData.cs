using UnityEngine;

/// <summary>
/// What the tutorial keeps between runs: whether it is running, whether it was ever started,
/// and whether the karma power has been used once.
/// </summary>
public static class cTutorialData
{
	const string TUTORIAL_MODE = "TutorialMode";
	const string TUTORIAL_STARTED = "TutorialStarted";
	const string KARMA_USE_STEP = "TutorialKarmaUseStep";

	static bool loaded = false;
	static bool tutorialMode = false;
	static bool startedInEarlierRun = false;

	public static bool isTutorialMode
	{
		get
		{
			Load();
			return tutorialMode;
		}
		set
		{
			Load();
			tutorialMode = value;
			PlayerPrefs.SetInt(TUTORIAL_MODE, value ? 1 : 0);
		}
	}

	// a tutorial of an earlier run that was left unfinished
	public static bool isStartedInEarlierRun
	{
		get
		{
			Load();
			return startedInEarlierRun;
		}
	}

	public static void MarkTutorialStarted()
	{
		Load();
		PlayerPrefs.SetInt(TUTORIAL_STARTED, 1);
	}

	public static bool isKarmaUseStepCompleted
	{
		get { return PlayerPrefs.GetInt(KARMA_USE_STEP, 0) == 1; }
	}

	public static void MarkKarmaUseStepCompleted()
	{
		PlayerPrefs.SetInt(KARMA_USE_STEP, 1);
	}

	// read once a run, so that a tutorial started in this run does not count as an earlier one
	static void Load()
	{
		if (loaded)
			return;

		loaded = true;
		tutorialMode = PlayerPrefs.GetInt(TUTORIAL_MODE, 0) == 1;
		startedInEarlierRun = PlayerPrefs.GetInt(TUTORIAL_STARTED, 0) == 1;
	}
}
