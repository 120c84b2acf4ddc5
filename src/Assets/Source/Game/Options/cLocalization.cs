using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The language of the texts the options screen writes. The chosen language is kept in cMasterPrefs
/// as its index in the list below.
/// </summary>
public static class cLocalization
{
	// the ids a language button may carry: the code or the name
	static readonly string[] codes = { "en", "zh" };
	static readonly string[] names = { "English", "Chinese" };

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
		for (int i = 0; i < codes.Length; i++)
		{
			if (string.Equals(id, codes[i], System.StringComparison.OrdinalIgnoreCase)
				|| string.Equals(id, names[i], System.StringComparison.OrdinalIgnoreCase))
			{
				cMasterPrefs.Instance.Language = i;
				DebugUtility.Debug.Log("language: " + names[i]);
				cOptions.UpdateLabels();
				return;
			}
		}
		Debug.LogWarning("unknown language id " + id);
	}

	public static string Get(string key)
	{
		string[] text;
		if (!texts.TryGetValue(key, out text))
			return key;
		return text[LanguageIndex()];
	}

	static int LanguageIndex()
	{
		int index = cMasterPrefs.Instance.Language;
		return index >= 0 && index < codes.Length ? index : 0;
	}
}
