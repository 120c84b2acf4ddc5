// Stand-in for Unity's engine (part 4: Time, Screen, Application, Input, PlayerPrefs, Debug, Resources).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public enum RuntimePlatform
	{
		WindowsPlayer = 2,
		IPhonePlayer = 8,
		Android = 11
	}

	public enum NetworkReachability
	{
		NotReachable
	}

	public enum ScreenOrientation
	{
		AutoRotation = 5
	}

	public enum LogType
	{
		Error = 0,
		Warning = 2,
		Log = 3,
		Exception = 4
	}

	public enum KeyCode
	{
		Escape = 27
	}

	public static class Time
	{
		internal static double s_Time;
		internal static double s_FixedTime;
		internal static bool s_InFixed;
		internal static float s_Delta;
		internal static int s_Frame;
		public static float fixedDeltaTime = 0.02f;

		public static float time { get { return (float)(s_InFixed ? s_FixedTime : s_Time); } }
		public static float deltaTime { get { return s_InFixed ? fixedDeltaTime : s_Delta; } }
		public static float fixedTime { get { return (float)s_FixedTime; } }
		public static int frameCount { get { return s_Frame; } }
	}

	public static class Screen
	{
		public static int width = 720;
		public static int height = 1280;
		public static ScreenOrientation orientation;
		public static bool autorotateToPortrait;
		public static bool autorotateToPortraitUpsideDown;
		public static bool autorotateToLandscapeLeft;
		public static bool autorotateToLandscapeRight;
	}

	public static class Application
	{
		public delegate void LogCallback(string condition, string stackTrace, LogType type);

		internal static LogCallback s_LogCallback;
		internal static string s_Level = "";
		internal static string s_DataPath;
		internal static bool s_Quit;

		/// <summary>
		/// Always Android here, whatever machine runs the code; Unity reports the real platform.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		/// <summary>
		/// Always no connection here; Unity reports the device's actual network state.
		/// </summary>
		public static NetworkReachability internetReachability { get { return NetworkReachability.NotReachable; } }
		public static string loadedLevelName { get { return s_Level; } }

		public static string persistentDataPath
		{
			get
			{
				if (s_DataPath == null)
				{
					string dir = Environment.GetEnvironmentVariable("COINPARTY_DATA");
					if (string.IsNullOrEmpty(dir))
						dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".coinparty");
					Directory.CreateDirectory(dir);
					s_DataPath = dir;
				}
				return s_DataPath;
			}
		}

		/// <summary>
		/// Only logs the address; Unity opens it with the system's handler.
		/// </summary>
		public static void OpenURL(string url)
		{
			Debug.Log("OpenURL: " + url);
		}

		/// <summary>
		/// Only logs and sets a flag; Unity's Quit closes the player.
		/// </summary>
		public static void Quit()
		{
			Debug.Log("Application.Quit");
			s_Quit = true;
		}

		public static void LoadLevel(string name)
		{
			Host.s_NextLevel = name;
		}

		public static void RegisterLogCallback(LogCallback handler)
		{
			s_LogCallback = handler;
		}
	}

	public static class Input
	{
		internal static List<KeyCode> s_Pressed = new List<KeyCode>();
		internal static List<KeyCode> s_Down = new List<KeyCode>();

		public static bool GetKeyDown(KeyCode key)
		{
			return s_Down.Contains(key);
		}
	}

	public static class Handheld
	{
		public static void Vibrate()
		{
			Debug.Log("Handheld.Vibrate");
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> s_Values;

		static Dictionary<string, int> Values
		{
			get
			{
				if (s_Values == null)
				{
					s_Values = new Dictionary<string, int>();
					foreach (KeyValuePair<string, string> kv in Host.ReadSaved("PlayerPrefs.txt"))
						s_Values[kv.Key] = int.Parse(kv.Value);
				}
				return s_Values;
			}
		}

		public static int GetInt(string key)
		{
			return GetInt(key, 0);
		}

		public static int GetInt(string key, int defaultValue)
		{
			int v;
			return Values.TryGetValue(key, out v) ? v : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Values[key] = value;
		}

		public static void DeleteAll()
		{
			Values.Clear();
		}

		// the values live in memory; the file is written here, as the host does on pause and quit
		public static void Save()
		{
			Host.WriteSaved("PlayerPrefs.txt", Values);
		}
	}

	public static class Debug
	{
		static bool s_InCallback;

		public static void Log(object message)
		{
			Write(message, LogType.Log, "");
		}

		public static void LogWarning(object message)
		{
			Write(message, LogType.Warning, "");
		}

		public static void LogError(object message)
		{
			Write(message, LogType.Error, "");
		}

		internal static void Write(object message, LogType type, string stackTrace)
		{
			string text = message == null ? "Null" : message.ToString();
			if (type == LogType.Log)
				Console.WriteLine(text);
			else if (type == LogType.Exception)
				Console.WriteLine(type + ": " + text + "\n" + stackTrace);
			else
				Console.WriteLine(type + ": " + text);
			Application.LogCallback cb = Application.s_LogCallback;
			if (cb != null && !s_InCallback)
			{
				s_InCallback = true;
				try
				{
					cb(text, stackTrace, type);
				}
				catch (Exception e)
				{
					Console.WriteLine("Exception in log callback: " + e);
				}
				finally
				{
					s_InCallback = false;
				}
			}
		}
	}

	public class TextAsset : Object
	{
		byte[] m_Bytes;

		public TextAsset(string text)
		{
			m_Bytes = Encoding.UTF8.GetBytes(text);
		}

		internal TextAsset(byte[] bytes)
		{
			m_Bytes = bytes;
		}

		public string text { get { return Encoding.UTF8.GetString(m_Bytes); } }
	}

	public static class Resources
	{
		public static Object Load(string path)
		{
			// Looks only for .csv and .png files in a Resources folder beside the program; a .png
			// yields a new 2x2 texture without the file's pixels, while Unity loads any asset
			// type.
			string basePath = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			string name = Path.GetFileName(path);
			if (File.Exists(basePath + ".csv"))
			{
				TextAsset t = new TextAsset(File.ReadAllBytes(basePath + ".csv"));
				t.name = name;
				return t;
			}
			if (File.Exists(basePath + ".png"))
			{
				Texture2D tex = new Texture2D(2, 2);
				tex.name = name;
				return tex;
			}
			return null;
		}

		/// <summary>
		/// Does nothing here; Unity frees the asset's memory.
		/// </summary>
		public static void UnloadAsset(Object assetToUnload)
		{
		}

		public static void UnloadUnusedAssets()
		{
		}
	}
}
