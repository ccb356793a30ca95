// Stands in for Unity's UnityEngine.Debug: the log goes to standard output.
using System;

namespace UnityEngine
{
	public static class Debug
	{

		static void Write(string kind, object message)
		{
			string text = message == null ? "Null" : message.ToString();
			lock(typeof(Debug))
				Console.Out.WriteLine(kind == null ? text : kind + ": " + text);
		}

		public static void Log(object message) { Write(null, message); }
		public static void Log(object message, Object context) { Write(null, message); }
		public static void LogWarning(object message) { Write("Warning", message); }
		public static void LogError(object message) { Write("Error", message); }
		public static void LogError(object message, Object context) { Write("Error", message); }
		public static void LogException(Exception exception) { Write("Exception", exception); }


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
