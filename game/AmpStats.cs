/*
 * Sends analytics to the Amplitude SDK, and every public method returns at once when
 * Settings.USE_AMPLITUDE is off. Event refreshes the user id and all registered player properties
 * before logging, so each event carries property values read at that moment.
 */
namespace game
{
	using System.Collections.Generic;
	using UnityEngine;

	public static class AmpStats
	{
		static readonly bool DEBUG = false;

		static AmpStats()
		{
		}

		public static void Init()
		{
			if (!Settings.USE_AMPLITUDE) return;

			var amp = global::Amplitude.Instance;
			amp.logging = DEBUG;
			amp.init(Settings.AMPLITUDE_API_KEY);
		}

		static void Msg(string msg)
		{
		}

		public static void StartSession()
		{
			if (!Settings.USE_AMPLITUDE) return;

			Msg("Amplitude Start session");
			global::Amplitude.Instance.startSession();
		}

		public static void EndSession()
		{
			if (!Settings.USE_AMPLITUDE) return;

			Msg("Amplitude End session");
			global::Amplitude.Instance.endSession();
		}

		public static void UpdatePlayerInfo()
		{
			if (!Settings.USE_AMPLITUDE) return;

			// Each registered getter is called now, so the user properties hold the values current
			// at this call.
			List<StatsPlayerProperty> playerProperties = StatsPlayerProperty.GetAll();
			if (playerProperties == null)
			{
				return;
			}

			// Scan amplitude properties list
			var amp = global::Amplitude.Instance;
			// The install id can be null until NStats has stored one.
			amp.setUserId(NStats.GetInstallId());

			StatArgs statArgs = new StatArgs();
			for (int i = 0; i < playerProperties.Count; ++i)
			{
				string name = playerProperties[i].name;
				object value = playerProperties[i].getter();
				statArgs[name] = value;

				Msg(string.Format("Property '{0}': {1}", name, value));
			}

			amp.setUserProperties(statArgs);
		}

		public static void Event(string name, StatArgs args = null, float revenue = 0.0f)
		{
			// Events need both the general Amplitude flag and the events flag.
			if (!Settings.USE_AMPLITUDE || !Settings.USE_AMPLITUDE_EVENTS) return;

			UpdatePlayerInfo();

			var amp = global::Amplitude.Instance;

			if (args == null)
				amp.logEvent(name);
			else
				amp.logEvent(name, args);

			// Revenue is logged as a separate call, and only when it is positive; zero or negative
			// amounts are dropped.
			if (revenue > 0)
				amp.logRevenue(revenue);
		}
	}
}
