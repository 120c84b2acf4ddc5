// Stand-in for the platform's achievement service (Unity's Social API): the progress reported per achievement is kept
// in memory, the highest per id; the achievements view logs each achievement with its progress.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Social
	{
		internal static SortedDictionary<string, double> s_Progress = new SortedDictionary<string, double>();

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			double old;
			if (!s_Progress.TryGetValue(achievementID, out old) || old < progress)
				s_Progress[achievementID] = progress;
			if (callback != null)
				callback(true);
		}

		public static void ShowAchievementsUI()
		{
			foreach (KeyValuePair<string, double> entry in s_Progress)
				Debug.Log("achievement " + entry.Key + ": " + entry.Value + "%");
		}
	}
}
