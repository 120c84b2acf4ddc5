// Stand-in helper for the KTPlay SDK: writes and reads its callback strings ("event=Name&key=value", list items joined by ',', item fields by '|', values URI-escaped).
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

internal class KTParams
{
	Dictionary<string, string> values = new Dictionary<string, string>();

	public KTParams(string eventName)
	{
		values["event"] = eventName;
	}

	KTParams()
	{
	}

	public static KTParams Parse(string param)
	{
		KTParams p = new KTParams();
		foreach (string pair in param.Split('&'))
		{
			int i = pair.IndexOf('=');
			p.values[pair.Substring(0, i)] = pair.Substring(i + 1);
		}
		return p;
	}

	public static KTParams Error(int code, string description)
	{
		return new KTParams("OnKTError").Set("code", code).Set("description", description);
	}

	public KTParams Set(string key, object value)
	{
		values[key] = Escape(value);
		return this;
	}

	public KTParams SetUsers(string key, IList users)
	{
		string[] items = new string[users.Count];
		for (int i = 0; i < users.Count; i++)
		{
			items[i] = ((KTUser)users[i]).ToParam();
		}
		values[key] = string.Join(",", items);
		return this;
	}

	public KTParams SetUser(string key, KTUser user)
	{
		if (user != null)
			values[key] = user.ToParam();
		return this;
	}

	public bool Has(string key)
	{
		return values.ContainsKey(key);
	}

	public string Get(string key)
	{
		string v;
		if (!values.TryGetValue(key, out v))
			return "";
		return Uri.UnescapeDataString(v);
	}

	public long Long(string key)
	{
		long v;
		long.TryParse(Get(key), out v);
		return v;
	}

	public bool Bool(string key)
	{
		return Get(key) == "True";
	}

	public object Enum(string key, Type enumType)
	{
		string name = Get(key);
		if (System.Enum.IsDefined(enumType, name))
			return System.Enum.Parse(enumType, name);
		return System.Enum.GetValues(enumType).GetValue(0);
	}

	public KTError PlayError()
	{
		if (!Has("code"))
			return null;
		KTError error = new KTError();
		error.code = (int)Long("code");
		error.description = Get("description");
		return error;
	}

	public ArrayList Users(string key)
	{
		ArrayList list = new ArrayList();
		foreach (string[] fields in Items(key))
		{
			list.Add(KTUser.FromFields(fields));
		}
		return list;
	}

	public KTUser User(string key)
	{
		ArrayList list = Users(key);
		return list.Count > 0 ? (KTUser)list[0] : null;
	}

	public List<string[]> Items(string key)
	{
		List<string[]> items = new List<string[]>();
		string v;
		if (!values.TryGetValue(key, out v) || v == "")
			return items;
		foreach (string item in v.Split(','))
		{
			string[] fields = item.Split('|');
			for (int i = 0; i < fields.Length; i++)
			{
				fields[i] = Uri.UnescapeDataString(fields[i]);
			}
			items.Add(fields);
		}
		return items;
	}

	public static string Escape(object value)
	{
		return Uri.EscapeDataString(value == null ? "" : value.ToString());
	}

	public void SendTo(MonoBehaviour obj, KTPlay.Callback callback)
	{
		if (callback == null || obj == null)
			return;
		callback(ToString());
	}

	public override string ToString()
	{
		List<string> pairs = new List<string>();
		foreach (KeyValuePair<string, string> pair in values)
		{
			pairs.Add(pair.Key + "=" + pair.Value);
		}
		return string.Join("&", pairs.ToArray());
	}
}
