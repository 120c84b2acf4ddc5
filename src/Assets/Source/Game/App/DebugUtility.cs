using UnityEngine;

namespace DebugUtility
{
	public static class Debug
	{
		public static void Log(object message)
		{
			UnityEngine.Debug.Log(message);
		}

		public static void LogError(object message)
		{
			UnityEngine.Debug.LogError(message);
		}
	}
}
