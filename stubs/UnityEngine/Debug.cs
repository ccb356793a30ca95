// Stands in for Unity's UnityEngine.Debug: the log goes to standard output and to
// Application.logMessageReceived.
using System;

namespace UnityEngine
{
	public enum LogType { Error = 0, Assert = 1, Warning = 2, Log = 3, Exception = 4 }

	public static class Debug
	{

		static void Write(string kind, object message, LogType type)
		{
			string text = message == null ? "Null" : message.ToString();
			lock(typeof(Debug))
				Console.Out.WriteLine(kind == null ? text : kind + ": " + text);
			Exception e = message as Exception;
			if(e != null)
				Application.Report(e.GetType().Name + ": " + e.Message, e.StackTrace ?? "", type);
			else
				Application.Report(text, type == LogType.Log ? "" : Environment.StackTrace, type);
		}

		public static void Log(object message) { Write(null, message, LogType.Log); }
		public static void Log(object message, Object context) { Write(null, message, LogType.Log); }
		public static void LogWarning(object message) { Write("Warning", message, LogType.Warning); }
		public static void LogError(object message) { Write("Error", message, LogType.Error); }
		public static void LogError(object message, Object context) { Write("Error", message, LogType.Error); }
		public static void LogException(Exception exception) { Write("Exception", exception, LogType.Exception); }


		// A development build: the player setting UNITY_DEVELOPMENT_BUILD=1; off by default, as in a release build.
		public static bool isDebugBuild { get { return Environment.GetEnvironmentVariable("UNITY_DEVELOPMENT_BUILD") == "1"; } }

		// Lines are drawn in the editor's scene view only; the player draws nothing.
		public static void DrawLine(Vector3 start, Vector3 end, Color color) {}
		public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) {}
		public static void DrawRay(Vector3 start, Vector3 dir) {}
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) {}
		public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration) {}
		// Pauses the editor; a player goes on.
		public static void Break() {}
	}
}
