// Stands in for Unity's UnityEngine.Caching: the asset-bundle cache, as files under
// temporaryCachePath/bundles, one per url and version.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine
{
	public static class Caching
	{
		static string Dir
		{
			get
			{
				string d = Path.Combine(Application.temporaryCachePath, "bundles");
				Directory.CreateDirectory(d);
				return d;
			}
		}

		internal static string FileFor(string url, int version)
		{
			string name = Convert.ToHexString(SHA1.HashData(Encoding.UTF8.GetBytes(url)));
			return Path.Combine(Dir, name + "." + version);
		}

		public static bool IsVersionCached(string url, int version) { return File.Exists(FileFor(url, version)); }

		public static bool MarkAsUsed(string url, int version)
		{
			string f = FileFor(url, version);
			if(!File.Exists(f)) return false;
			File.SetLastWriteTimeUtc(f, DateTime.UtcNow);
			return true;
		}

		// Seconds an unused bundle is kept.
		public static int expirationDelay { get; set; } = 150 * 24 * 3600;

		public static bool CleanCache()
		{
			foreach(string f in Directory.GetFiles(Dir))
				File.Delete(f);
			return true;
		}
	}
}
