/*
 * A static registry of named player properties whose getters are called each time statistics read
 * them. Add or GetAll creates the list on first use, and a duplicate name is kept as a separate
 * entry.
 */
namespace game
{
	using System.Collections.Generic;

	internal class StatsPlayerProperty
	{
		public delegate object PlayerInfoProvider();

		public StatsPlayerProperty(string name, PlayerInfoProvider getter)
		{
			this.name = name;
			this.getter = getter;
		}

		public static void Add(string name, PlayerInfoProvider getter)
		{
			if (properties == null)
			{
				properties = new List<StatsPlayerProperty>();
			}

			properties.Add(new StatsPlayerProperty(name, getter));
		}

		public static List<StatsPlayerProperty> GetAll()
		{
			if (properties == null)
			{
				properties = new List<StatsPlayerProperty>();
			}

			return properties;
		}

		public string name
		{
			get;
			private set;
		}

		public PlayerInfoProvider getter
		{
			get;
			private set;
		}

		private static List<StatsPlayerProperty> properties;
	}
}
