// Stands in for Unity's UnityEngine.PlayerPrefs: typed key/values kept in a file under
// persistentDataPath (PlayerPrefs.json), written on every change.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		// kind ("s", "i", "f") and value per key
		static Dictionary<string, string[]> s_prefs;

		static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); } }

		static Dictionary<string, string[]> Prefs
		{
			get
			{
				if(s_prefs != null) return s_prefs;
				s_prefs = new Dictionary<string, string[]>();
				if(File.Exists(FilePath))
				{
					try
					{
						s_prefs = JsonSerializer.Deserialize<Dictionary<string, string[]>>(File.ReadAllText(FilePath)) ?? s_prefs;
					}
					catch(JsonException e)
					{
						Debug.LogError("PlayerPrefs: " + FilePath + " is unreadable: " + e.Message);
					}
				}
				return s_prefs;
			}
		}

		/// <summary>
		/// Every change rewrites the file at once. Unity keeps changes in memory until Save or
		/// quit.
		/// </summary>
		static void Set(string key, string kind, string value)
		{
			Prefs[key] = new string[] { kind, value };
			Save();
		}

		static string Get(string key, string kind)
		{
			string[] v;
			return Prefs.TryGetValue(key, out v) && v.Length == 2 && v[0] == kind ? v[1] : null;
		}

		public static void SetString(string key, string value) { Set(key, "s", value ?? ""); }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { return Get(key, "s") ?? defaultValue; }

		public static void SetInt(string key, int value) { Set(key, "i", value.ToString(CultureInfo.InvariantCulture)); }


		public static bool HasKey(string key) { return Prefs.ContainsKey(key); }
		public static void DeleteAll()
		{
			Prefs.Clear();
			Save();
		}

		public static void Save()
		{
			File.WriteAllText(FilePath, JsonSerializer.Serialize(Prefs));
		}
	}
}
