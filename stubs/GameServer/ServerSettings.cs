// Stands in for the game server's own settings: where its state is kept and the arena's rules.
// The port is the one game.Settings.RPC_GATEWAY names (game.Settings.SERVER_PORT).
using System;
using System.IO;

namespace GameServer
{
	public static class ServerSettings
	{
		// The state file: GAME_SERVER_STATE, by default run/server/state.json at the project's root.
		public static string StateFile()
		{
			string env = Environment.GetEnvironmentVariable("GAME_SERVER_STATE");
			return !string.IsNullOrEmpty(env) ? env : Path.Combine(Root(), "run", "server", "state.json");
		}

		static string Root()
		{
			string dir = AppContext.BaseDirectory;
			while(dir != null && !File.Exists(Path.Combine(dir, "game.csproj")))
				dir = Path.GetDirectoryName(dir.TrimEnd('/', '\\'));
			return dir ?? Directory.GetCurrentDirectory();
		}

		// The content server's folder (config extension, dictionaries, DLC packs, as the client's
		// HTTP_EXT_CONFIG_ROOT and DLC_HTTP_ROOT name them under /cdn/): GAME_CDN_ROOT, by default
		// stubs/GameServer/cdn.
		public static string CdnRoot()
		{
			string env = Environment.GetEnvironmentVariable("GAME_CDN_ROOT");
			return !string.IsNullOrEmpty(env) ? env : Path.Combine(Root(), "stubs", "GameServer", "cdn");
		}

		// A player counts as online this long after his last request.
		public const uint ONLINE_SECONDS = 600;
		// Distinct players reporting someone's chat messages that ban him (chat and world).
		public const int ABUSE_REPORTS_TO_BAN = 3;

		// Arena: Elo rating, attack attempts, seasons and leagues.
		public const uint PVP_INITIAL_RATING = 1000;
		public const double PVP_ELO_K = 32;
		public const uint PVP_MAX_ATTEMPTS = 5;
		public const uint PVP_ATTEMPT_SECONDS = 3600;
		public const int PVP_OPPONENTS = 3;
		public const uint PVP_SEASON_SECONDS = 7 * 86400;
		// Seasons start on this stamp and follow each other (a Monday, 00:00 UTC).
		public const uint PVP_SEASON_EPOCH = 1388966400;
		// The leagues by rising max_rating: id, max rating, season reward (a special message id,
		// 0 for none). They follow the config's @config/pvp_arena leagues.
		public static readonly uint[][] PVP_LEAGUES = {
			new uint[] { 1, 1099, 0 },
			new uint[] { 2, 1299, 0 },
			new uint[] { 3, 1499, 0 },
			new uint[] { 4, 1799, 0 },
			new uint[] { 5, uint.MaxValue, 0 },
		};
		// The companion slots (DataCompanion.id) the arena reads from a saved world.
		public static readonly uint PVP_COMPANION_SLOT = (uint)game.EnumCompanionKind.PVP_FRIEND;
		public static readonly uint PVP_SNAPSHOT_SLOT = (uint)game.EnumCompanionKind.PVP_PLAYER_SNAPSHOT;
	}
}
