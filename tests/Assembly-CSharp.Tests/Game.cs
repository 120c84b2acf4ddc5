using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// Starts the game in the player as a fresh install, and drives it with the player's commands.
public static class Game
{
	static Dictionary<FieldInfo, object> pristine;
	static StringWriter output;

	public static void Start(params string[] commands)
	{
		// A data directory given from outside is kept; otherwise each test process gets its own
		// temporary one.
		if (Environment.GetEnvironmentVariable("COINPARTY_DATA") == null)
			Environment.SetEnvironmentVariable("COINPARTY_DATA", Directory.CreateTempSubdirectory("coinparty-tests").FullName);
		// Only top-level files are deleted, which is enough for the next Start to run as a fresh
		// install.
		foreach (string file in Directory.GetFiles(Application.persistentDataPath))
			File.Delete(file);
		ResetStatics();
		Host.Reset();
		PlayerPrefs.DeleteAll();
		KTPlay.TestReset();
		mmSDKDelegate.TestNextPurchasePaid = false;
		// A new writer for each Start keeps an earlier test's output out of Log.
		output = new StringWriter();
		Console.SetOut(output);
		Player.Start();
		Run(commands);
	}

	// Quits and starts the game again on the same device: saved progress stays.
	public static void Restart(params string[] commands)
	{
		Player.Command("quit");
		ResetStatics();
		Host.Reset();
		KTPlay.TestReset();
		Player.Start();
		Run(commands);
	}

	public static void Run(params string[] commands)
	{
		foreach (string command in commands)
			Player.Command(command);
	}

	// What the player and the game printed since the last call.
	public static string Log()
	{
		string text = output.ToString();
		output.GetStringBuilder().Clear();
		return text;
	}

	public static string Show()
	{
		Log();
		Player.Command("show");
		return Log();
	}

	/// <summary>
	/// This returns the first live T in Host.Objects order, whether or not its object is active, or
	/// null if there is none.
	/// </summary>
	public static T Find<T>() where T : Component
	{
		foreach (GameObject go in Host.Objects())
			foreach (T c in go.GetComponents<T>())
				return c;
		return null;
	}

	// The game's static classes start each test as they are in a new process.
	static void ResetStatics()
	{
		BindingFlags flags = BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
		// The snapshot is taken once, after every class constructor has run, so it holds the
		// values a new process starts with. Const and readonly fields are left alone.
		if (pristine == null)
		{
			pristine = new Dictionary<FieldInfo, object>();
			foreach (Type type in typeof(cTable).Assembly.GetTypes())
			{
				if (type.ContainsGenericParameters)
					continue;
				RuntimeHelpers.RunClassConstructor(type.TypeHandle);
				foreach (FieldInfo field in type.GetFields(flags))
					if (!field.IsLiteral && !field.IsInitOnly)
						pristine[field] = Copy(field.GetValue(null));
			}
		}
		foreach (KeyValuePair<FieldInfo, object> entry in pristine)
			entry.Key.SetValue(null, Copy(entry.Value));
	}

	/// <summary>
	/// Arrays, lists and dictionaries are copied shallowly, so a test that changes them cannot
	/// alter the snapshot. Other objects are shared.
	/// </summary>
	static object Copy(object value)
	{
		if (value is Array)
			return ((Array)value).Clone();
		if (value is IList || value is IDictionary)
			return Activator.CreateInstance(value.GetType(), value);
		return value;
	}
}
