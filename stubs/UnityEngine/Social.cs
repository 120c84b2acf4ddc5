// Stand-in for the platform's achievement service (Unity's Social API): the progress reported per achievement is kept,
// the highest per id, in Achievements.txt under COINPARTY_DATA (read at start, written on each change); the achievements view logs each achievement with its progress.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
	public static class Social
	{
		internal static SortedDictionary<string, double> s_Progress;

		static SortedDictionary<string, double> Progress
		{
			get
			{
				if (s_Progress == null)
				{
					s_Progress = new SortedDictionary<string, double>();
					foreach (KeyValuePair<string, string> entry in Host.ReadSaved("Achievements.txt"))
						s_Progress[entry.Key] = double.Parse(entry.Value, CultureInfo.InvariantCulture);
				}
				return s_Progress;
			}
		}

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			double old;
			if (!Progress.TryGetValue(achievementID, out old) || old < progress)
			{
				s_Progress[achievementID] = progress;
				Host.WriteSaved("Achievements.txt", s_Progress);
			}
			// The callback always gets true here; in Unity it gets false when the report fails.
			if (callback != null)
				callback(true);
		}

		public static void ShowAchievementsUI()
		{
			foreach (KeyValuePair<string, double> entry in Progress)
				Debug.Log("achievement " + entry.Key + ": " + entry.Value + "%");
		}
	}
}
