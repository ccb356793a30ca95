// Stands in for Unity's UnityEngine.Application: paths, platform, language, URLs and Quit.
// dataPath is the project's root (found above the program, holding Resources/; UNITY_DATA_PATH overrides);
// persistentDataPath is UNITY_PERSISTENT_PATH, by default run/persistent at the project's root.
using System;
using System.IO;

namespace UnityEngine
{
	public static class Application
	{
		static string s_root;
		static string s_data;
		static string s_persistent;
		static string s_cache;
		internal static bool s_quit;

		public delegate void LogCallback(string condition, string stackTrace, LogType type);
		// Every message logged through Debug, on the thread that logged it.
		public static event LogCallback logMessageReceived;

		internal static void Report(string condition, string stack, LogType type)
		{
			LogCallback cb = logMessageReceived;
			if(cb != null)
				cb(condition, stack, type);
		}

		// The project's root: the folder above the program that holds game.csproj.
		internal static string root
		{
			get
			{
				if(s_root != null) return s_root;
				string dir = AppContext.BaseDirectory;
				while(dir != null && !File.Exists(Path.Combine(dir, "game.csproj")))
					dir = Path.GetDirectoryName(dir.TrimEnd('/', '\\'));
				s_root = dir ?? Directory.GetCurrentDirectory();
				return s_root;
			}
		}

		static string Env(string name, string fallback)
		{
			string v = Environment.GetEnvironmentVariable(name);
			return string.IsNullOrEmpty(v) ? fallback : v;
		}

		static string Dir(string path)
		{
			Directory.CreateDirectory(path);
			return path.Replace('\\', '/');
		}

		public static string dataPath
		{
			get { return s_data ?? (s_data = Env("UNITY_DATA_PATH", root).Replace('\\', '/')); }
		}
		public static string persistentDataPath
		{
			get { return s_persistent ?? (s_persistent = Dir(Env("UNITY_PERSISTENT_PATH", Path.Combine(root, "run", "persistent")))); }
		}
		public static string temporaryCachePath
		{
			get { return s_cache ?? (s_cache = Dir(Env("UNITY_CACHE_PATH", Path.Combine(root, "run", "cache")))); }
		}

		// The device the game believes it runs on: UNITY_PLATFORM, by default Android.
		public static RuntimePlatform platform
		{
			get
			{
				RuntimePlatform p;
				return Enum.TryParse(Env("UNITY_PLATFORM", "Android"), true, out p) ? p : RuntimePlatform.Android;
			}
		}

		// UNITY_SYSTEM_LANGUAGE, by default English.
		public static SystemLanguage systemLanguage
		{
			get
			{
				SystemLanguage l;
				return Enum.TryParse(Env("UNITY_SYSTEM_LANGUAGE", "English"), true, out l) ? l : SystemLanguage.English;
			}
		}

		public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }

		// The player has no browser: the URL is written to the log.
		public static void OpenURL(string url) { Debug.Log("Application.OpenURL: " + url); }

		public static void Quit()
		{
			if(s_quit) return;
			s_quit = true;
			foreach(GameObject go in EngineLoop.AllSceneObjectsSnapshot())
				go.SendMessage("OnApplicationQuit", SendMessageOptions.DontRequireReceiver);
		}
	}
}
