// The player: a console host that does Unity's part for Coin Party (the scene list is in Scenes.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;

public static class Player
{
	/// <summary>
	/// One frame of game time at 30 frames a second. Each command that changes the game advances by
	/// this much.
	/// </summary>
	public const float frame = 1f / 30f;

	public static void Main(string[] args)
	{
		// Commands come from the file named by the first argument, or else from standard input,
		// one per line.
		TextReader input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
		Start();
		string line;
		while ((line = input.ReadLine()) != null)
		{
			// the game may quit itself (Application.Quit): the app then closes as on quit
			if (!Command(line) || (Host.QuitRequested && !Command("quit")))
				break;
		}
	}

	public static void Start()
	{
		Host.SceneBuilder = Scenes.Build;
		// Unity's Development Build option
		gSimulation.isDevelopmentBuild = Environment.GetEnvironmentVariable("COINPARTY_DEV") == "1";
		Application.LoadLevel(Scenes.first);
		Host.Frame(frame);
	}

	public static bool Command(string line)
	{
		// There are at most four words, and the fourth keeps the rest of the line with its spaces,
		// so "click A Msg two words" sends "two words" as one argument.
		string[] words = line.Trim().Split(new char[] { ' ' }, 4, StringSplitOptions.RemoveEmptyEntries);
		// Blank lines and lines starting with "#" do nothing and run no frame.
		if (words.Length == 0 || words[0].StartsWith("#"))
			return true;
		// a command word without the words it takes is reported, and the next line is read
		int needed = words[0] == "trigger" || words[0] == "collide" ? 3 : Array.IndexOf(new string[] { "click", "wait", "load", "gui", "type" }, words[0]) >= 0 ? 2 : 1;
		if (words.Length < needed)
		{
			Console.WriteLine("missing argument: " + line.Trim());
			return true;
		}
		switch (words[0])
		{
		case "click":
			GameObject target = Holder(words[1]);
			if (target == null)
				break;
			// With a fourth word, that word is the message's string argument. With three words the
			// message is sent bare, and with two it is OnClick.
			if (words.Length > 3)
				target.SendMessage(words[2], words[3], SendMessageOptions.DontRequireReceiver);
			else
				target.SendMessage(words.Length > 2 ? words[2] : "OnClick", SendMessageOptions.DontRequireReceiver);
			break;
		case "wait":
			// A value that does not parse as a number throws out of Main. wait returns without the
			// one frame that the other commands add.
			Host.Run(float.Parse(words[1], System.Globalization.CultureInfo.InvariantCulture));
			return true;
		case "trigger":
		case "collide":
			GameObject receiver = Holder(words[1]);
			if (receiver == null)
				break;
			// When no live object matches, a copy is put at the receiver's position.
			GameObject other = Scenes.Named(words[2], receiver.transform.position);
			if (!Scenes.Tappable(other))
				break;
			if (words[0] == "trigger")
				receiver.SendMessage("OnTriggerEnter", other.GetComponent<Collider>(), SendMessageOptions.DontRequireReceiver);
			else
				receiver.SendMessage("OnCollisionEnter", Host.MakeCollision(other, other.transform.position), SendMessageOptions.DontRequireReceiver);
			break;
		case "load":
			Application.LoadLevel(words[1]);
			break;
		case "gui":
			// The text after "gui " (after "type " below) is passed whole, inner spaces included.
			Host.PressGuiButton(line.Trim().Substring(4));
			break;
		case "type":
			// a KTPlay view takes the text as an exchange code
			if (KTPlay.IsShowing())
				KTPlay.Redeem(line.Trim().Substring(5));
			else
				Host.TypeText(line.Trim().Substring(5));
			break;
		case "pause":
			Host.Broadcast("OnApplicationPause", true);
			PlayerPrefs.Save();
			break;
		case "resume":
			Host.Broadcast("OnApplicationPause", false);
			break;
		case "back":
			// a KTPlay view takes the key and closes; the game does not see it
			if (KTPlay.IsShowing())
				KTPlay.Dismiss();
			else
				Host.PressKey(KeyCode.Escape);
			break;
		case "quit":
			Host.Broadcast("OnApplicationQuit", null);
			PlayerPrefs.Save();
			// false ends the read loop in Main.
			return false;
		case "show":
			Show();
			// show only reads, so no frame is run for it.
			return true;
		default:
			Console.WriteLine("unknown command: " + words[0]);
			return true;
		}
		// Every command that gets here runs one frame, even a click or trigger that found no
		// target.
		Host.Frame(frame);
		return true;
	}

	// The live object of the loaded scene that holds the script (Script@Object: the one of that name, or whose path ends so); a hidden one, one whose
	// collider is off, or none takes no tap: that is printed and nothing receives it
	public static GameObject Holder(string script)
	{
		// The part after "@" must match whole names at the end of the path. Because "/" is put in
		// front of both, "Ok" matches "exitGameDlgGroup/Ok" but not "exitOk".
		string[] parts = script.Split('@');
		Type type = Scenes.Script(parts[0]);
		if (type == null)
		{
			Console.WriteLine("no script " + script);
			return null;
		}
		bool hidden = false;
		// The first tappable match wins. A match that cannot be tapped only changes the message
		// printed.
		foreach (GameObject go in Host.Objects())
			if (Scenes.Has(go, type) && (parts.Length == 1 || ("/" + Scenes.Path(go.transform)).EndsWith("/" + parts[1])))
			{
				if (Scenes.Tappable(go))
					return go;
				hidden = true;
			}
		Console.WriteLine(hidden ? script + " is hidden: no tap" : "no " + script + " here");
		return null;
	}

	static void Show()
	{
		Console.WriteLine("scene: " + Application.loadedLevelName);
		Console.WriteLine("screen: " + Static("cUI", "activeId"));
		// This is null when cMasterPrefs or its Instance is not found, and then each currency
		// prints as empty.
		object prefs = Static("cMasterPrefs", "Instance");
		foreach (string name in Scenes.currencies)
			Console.WriteLine(name + ": " + Member(prefs, name));
		foreach (GameObject go in Host.Objects())
			if (go.activeInHierarchy)
				foreach (UILabel label in go.GetComponents<UILabel>())
					if (label.enabled && !string.IsNullOrEmpty(label.text))
						Console.WriteLine("label " + go.name + ": " + label.text);
		foreach (string text in Host.GuiTexts())
			Console.WriteLine("text: " + text);
	}

	static object Static(string type, string member)
	{
		Type t = Scenes.Script(type);
		return t == null ? null : Member(null, member, t);
	}

	static object Member(object target, string member, Type type = null)
	{
		if (type == null)
		{
			if (target == null)
				return null;
			type = target.GetType();
		}
		// Private and static members are found too. A field is taken before a property of the same
		// name, and when neither exists the result is null.
		BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;
		FieldInfo field = type.GetField(member, flags);
		if (field != null)
			return field.GetValue(target);
		PropertyInfo property = type.GetProperty(member, flags);
		return property == null ? null : property.GetValue(target, null);
	}
}
