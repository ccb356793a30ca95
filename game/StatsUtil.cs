/*
 * Logging helpers for statistics; Msg has an empty body, so TraceDict produces no output.
 */
using UnityEngine;

namespace game
{
	using System.Collections.Generic;
	
	public static class StatsUtil
	{
		public static void Msg(string message)
		{
		}

		public static void TraceDict<T>(string tag, Dictionary<string, T> d)
		{
			foreach (var kv in d)
				Msg(tag + " " + kv.Key + ": " + kv.Value);
		}
	}
}
