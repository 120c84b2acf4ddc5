// The player's scene list: what Unity's scenes and prefabs would hold, reduced to names, tags and game scripts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	public const string first = "Loading";

	// scene name -> "Parent/ObjectName#tag: Script, Script" per placed object (parent and tag optional)
	static readonly Dictionary<string, string[]> scenes = new Dictionary<string, string[]>
	{
		{ "Loading", new string[] { "LoadingScene: eLoadingSceneHelper, LoadingAnimator", "AppstateHelper: AppstateHelper",
			"UITutorialPanel: pTutorial, eDontDestroyOnLoad", "AudioReferences: pAudioReferences, eDontDestroyOnLoad",
			"LabNotifications: pLabNotifications, eDontDestroyOnLoad", "mmAdsManager: eDontDestroyOnLoad, mmAdsManager",
			"YouMiAdsManager: eDontDestroyOnLoad, YouMiAdsManager", "UmengDelegate: eDontDestroyOnLoad, UmengDelegate", "YouMiTimer: YouMiTimer",
			"KTPlayDelegate: eDontDestroyOnLoad, KTPlayDelegate", "UnityAdsDelegate: eDontDestroyOnLoad, UnityAdsDelegate",
			"DomobManager: eDontDestroyOnLoad, DomobManager" } },
		{ "Main", new string[] { "MainSceneHelper: eMainSceneHelper", "InactiveReferences: pInactiveReferences",
			"UIMainHudReferences: pUIMainHudReferences", "UIHudDialogReferences: pUIHudDialogReferences", "UICommonReferences: pUICommonReferences", "MenuRefs: pMenuRefs",
			"karmaBlink: eKarmaBlink", "GlobalTab: eHudDlgLeaderBoard(type=Global)", "FriendTab: eHudDlgLeaderBoard(type=Friend)",
			"LoginTab: eHudDlgLeaderBoard(type=Login)" } },
		{ "Shop", new string[] { "ShopSceneHelper: eShopSceneHelper", "ShopSceneHelper/UIShopReferences: pUIShopReferences" } },
		{ "SlotMachine", new string[] { "SlotHelper: eSlotSceneHelper", "SlotMachineReferences: pSlotMachineReferences",
			"PayTableDlg: ePayTableDlg", "StarsTrail: eStarsTrail", "Reel1#Reel1: eRotateReel", "Reel2#Reel2: eRotateReel", "Reel3#Reel3: eRotateReel" } },
		{ "GrandWheel", new string[] { "WheelHelper: eWheelSceneHelper", "UIGrandWheelReferences: pUIGrandWheelReferences, pWheelSettings",
			"StarsTrailWheel: eStarsTrailWheel" } },
		{ "CoinLab", new string[] { "CoinLab: eCoinLabSceneLoaded", "CoinLab/UICoinLabReferences: pUICoinLabReferences",
			"ResearchBtn: eResearchBtnClicked, pButtonIndex", "SpeedUpBtn: eSpeedUpBtnClicked, pButtonIndex", "InstantBtn: eInstantUpgradeClicked, pButtonIndex" } },
		{ "Options", new string[] { "OptionSceneHelper: eOptionSceneHelper", "UIOptionReferences: pUIOptionReferences" } },
		{ "Quest", new string[] { "QuestHelper: eQuestSceneHelper", "QuestReferences: pQuestReferences", "QuestCardReferences: pQuestCardReferences",
			"QuestCardBottomBarReferences: pQuestCardBottomBarReferences", "Island: eQuestIslandClick" } },
		{ "PrizeCabinet", new string[] { "UIPrizeCabinetReferences: pUIPrizeCabinetReferences" } },
		{ "PlayerEditor", new string[] { "UIPlayerEditorReferences: pUIPlayerEditorReferences" } },
		{ "Spawner", new string[] { "SpawnerSceneLoad: eSpawnerSceneLoad" } },
		{ "KTPlayTest", new string[] { "KTPlayTest: KTPlayTest, KTInfoWindow" } },
	};

	// prefab object name (as the field that refers to it) -> "tag: Script, Script"
	static readonly Dictionary<string, string> prefabs = new Dictionary<string, string>
	{
		{ "LeaderBoardRank", "Untagged: eLeaderBoardSetRank, MyDownloadTexture" },
	};

	// "Script.field" -> how many blank elements a list or array gets (the default is below)
	static readonly Dictionary<string, int> counts = new Dictionary<string, int>
	{
		{ "eRotateReel.reelObjects", 5 }, { "pUIGrandWheelReferences.cloudSprites", 2 },
	};
	const int defaultCount = 10;

	public static readonly string[] currencies = { "Coins", "Dollars", "GoldBars", "SpinTokens", "Diamonds", "InstantKarmaCount", "Level", "XP" };

	static readonly Assembly[] assemblies = { typeof(DebugUtility.Debug).Assembly, typeof(UILabel).Assembly, typeof(GameObject).Assembly };
	static List<Component> placed = new List<Component>();

	public static Type Script(string name)
	{
		foreach (Assembly assembly in assemblies)
		{
			Type type = assembly.GetType(name);
			if (type != null)
				return type;
		}
		return null;
	}

	public static bool Has(GameObject go, Type type)
	{
		foreach (Component c in go.GetComponents<Component>())
			if (type.IsInstanceOfType(c))
				return true;
		return false;
	}

	public static void Build(string scene)
	{
		placed.Clear();
		string[] objects;
		if (!scenes.TryGetValue(scene, out objects))
		{
			Debug.LogError("no scene " + scene);
			return;
		}
		List<Component> added = new List<Component>();
		Dictionary<string, GameObject> built = new Dictionary<string, GameObject>();
		foreach (string entry in objects)
		{
			string[] parts = entry.Split(':');
			string[] tagged = parts[0].Trim().Split('#');
			string[] path = tagged[0].Split('/');
			GameObject go = new GameObject(path[path.Length - 1]);
			if (tagged.Length > 1)
				go.tag = tagged[1];
			if (path.Length > 1)
				go.transform.parent = built[path[0]].transform;
			built[tagged[0]] = go;
			AddScripts(go, parts[1], added);
		}
		foreach (Component c in added)
			Fill(c);
	}

	// Places an object holding the script, as the scene would, outside any scene entry.
	public static GameObject Place(string name, string script)
	{
		GameObject go = new GameObject(name);
		List<Component> added = new List<Component>();
		AddScripts(go, script, added);
		foreach (Component c in added)
			Fill(c);
		return go;
	}

	// A live object with that name, or a copy of the prefab of that name put at the position.
	public static GameObject Named(string name, Vector3 position)
	{
		foreach (GameObject go in Host.Objects())
			if (go.activeInHierarchy && (go.name == name || go.name == name + "(Clone)"))
				return go;
		GameObject prefab = Blank(name, typeof(GameObject), null) as GameObject;
		return (GameObject)UnityEngine.Object.Instantiate(prefab, position, Quaternion.identity);
	}

	static void AddScripts(GameObject go, string scripts, List<Component> added)
	{
		foreach (string s in scripts.Split(','))
		{
			// Script(field=value; field=value): the values the inspector would have set
			string[] parts = s.Trim().TrimEnd(')').Split('(');
			Type type = Script(parts[0]);
			if (type == null)
			{
				Debug.LogWarning("no script " + parts[0]);
				continue;
			}
			Component c = go.AddComponent(type);
			if (parts.Length > 1)
				foreach (string pair in parts[1].Split(';'))
				{
					string[] kv = pair.Split('=');
					FieldInfo field = type.GetField(kv[0].Trim());
					string text = kv[1].Trim();
					field.SetValue(c, field.FieldType.IsEnum ? Enum.Parse(field.FieldType, text) : Convert.ChangeType(text, field.FieldType, System.Globalization.CultureInfo.InvariantCulture));
				}
			added.Add(c);
			placed.Add(c);
		}
	}

	// Rule 1 of DESIGN.md: the public reference fields that the scene would have filled get blank objects named after the field.
	static void Fill(Component c)
	{
		foreach (FieldInfo field in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (field.DeclaringType.Assembly != assemblies[0] || field.IsDefined(typeof(NonSerializedAttribute), false))
				continue;
			Type type = field.FieldType;
			object value = field.GetValue(c);
			if (type.IsArray && Reference(type.GetElementType()))
			{
				if (value == null || ((Array)value).Length == 0)
				{
					Array array = Array.CreateInstance(type.GetElementType(), Count(c, field));
					for (int i = 0; i < array.Length; i++)
						array.SetValue(Blank(field.Name + i, type.GetElementType(), c), i);
					field.SetValue(c, array);
				}
			}
			else if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>) && Reference(type.GetGenericArguments()[0]))
			{
				IList list = (IList)value;
				if (list == null)
					field.SetValue(c, list = (IList)Activator.CreateInstance(type));
				if (list.Count == 0)
					for (int i = 0; i < Count(c, field); i++)
						list.Add(Blank(field.Name + i, type.GetGenericArguments()[0], c));
			}
			else if (Reference(type) && (value == null || value.Equals(null)))
				field.SetValue(c, Blank(field.Name, type, c));
		}
	}

	static bool Reference(Type type)
	{
		return type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type);
	}

	static int Count(Component c, FieldInfo field)
	{
		int n;
		return counts.TryGetValue(c.GetType().Name + "." + field.Name, out n) ? n : defaultCount;
	}

	static UnityEngine.Object Blank(string name, Type type, Component holder)
	{
		if (type.Assembly == assemblies[0])
		{
			foreach (Component c in placed)
				if (type.IsInstanceOfType(c))
					return c;
			return null;
		}
		GameObject go = new GameObject(name);
		string prefab;
		if (prefabs.TryGetValue(name, out prefab))
		{
			string[] parts = prefab.Split(':');
			go.tag = parts[0].Trim();
			List<Component> added = new List<Component>();
			if (parts.Length > 1)
				AddScripts(go, parts[1], added);
			foreach (Component c in added)
				Fill(c);
			Host.MakePrefab(go);
		}
		else if (holder != null)
			go.transform.parent = holder.transform;
		if (type == typeof(GameObject))
			return go;
		if (type == typeof(Transform))
			return go.transform;
		return go.GetComponent(type) ?? go.AddComponent(type);
	}
}
