/*
 * Reports gameplay statistics to a bitstats Client: player info, simple counted events, payments
 * and grouped events that carry resource deltas. Init creates the client; pause, resume, destroy,
 * EventCommit and Event skip their work while it is absent. EventBegin opens a single pending
 * Feature, LogResource sums signed deltas per resource name, and EventCommit splits the sums into
 * gained and spent, sends a spend event for each spent resource, then sends the Feature and clears
 * the pending state. Many events get a level-range suffix from the player's current XP level.
 */
namespace game
{
	using System;
	using System.Collections.Generic;
	using System.Security.Cryptography;
	using UnityEngine;
	using bitstats;
	using Object = UnityEngine.Object;

	public static class NStats
	{
		private static Client nstats;
		/// <summary>
		/// At most one grouped event is open at a time.
		/// </summary>
		private static Feature pending_event = null;
		/// <summary>
		/// Holds the net signed amount per resource name for the open event: positive means gained,
		/// negative means spent.
		/// </summary>
		private static System.Collections.Generic.Dictionary<string, int> pending_resources = new System.Collections.Generic.Dictionary<string, int>();
		private static uint TUTORIAL_ID = Configs.ID("@location/fields/00_tutorial/start");
		/// <summary>
		/// Once this key is present in PlayerPrefs, TrackMemory never sends again, so the memory
		/// event goes out once per install.
		/// </summary>
		private static readonly string MEM_PREF_KEY = "MEMORY_SENT_TO_NSTATS";
		/// <summary>
		/// SetInstallId writes this key only when it is absent, so the first id stored stays for
		/// good.
		/// </summary>
		private static readonly string IID_PREF_KEY = "NSTATS_INSTALLATION_ID";

		public static void Init()
		{
			nstats = new Client();
			// The client is given a log file under Unity's temporary cache directory and the API
			// key from Settings.
			nstats.start(Application.temporaryCachePath + "/nstats.log", Settings.BITSTATS_API_KEY);
			nstats.log_func = StatsUtil.Msg;
		}

