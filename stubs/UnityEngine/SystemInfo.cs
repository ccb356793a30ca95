// Stands in for Unity's UnityEngine.SystemInfo: facts about the machine the player runs on. The
// device id is made once and kept under persistentDataPath.
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace UnityEngine
{
	public static class SystemInfo
	{
		static string s_id;

		public static string deviceUniqueIdentifier
		{
			get
			{
				if(s_id != null) return s_id;
				string file = Path.Combine(Application.persistentDataPath, "device_id");
				if(File.Exists(file)) s_id = File.ReadAllText(file).Trim();
				if(string.IsNullOrEmpty(s_id))
				{
					s_id = Guid.NewGuid().ToString("N");
					File.WriteAllText(file, s_id);
				}
				return s_id;
			}
		}

		public static string deviceModel { get { return Environment.MachineName; } }
		public static string operatingSystem { get { return RuntimeInformation.OSDescription; } }
		public static int systemMemorySize { get { return (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024)); } }
	}
}
