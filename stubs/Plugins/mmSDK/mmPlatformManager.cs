// Stand-in for the mm platform SDK's switch kit: per-store ad and slot-machine switches, seeded from mmSwitches.txt beside the program (if shipped), then set by the game's online config.
using System.Collections.Generic;
using UnityEngine;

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
			settings = Host.Settings("mmSwitches.txt");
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

	public bool miAdsSwitchOn { set { this["miAds"] = value; } }
	public bool vivoAdsSwitchOn { set { this["vivoAds"] = value; } }
	public bool oppoAdsSwitchOn { set { this["oppoAds"] = value; } }
	public bool sogouAdsSwitchOn { set { this["sogouAds"] = value; } }
	public bool huaweiAdsSwitchOn { set { this["huaweiAds"] = value; } }
	public bool zyAdsSwitchOn { set { this["zyAds"] = value; } }
	public bool sisanjiujiuAdsSwitchOn { set { this["sisanjiujiuAds"] = value; } }
	public bool unicomAdsSwitchOn { set { this["unicomAds"] = value; } }
	public bool miguAdsSwitchOn { set { this["miguAds"] = value; } }
	public bool yingyongbaoAdsSwitchOn { set { this["yingyongbaoAds"] = value; } }
	public bool DangLeAdsSwitchOn { set { this["DangLeAds"] = value; } }
	public bool NDuoAdsSwitchOn { set { this["NDuoAds"] = value; } }
	public bool JiFengAdsSwitchOn { set { this["JiFengAds"] = value; } }
	public bool LenovoAdsSwitchOn { set { this["LenovoAds"] = value; } }
	public bool MeiZuAdsSwitchOn { set { this["MeiZuAds"] = value; } }
	public bool WanDouJiaAdsSwitchOn { set { this["WanDouJiaAds"] = value; } }
	public bool YingYongHuiAdsSwitchOn { set { this["YingYongHuiAds"] = value; } }
	public bool JinLiAdsSwitchOn { set { this["JinLiAds"] = value; } }
	public bool baiduAdsSwitchOn { set { this["baiduAds"] = value; } }
	public bool ucAdsSwitchOn { set { this["ucAds"] = value; } }
	public bool anzhiAdsSwitchOn { set { this["anzhiAds"] = value; } }
	public bool qihu360AdsSwitchOn { set { this["qihu360Ads"] = value; } }
	public bool iapppayAdsSwitchOn { set { this["iapppayAds"] = value; } }
	public bool iapppay_ueAdsSwitchOn { set { this["iapppay_ueAds"] = value; } }
	public bool mumayiAdsSwitchOn { set { this["mumayiAds"] = value; } }
	public bool kupaiAdsSwitchOn { set { this["kupaiAds"] = value; } }
	public bool htcAdsSwitchOn { set { this["htcAds"] = value; } }
	public bool youkuAdsSwitchOn { set { this["youkuAds"] = value; } }
	public bool leshiAdsSwitchOn { set { this["leshiAds"] = value; } }

	public bool baiduSlotMachineSwitchOn { set { this["baiduSlotMachine"] = value; } }
	public bool vivoSlotMachineSwitchOn { set { this["vivoSlotMachine"] = value; } }
	public bool oppoSlotMachineSwitchOn { set { this["oppoSlotMachine"] = value; } }
	public bool huaweiSlotMachineSwitchOn { set { this["huaweiSlotMachine"] = value; } }

	public bool sisanjiujiuKTPlayCommunitySwitchOn { set { this["sisanjiujiuKTPlayCommunity"] = value; } }
}
