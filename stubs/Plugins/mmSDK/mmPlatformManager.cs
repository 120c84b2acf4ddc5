// Stand-in for the mm platform SDK's switch kit: per-store ad and slot-machine switches, seeded from mmSwitches.txt beside the program (if shipped), then set by the game's online config.
using System;
using System.Collections.Generic;
using System.IO;

public class mmPlatformManager
{
	static mmPlatformManager instance;
	static Dictionary<string, string> settings;

	Dictionary<string, bool> switches = new Dictionary<string, bool>();

	public static mmPlatformManager getInstance()
	{
		if (instance == null)
		{
			instance = new mmPlatformManager();
			foreach (KeyValuePair<string, string> pair in Settings())
			{
				instance.switches[pair.Key] = pair.Value == "1";
			}
		}
		return instance;
	}

	// key=value lines, '#' comments; missing file or key: the defaults in the code.
	internal static Dictionary<string, string> Settings()
	{
		if (settings == null)
		{
			settings = new Dictionary<string, string>();
			string path = Path.Combine(AppContext.BaseDirectory, "mmSwitches.txt");
			if (File.Exists(path))
			{
				foreach (string line in File.ReadAllLines(path))
				{
					int i = line.IndexOf('=');
					if (line.TrimStart().StartsWith("#") || i <= 0)
						continue;
					settings[line.Substring(0, i).Trim()] = line.Substring(i + 1).Trim();
				}
			}
		}
		return settings;
	}

	internal static string Setting(string key, string fallback)
	{
		string value;
		return Settings().TryGetValue(key, out value) ? value : fallback;
	}

	bool this[string name]
	{
		get { bool on; return switches.TryGetValue(name, out on) && on; }
		set { switches[name] = value; }
	}

	// The store id names its switches: store "migu" reads miguAdsSwitchOn.
	public bool IsStoreAdsSwitchOn()
	{
		return this[mmSDKDelegate.getInstance().storeId() + "Ads"];
	}

	// Stores without a slot-machine switch always show the slot machine.
	public bool IsStoreSlotMachineSwitchOn()
	{
		string name = mmSDKDelegate.getInstance().storeId() + "SlotMachine";
		return !switches.ContainsKey(name) || switches[name];
	}

	public bool miAdsSwitchOn { get { return this["miAds"]; } set { this["miAds"] = value; } }
	public bool vivoAdsSwitchOn { get { return this["vivoAds"]; } set { this["vivoAds"] = value; } }
	public bool oppoAdsSwitchOn { get { return this["oppoAds"]; } set { this["oppoAds"] = value; } }
	public bool sogouAdsSwitchOn { get { return this["sogouAds"]; } set { this["sogouAds"] = value; } }
	public bool huaweiAdsSwitchOn { get { return this["huaweiAds"]; } set { this["huaweiAds"] = value; } }
	public bool zyAdsSwitchOn { get { return this["zyAds"]; } set { this["zyAds"] = value; } }
	public bool sisanjiujiuAdsSwitchOn { get { return this["sisanjiujiuAds"]; } set { this["sisanjiujiuAds"] = value; } }
	public bool unicomAdsSwitchOn { get { return this["unicomAds"]; } set { this["unicomAds"] = value; } }
	public bool miguAdsSwitchOn { get { return this["miguAds"]; } set { this["miguAds"] = value; } }
	public bool yingyongbaoAdsSwitchOn { get { return this["yingyongbaoAds"]; } set { this["yingyongbaoAds"] = value; } }
	public bool DangLeAdsSwitchOn { get { return this["DangLeAds"]; } set { this["DangLeAds"] = value; } }
	public bool NDuoAdsSwitchOn { get { return this["NDuoAds"]; } set { this["NDuoAds"] = value; } }
	public bool JiFengAdsSwitchOn { get { return this["JiFengAds"]; } set { this["JiFengAds"] = value; } }
	public bool LenovoAdsSwitchOn { get { return this["LenovoAds"]; } set { this["LenovoAds"] = value; } }
	public bool MeiZuAdsSwitchOn { get { return this["MeiZuAds"]; } set { this["MeiZuAds"] = value; } }
	public bool WanDouJiaAdsSwitchOn { get { return this["WanDouJiaAds"]; } set { this["WanDouJiaAds"] = value; } }
	public bool YingYongHuiAdsSwitchOn { get { return this["YingYongHuiAds"]; } set { this["YingYongHuiAds"] = value; } }
	public bool JinLiAdsSwitchOn { get { return this["JinLiAds"]; } set { this["JinLiAds"] = value; } }
	public bool baiduAdsSwitchOn { get { return this["baiduAds"]; } set { this["baiduAds"] = value; } }
	public bool ucAdsSwitchOn { get { return this["ucAds"]; } set { this["ucAds"] = value; } }
	public bool anzhiAdsSwitchOn { get { return this["anzhiAds"]; } set { this["anzhiAds"] = value; } }
	public bool qihu360AdsSwitchOn { get { return this["qihu360Ads"]; } set { this["qihu360Ads"] = value; } }
	public bool iapppayAdsSwitchOn { get { return this["iapppayAds"]; } set { this["iapppayAds"] = value; } }
	public bool iapppay_ueAdsSwitchOn { get { return this["iapppay_ueAds"]; } set { this["iapppay_ueAds"] = value; } }
	public bool mumayiAdsSwitchOn { get { return this["mumayiAds"]; } set { this["mumayiAds"] = value; } }
	public bool kupaiAdsSwitchOn { get { return this["kupaiAds"]; } set { this["kupaiAds"] = value; } }
	public bool htcAdsSwitchOn { get { return this["htcAds"]; } set { this["htcAds"] = value; } }
	public bool youkuAdsSwitchOn { get { return this["youkuAds"]; } set { this["youkuAds"] = value; } }
	public bool leshiAdsSwitchOn { get { return this["leshiAds"]; } set { this["leshiAds"] = value; } }

	public bool baiduSlotMachineSwitchOn { get { return this["baiduSlotMachine"]; } set { this["baiduSlotMachine"] = value; } }
	public bool vivoSlotMachineSwitchOn { get { return this["vivoSlotMachine"]; } set { this["vivoSlotMachine"] = value; } }
	public bool oppoSlotMachineSwitchOn { get { return this["oppoSlotMachine"]; } set { this["oppoSlotMachine"] = value; } }
	public bool huaweiSlotMachineSwitchOn { get { return this["huaweiSlotMachine"]; } set { this["huaweiSlotMachine"] = value; } }

	public bool sisanjiujiuKTPlayCommunitySwitchOn { get { return this["sisanjiujiuKTPlayCommunity"]; } set { this["sisanjiujiuKTPlayCommunity"] = value; } }
}
