using System.Collections.Generic;

/// <summary>
/// The language of the texts the options screen writes. The chosen language is kept in cMasterPrefs
/// as its index in the list below.
/// </summary>
public static class cLocalization
{
	// the ids of the language buttons
	static readonly string[] codes = { "en", "zh" };

	// key -> the text in each language, in the order above
	static readonly Dictionary<string, string[]> texts = new Dictionary<string, string[]>
	{
		{ "version", new string[] { "Version {0}", "版本 {0}" } },
		{ "offlineRegen", new string[] { "Offline: 1 coin every", "离线恢复1金币需要" } },
		{ "min", new string[] { "min", "分钟" } },
		{ "sec", new string[] { "sec", "秒" } }
	};

	public static void SetNewLanguage(string id)
	{
		int index = System.Array.IndexOf(codes, id);
		if (index >= 0)
		{
			cMasterPrefs.Instance.Language = index;
			cOptions.UpdateLabels();
		}
	}

	public static string Get(string key)
	{
		return texts[key][cMasterPrefs.Instance.Language];
	}
}