		public static string GetReferrer()
		{
			// Stays empty on platforms other than Android, or when any of the Java calls throws an
			// AndroidJavaException.
			string referrer = string.Empty;

			if (Application.platform == RuntimePlatform.Android)
			{
				try
				{
					using (var unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
					{
						using (var activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
						{
							using (var fileName = new AndroidJavaObject("java.lang.String", "data.0"))
							{
								using (var fileInput = activity.Call<AndroidJavaObject>("openFileInput", fileName))
								{
									List<byte> data_bytes = new List<byte>();
									// Reads the app-private file one byte at a time through Java
									// until read() returns -1 at the end of the stream.
									int b = fileInput.Call<int>("read");
									while (b != -1)
									{
										data_bytes.Add((byte)b);
										b = fileInput.Call<int>("read");
									}
									// The file holds Base64 text. The bytes become the Base64
									// string, which is then decoded into the UTF-8 referrer text.
									string base64_str = System.Text.Encoding.UTF8.GetString(data_bytes.ToArray());
									byte[] referrer_raw_bytes = Convert.FromBase64String(base64_str);
									referrer = System.Text.Encoding.UTF8.GetString(referrer_raw_bytes);
									fileInput.Call("close");
								}
							}
						}
					}
				}
				catch (AndroidJavaException)
				{
				}
			}

			return referrer;
		}

		public static string GetInstallId()
		{
			bool has_key = PlayerPrefs.HasKey(IID_PREF_KEY);

			if (!has_key)
			{
				// With no stored id, the RPC ticket becomes the id once G.self exists and the
				// ticket text is not empty; otherwise null is returned.
				if (G.self != null && G.RPC_TICKET.ToString().Length > 0)
				{
					SetInstallId(G.RPC_TICKET.ToString());
				}
				else
				{
					return null;
				}
			}

			return PlayerPrefs.GetString(IID_PREF_KEY);
		}

		public static string GetAdsId()
		{
			// On Android this asks the advertising ID client for the id. A Java exception, or any
			// other platform, falls back to Unity's deviceUniqueIdentifier.
			if (Application.platform == RuntimePlatform.Android)
			{
				try
				{
					string ads_id = string.Empty;
					using (var unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
					{
						using (AndroidJavaObject activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
						{
							using (AndroidJavaClass googleAdIdClient = new AndroidJavaClass("com.google.android.gms.ads.identifier.AdvertisingIdClient"))
							{
								using (AndroidJavaObject ads_obj = googleAdIdClient.CallStatic<AndroidJavaObject>("getAdvertisingIdInfo", activity))
								{
									ads_id = ads_obj.Call<String>("getId").ToString();
									return ads_id;
								}
							}
						}
					}
				}
				catch (AndroidJavaException)
				{
				}
			}
			return SystemInfo.deviceUniqueIdentifier;
		}

		static PlayerInfo MakePlayerInfo(int level, string fb_id_str)
		{
			// No player info is built or sent until an install id exists.
			string id = GetInstallId();
			if (id == null)
			{
				return null;
			}

			string ads_id = GetAdsId();

			PlayerInfo info = new PlayerInfo(id, 0, GetReferrer(), level, ads_id);
			info.user_os_id = ads_id;

			ulong fb_id = 0;
			// fb_id stays unset when the string is not a valid unsigned number, for example when
			// it is null or empty.
			if (ulong.TryParse(fb_id_str, out fb_id))
			{
				info.fb_id = fb_id;
			}

			return info;
		}
		public static void UpdatePlayerInfo(DataPlayer data)
		{
			// A level of 0 or below is reported as 1.
			PlayerInfo info = MakePlayerInfo((int)(data.level <= 0 ? 1 : data.level), data.fb_id);
			if (info != null)
				nstats.on(info);
		}

		public static void UpdatePlayerInfo()
		{
			if (G.self == null || G.self.player == null)
				return;

			PlayerInfo info = MakePlayerInfo((int)G.self.player.xp.level, G.self.player.fb_id);

			if (info != null)
				nstats.on(info);
		}

		public static void OnPause()
		{
			if (nstats != null)
			{
				nstats.pause();
			}
		}

		public static void OnResume()
		{
			if (nstats != null)
			{
				nstats.resume();
			}
		}

		public static void Destroy()
		{
			if (nstats != null)
			{
				nstats.destroy();
			}
		}

		public static void EventBegin(string name)
		{
			// Starting a new event while one is pending throws the old one away, along with its
			// resource totals, without sending it.
			if (pending_event != null)
				EventDiscard();

			pending_event = new Feature(GetInstallId(), name, 1);
		}
		public static void EventDiscard()
		{
			pending_event = null;
			pending_resources.Clear();
		}
		public static void EventCommit()
		{
			if (nstats == null || pending_event == null)
				return;
			
			foreach (var kv in pending_resources)
			{
				// Positive totals go to resources_in. Negative totals go to resources_out as their
				// size, and zero totals are dropped. For example, +50 and then -20 on one key net
				// to 30 in.
				if (kv.Value > 0) pending_event.resources_in[kv.Key] = kv.Value.ToString();
				else if (kv.Value < 0)
				{
					pending_event.resources_out[kv.Key] = (-kv.Value).ToString();

					// Each spent resource also sends its own spend event, here and through
					// FBStats.
					SpendResource(kv.Key, pending_event.name, (uint)Math.Abs(kv.Value));
					FBStats.SpendResource(kv.Key, (uint)Math.Abs(kv.Value), pending_event.name);
				}
			}
			
			StatsUtil.Msg("Event: " + pending_event.name);
			StatsUtil.TraceDict("IN", pending_event.resources_in);
			StatsUtil.TraceDict("OUT", pending_event.resources_out);
			
			FillLevel(pending_event);
			
			nstats.on(pending_event);
			// After clearing, LogResource calls are ignored until the next EventBegin.
			EventDiscard();
		}
		public static void EventCommitIfHasResources()
		{
			// An event with no logged resources is dropped. A key whose deltas net to 0 still
			// counts, so such an event is sent with empty in and out maps.
			if (pending_resources.Count > 0)
				EventCommit();
			else
				EventDiscard();
		}

		/// <summary>
		/// Adds the XP level and a computed real level as data filters, and does nothing when no
		/// player is loaded. BeginCalc has to come before GetRealLevel, and EndCalc after it.
		/// </summary>
		private static void FillLevel(Feature f)
		{
			if (G.self == null || G.self.player == null) return;

			Character self = G.self.player;

			f.data_filters["level"] = self.xp.level.ToString();

			var real_power_calc = PlayerPowerCalculator.Open(self);

			real_power_calc.BeginCalc();

			f.data_filters["real_level"] = real_power_calc.GetRealLevel().ToString();

			real_power_calc.EndCalc();
		}

		public static void Event(string name, uint amount = 1)
		{
			// Player info is refreshed before every simple event; the event itself is dropped if
			// the client is missing.
			UpdatePlayerInfo();
			StatsUtil.Msg("Simple event: " + name);
			if (nstats == null) return;

			Feature f = new Feature(GetInstallId(), name, amount);
			FillLevel(f);

			nstats.on(f);
		}

		public static void TutorialEvent(string name)
		{
			// Tutorial events are sent only while the player is in the tutorial location, with the
			// prefix tutorial/.
			if (G.self != null && G.self.curr_loc_id == TUTORIAL_ID)
			{
				Event("tutorial/" + name);
			}
		}

		static string GetResourceStrId(uint id)
		{
			// Two ids map to fixed names. Any other id uses the last path segment of its config
			// strid, so "a/b/gold" gives "gold".
			if (id == 51128752u)
				return "diamonds_paid";
			else if (id == 9211505u)
				return "diamonds_bonus";

			string r = id.AsConf<ConfBase>().strid;
			int cut = r.LastIndexOf("/");

			if (cut >= 0)
				return r.Substring(cut + 1);

			return r;
		}

		public static bool ShouldLogResource(uint id)
		{
			// Grouped events track only these four resource ids.
			return (id == 108683766u ||
				id == 5847011u ||
				id == 9211505u ||
				id == 51128752u);
		}

		public static void LogResource(uint id, int amount)
		{
			// Ignored when no event is open or the id is not tracked. Deltas for one resource add
			// up, so -10 and then -5 gives -15.
			if (pending_event == null)
				return;

			if (!ShouldLogResource(id))
				return;

			int amount2 = 0;
			var k = GetResourceStrId(id);
			if (pending_resources.ContainsKey(k))
				amount2 = pending_resources[k];
			pending_resources[k] = amount2 + amount;
		}

		public static void LogResource(EnumStock stock, int amount)
		{
			LogResource((uint)stock, amount);
		}

		public static void Payment(ConfBillingItem bi, string transaction_id)
		{
			// Only the first reward entry counts as the diamond amount, and usd_price is the
			// reported value.
			uint amount_diamonds = bi.reward[0].amount;
			uint amount_usd = bi.usd_price;

			StatsUtil.Msg("Payment: " + amount_diamonds + " diamonds for " + amount_usd + " USD, tx_id: " + transaction_id);

			bitstats.Payment payment = new bitstats.Payment(transaction_id, GetInstallId(), "USD", amount_usd,
				"Diamonds (paid)", amount_diamonds, G.time_stamp);
			nstats.on(payment);


			if (G.self == null) return;

			// An IAP_COUNT of zero, or a missing one, sends the first-payment event; anything else
			// sends the recurring one.
			var iap_count = (uint)G.self.pmemory.GetOr(new VarName("IAP_COUNT"), 0);
			if (iap_count == 0)
			{
				SendEventWithCurLevel("payment/by_levels/first");
			}
			else
			{
				SendEventWithCurLevel("payment/by_levels/recurring");
			}
		}

		public static void TrackMemory()
		{
			if (!PlayerPrefs.HasKey(MEM_PREF_KEY))
			{
				Event("device/memory/" + PerfStats.GetMemGradeStr());
				PlayerPrefs.SetInt(MEM_PREF_KEY, 1);
			}
		}

		public static void SetInstallId(string iid)
		{
			if (!PlayerPrefs.HasKey(IID_PREF_KEY))
			{
				PlayerPrefs.SetString(IID_PREF_KEY, iid);
			}
		}

		private static void SpendResource(string resource, string context, uint amount)
		{
			SendEventWithCurLevel("spent_resource/" + resource + "/" + context, amount);
		}

		public static void StartDungeon(string dungeon)
		{
			SendEventWithCurLevel("start_dungeon/" + dungeon);
		}

		private static void SendEventWithCurLevel(string event_str, uint amount = 1)
		{
			// Appends the level range to the event name, so start_dungeon/x at level 12 becomes
			// start_dungeon/x/11-15. Nothing is sent when no player is loaded.
			if (G.self == null || G.self.player == null) return;

			Event(event_str + "/" + getRangeLevelsByLevel((uint)G.self.player.xp.level), amount);
		}

		private static string getRangeLevelsByLevel(uint level)
		{
			// The ranges are five levels wide, from 01-05 up to 26-30, with >30 above that; level
			// 0 falls into 01-05.
			if (level > 30)
				return ">30";

			if (level >= 26)
				return "26-30";
			if (level >= 21)
				return "21-25";
			if (level >= 16)
				return "16-20";
			if (level >= 11)
				return "11-15";
			if (level >= 6)
				return "06-10";
			return "01-05";
		}
	}
}
