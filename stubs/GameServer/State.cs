// Stands in for the game server's storage: the players it created, their saved worlds, social ids,
// arena records, pendings and mailbox letters, in memory and (when a file is named) in a JSON file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using game;

namespace GameServer
{
	public class ArenaRecord
	{
		public uint rating = ServerSettings.PVP_INITIAL_RATING;
		public uint best_rating = ServerSettings.PVP_INITIAL_RATING;
		public int league;
		public int best_league;
		public uint attempts = ServerSettings.PVP_MAX_ATTEMPTS;
		// When the next attempt comes back (0 while attempts are full).
		public uint attempt_stamp;
		public uint locale;
		public bool has_companion;
		public uint season;
		// The opponents last offered (ids) and the fight under way (0: none).
		public List<uint> offered = new List<uint>();
		public uint fight_opponent;
		public int fight_win;
		public int fight_lose;
		// Newest first.
		public List<DataPvpOutcome> log = new List<DataPvpOutcome>();
	}

	public class Player
	{
		public uint id;
		public string ticket = "";
		public string client_version = "";
		public uint platform;
		public uint lang;
		public uint reg_time;
		public uint last_seen;
		// The saved DataWorld (msgpack) and its version, raised by every save.
		public byte[] world;
		public uint version;
		public string fb_id = "";
		public string vk_id = "";
		public string gplus = "";
		public string email = "";
		public string push_token = "";
		public uint vk_level;
		public List<uint> abuse_reporters = new List<uint>();
		public ArenaRecord arena;
		public List<DataPending> pendings = new List<DataPending>();
		// Letters sent to this player and not fetched yet.
		public List<DataWall> inbox = new List<DataWall>();
		public List<DataGoldLog> gold_log = new List<DataGoldLog>();
		public List<DataGameTrack> game_track = new List<DataGameTrack>();
		public List<string> iap_payloads = new List<string>();

		public bool banned { get { return abuse_reporters.Count >= ServerSettings.ABUSE_REPORTS_TO_BAN; } }

		DataWorld world_cache;

		public DataWorld World()
		{
			if(world_cache == null)
			{
				world_cache = new DataWorld();
				if(world != null)
					Wire.Unpack(world, world_cache);
			}
			return world_cache;
		}

		public void SetWorld(DataWorld w)
		{
			world = Wire.Pack(w);
			world_cache = null;
			version++;
		}
	}

	public class State
	{
		public uint next_player_id = 1001;
		public uint next_id = 1;
		public List<Player> players = new List<Player>();
		// Receipts, orders and transactions of checked purchases: each is accepted once.
		public List<string> used_receipts = new List<string>();
		// The error reports clients posted (form-encoded: player_id, version, msg).
		public List<string> remote_log = new List<string>();

		[System.Text.Json.Serialization.JsonIgnore] public string file;
		[System.Text.Json.Serialization.JsonIgnore] public Func<uint> clock = () => (uint)DateTimeOffset.UtcNow.ToUnixTimeSeconds();

		static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

		public uint Now() { return clock(); }

		public Player ById(uint id)
		{
			return players.Find(p => p.id == id);
		}

		public Player ByTicket(string ticket)
		{
			return string.IsNullOrEmpty(ticket) ? null : players.Find(p => p.ticket == ticket);
		}

		public static State Load(string file)
		{
			State s = null;
			if(file != null && File.Exists(file))
			{
				try { s = JsonSerializer.Deserialize<State>(File.ReadAllText(file), options); }
				catch(Exception e) { Console.WriteLine("game server: " + file + " is unreadable (" + e.Message + "), starting empty"); }
			}
			s = s ?? new State();
			s.file = file;
			return s;
		}

		public void Save()
		{
			if(file == null)
				return;
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
			File.WriteAllText(file + ".tmp", JsonSerializer.Serialize(this, options));
			File.Move(file + ".tmp", file, true);
		}
	}
}
