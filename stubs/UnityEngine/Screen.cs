// Stands in for Unity's UnityEngine.Screen: the screen's size (UNITY_SCREEN as WIDTHxHEIGHT, by
// default 1280x720) and settings.
using System;

namespace UnityEngine
{
	public static class Screen
	{
		static int s_width = -1;
		static int s_height = -1;

		static void Init()
		{
			if(s_width > 0) return;
			s_width = 1280;
			s_height = 720;
			string v = Environment.GetEnvironmentVariable("UNITY_SCREEN");
			if(!string.IsNullOrEmpty(v))
			{
				string[] p = v.ToLowerInvariant().Split('x');
				int w, h;
				if(p.Length == 2 && int.TryParse(p[0], out w) && int.TryParse(p[1], out h) && w > 0 && h > 0)
				{
					s_width = w;
					s_height = h;
				}
			}
		}

		public static int width { get { Init(); return s_width; } }
		public static int height { get { Init(); return s_height; } }

	}
}
