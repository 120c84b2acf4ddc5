// Stand-in for the platform's achievement service (Unity's Social API): the progress reported per achievement is kept,
// the highest per id, in Achievements.txt under COINPARTY_DATA (read at start, written on each change); the achievements view logs each achievement with its progress.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public static class Social
	{
		internal static SortedDictionary<string, double> s_Progress;

		static string FilePath
		{
			get { return Path.Combine(Application.persistentDataPath, "Achievements.txt"); }
		}

		static SortedDictionary<string, double> Progress
		{
			get
			{
				if (s_Progress == null)
				{
					s_Progress = new SortedDictionary<string, double>();
					if (File.Exists(FilePath))
						foreach (string line in File.ReadAllLines(FilePath))
						{
							int tab = line.LastIndexOf('\t');
							if (tab > 0)
								s_Progress[line.Substring(0, tab)] = double.Parse(line.Substring(tab + 1), CultureInfo.InvariantCulture);
						}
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
				StringBuilder sb = new StringBuilder();
				foreach (KeyValuePair<string, double> entry in s_Progress)
					sb.Append(entry.Key).Append('\t').Append(entry.Value.ToString(CultureInfo.InvariantCulture)).Append('\n');
				File.WriteAllText(FilePath, sb.ToString());
			}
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
