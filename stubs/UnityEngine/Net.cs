// Stand-in for Unity's engine (part 6: yield instructions, WWW from the COINPARTY_SERVER folder else offline, its bundle cache under COINPARTY_DATA, asset bundles, IMGUI, the Android bridge; the online configuration from UmengOnlineConfig.txt, WeChat from Device.txt).
using System;

namespace UnityEngine
{
	public sealed class WaitForSeconds
	{
		internal float m_Seconds;

		public WaitForSeconds(float seconds)
		{
			m_Seconds = seconds;
		}
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour m_Owner;
		internal System.Collections.IEnumerator m_Routine;
		internal object m_Wait;
		internal double m_ResumeAt;
		internal int m_Frame;
		internal bool m_Done;
	}

	public sealed class WWW : IDisposable
	{
		string m_Url;
		string m_File;
		int m_Frame;

		// the server: the folder that COINPARTY_SERVER names serves its files by the URL's file name; else offline
		public WWW(string url)
		{
			m_Url = url;
			m_Frame = Time.frameCount;
			string folder = Environment.GetEnvironmentVariable("COINPARTY_SERVER");
			string path = string.IsNullOrEmpty(folder) ? null : System.IO.Path.Combine(folder, url.Substring(url.LastIndexOf('/') + 1));
			if (path != null && System.IO.File.Exists(path))
				m_File = path;
		}

		// the cache: a served bundle is kept under COINPARTY_DATA by file name and version, and serves when the server lacks it
		public static WWW LoadFromCacheOrDownload(string url, int version)
		{
			WWW www = new WWW(url);
			string cached = System.IO.Path.Combine(Application.persistentDataPath, url.Substring(url.LastIndexOf('/') + 1) + "." + version);
			if (www.m_File != null)
				System.IO.File.Copy(www.m_File, cached, true);
			else if (System.IO.File.Exists(cached))
				www.m_File = cached;
			return www;
		}

		public bool isDone { get { return Time.frameCount > m_Frame; } }
		public string error { get { return isDone && m_File == null ? "offline: " + m_Url : null; } }
		public string text { get { return m_File == null ? "" : System.IO.File.ReadAllText(m_File); } }
		public Texture2D texture { get { return null; } }

		public AssetBundle assetBundle
		{
			get
			{
				if (m_File == null)
					return null;
				AssetBundle bundle = new AssetBundle();
				bundle.mainAsset = new TextAsset(System.IO.File.ReadAllBytes(m_File));
				return bundle;
			}
		}

		public void Dispose()
		{
		}
	}

	public sealed class AssetBundle : Object
	{
		public Object mainAsset;

		public void Unload(bool unloadAllLoadedObjects)
		{
		}
	}

	public static class Caching
	{
		public static bool ready { get { return true; } }
	}

	public class GUIStyle
	{
		public int fontSize;

		public GUIStyle()
		{
		}

		public GUIStyle(GUIStyle other)
		{
			fontSize = other.fontSize;
		}
	}

	public sealed class GUISkin
	{
		public GUIStyle textArea = new GUIStyle();
	}

	public static class GUI
	{
		public delegate void WindowFunction(int id);

		internal static string s_PressNext;
		internal static string s_Pressed;
		internal static string s_TypeNext;
		internal static string s_Typed;
		internal static System.Collections.Generic.List<string> s_Areas = new System.Collections.Generic.List<string>();
		public static GUISkin skin = new GUISkin();

		public static bool Button(Rect position, string text)
		{
			if (s_Pressed != null && s_Pressed == text)
			{
				s_Pressed = null;
				return true;
			}
			return false;
		}

		public static string TextField(Rect position, string text)
		{
			// the host's text, split at '|', fills the pass's text fields in order
			if (s_Typed != null)
			{
				int bar = s_Typed.IndexOf('|');
				text = bar < 0 ? s_Typed : s_Typed.Substring(0, bar);
				s_Typed = bar < 0 ? null : s_Typed.Substring(bar + 1);
			}
			return text;
		}

		public static string TextArea(Rect position, string text, GUIStyle style)
		{
			s_Areas.Add(text);
			return text;
		}

		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
		{
			func(id);
			return clientRect;
		}

		public static void DragWindow(Rect position)
		{
		}
	}

	public class AndroidJavaObject
	{
		string m_Receiver;

		// The native managers answer through UnitySendMessage to the receiver object; a share succeeds when WeChat is on the device; no video is there; local pushes are logged.
		public void Call(string methodName, params object[] args)
		{
			if (methodName == "setUnityReceiver" && args.Length > 0)
				m_Receiver = args[0] as string;
			else if (methodName == "directShare" || methodName == "PostCardShare")
				Answer(WeChat() ? "shareSuccess" : "shareFailed", "");
			else if (methodName == "showVideo")
				Answer("NoAdsAvaliable", null);
			else if (methodName.StartsWith("LocalPush"))
				Debug.Log("Android " + methodName + (args.Length > 0 ? " " + args[0] : ""));
		}

		void Answer(string message, object value)
		{
			GameObject receiver = m_Receiver == null ? null : GameObject.Find(m_Receiver);
			if ((object)receiver == null)
				return;
			if (value == null)
				receiver.SendMessage(message);
			else
				receiver.SendMessage(message, value);
		}

		public ReturnType Call<ReturnType>(string methodName, params object[] args)
		{
			if (methodName == "isWxShareEnable")
				return (ReturnType)(object)WeChat();
			if (methodName == "getOnlineConfigValueForKey")
				return (ReturnType)(object)OnlineConfig((string)args[0]);
			return Blank<ReturnType>();
		}

		// the device's state: WeChat=1 in Device.txt beside the program when WeChat is installed; read when asked
		static bool WeChat()
		{
			string value;
			return Host.Settings("Device.txt").TryGetValue("WeChat", out value) && value == "1";
		}

		static System.Collections.Generic.Dictionary<string, string> s_OnlineConfig;

		// the operator's server config: key=value lines of UmengOnlineConfig.txt beside the program; a key it lacks answers empty
		static string OnlineConfig(string key)
		{
			if (s_OnlineConfig == null)
				s_OnlineConfig = Host.Settings("UmengOnlineConfig.txt");
			string value;
			return s_OnlineConfig.TryGetValue(key, out value) ? value : "";
		}

		public ReturnType CallStatic<ReturnType>(string methodName, params object[] args)
		{
			return Blank<ReturnType>();
		}

		static ReturnType Blank<ReturnType>()
		{
			if (typeof(ReturnType) == typeof(string))
				return (ReturnType)(object)"";
			if (typeof(AndroidJavaObject).IsAssignableFrom(typeof(ReturnType)))
				return (ReturnType)(object)new AndroidJavaObject();
			return default(ReturnType);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className)
		{
		}
	}
}
