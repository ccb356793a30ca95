/*
 * A string-keyed map of analytics arguments whose Add returns the map itself, for chaining.
 */
namespace game
{
	using System.Collections.Generic;
	using UnityEngine;


	public class StatArgs : Dictionary<string, object>
	{
		public new StatArgs Add(string key, object value)
		{
			base.Add(key, value);
			return this;
		}
	}
}
