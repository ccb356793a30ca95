// Stands in for the game server's PvP arena: Elo ratings, leagues, attack attempts, seasons,
// opponents (other players' saved snapshot and arena companion), fights, fight logs and tops.
using System;
using System.Collections.Generic;
using System.Linq;
using game;

namespace GameServer
{
	public partial class Rpc
	{
		// The answer codes of PvpArena (RESP_*).
		const uint OK = 0, NOT_LOGGED_IN = 1, NO_ATTEMPTS_LEFT = 2, ALREADY_FIGHTING = 3, NO_ACTIVE_FIGHT = 4, INVALID_OPPONENT = 5;
		// PvpArena.LOG_*: a defence waits to be seen; the attacker saw his fight in its window.
		const int LOG_NOT_SEEN = 0, LOG_SEEN_WINDOW = 2;

		bool Arena(IRpc rpc)
		{
			switch(rpc)
			{
			case RPC_PVP_ARENA_LOGIN c:
			{
				Player p = Me(c.req.ticket);
				ArenaRecord a = p.arena = p.arena ?? new ArenaRecord();
				a.locale = c.req.locale;
				a.has_companion = c.req.companion_exists != 0;
				Upkeep(p);
				// A fight left without its end counts as lost.
				if(a.fight_opponent != 0)
					c.rsp.retreats.Add(EndFight(p, false));
				c.rsp.state.Add(StateOf(p));
				c.rsp.defences.AddRange(a.log);
				foreach(uint id in a.log.Select(l => l.opponent_id).Distinct())
				{
					Player o = s.ById(id);
					if(o != null && HasCompanion(o))
						Sides(o, c.rsp.defence_players, c.rsp.defence_equip_players, c.rsp.defence_boosters_players,
							c.rsp.defence_companions, c.rsp.defence_equip_companions, c.rsp.defence_boosters_companions);
				}
				break;
			}
			case RPC_GET_PVP_SEASON_EXPIRE_TIME c:
				Me(c.req.ticket);
				c.rsp.expire_stamp = ServerSettings.PVP_SEASON_EPOCH + Season(s.Now()) * ServerSettings.PVP_SEASON_SECONDS;
				break;
			case RPC_GET_PLAYERS_FOR_PVP_ARENA c:
			{
				Player p = Me(c.req.ticket);
				if(p.arena == null)
					break;
				Upkeep(p);
				List<Player> picked = Defenders(p).OrderBy(o => Math.Abs((long)o.arena.rating - p.arena.rating)).ThenBy(o => o.id)
					.Take(ServerSettings.PVP_OPPONENTS).OrderBy(o => o.arena.rating).ToList();
				p.arena.offered = picked.Select(o => o.id).ToList();
				for(int i = 0; i < picked.Count; ++i)
				{
					Player o = picked[i];
					Sides(o, c.rsp.players, c.rsp.equip_players, c.rsp.boosters_players, c.rsp.companions, c.rsp.equip_companions, c.rsp.boosters_companions);
					int win, lose;
					Outcomes(p.arena.rating, o.arena.rating, out win, out lose);
					c.rsp.outcomes.Add(new DataPvpPossibleOutcomes { opponent_id = o.id, win_outcome = win, lose_outcome = lose,
						opponent_order = (uint)(i + 1), opponent_rating = o.arena.rating, opponent_league = o.arena.league });
				}
				break;
			}
			case RPC_PVP_ARENA_FIGHT c:
			{
				Player p = Me(c.req.ticket);
				ArenaRecord a = p.arena;
				Player o = s.ById(c.req.opponent_id);
				if(a == null) { c.rsp.status = NOT_LOGGED_IN; break; }
				Upkeep(p);
				if(a.fight_opponent != 0 && c.req.debug_force == 0) { c.rsp.status = ALREADY_FIGHTING; break; }
				if(o == null || o == p || o.arena == null || !HasCompanion(o)
					|| !(a.offered.Contains(o.id) || a.log.Any(l => l.opponent_id == o.id))) { c.rsp.status = INVALID_OPPONENT; break; }
				if(a.attempts == 0) { c.rsp.status = NO_ATTEMPTS_LEFT; break; }
				if(a.attempts == ServerSettings.PVP_MAX_ATTEMPTS)
					a.attempt_stamp = s.Now() + ServerSettings.PVP_ATTEMPT_SECONDS;
				a.attempts--;
				a.fight_opponent = o.id;
				Outcomes(a.rating, o.arena.rating, out a.fight_win, out a.fight_lose);
				c.rsp.status = OK;
				c.rsp.lose_outcome = a.fight_lose;
				break;
			}
			case RPC_PVP_ARENA_FIGHT_END c:
			{
				Player p = Me(c.req.ticket);
				if(p.arena == null) { c.rsp.status = NOT_LOGGED_IN; break; }
				if(p.arena.fight_opponent == 0 || p.arena.fight_opponent != c.req.opponent_id) { c.rsp.status = NO_ACTIVE_FIGHT; break; }
				c.rsp.outcome.Add(EndFight(p, c.req.won != 0));
				c.rsp.status = OK;
				break;
			}
			case RPC_PVP_ARENA_BUY_ATTEMPT c:
			{
				Player p = Me(c.req.ticket);
				if(p.arena == null)
					break;
				Upkeep(p);
				p.arena.attempts++;
				if(p.arena.attempts >= ServerSettings.PVP_MAX_ATTEMPTS)
					p.arena.attempt_stamp = 0;
				c.rsp.attempts_left = p.arena.attempts;
				break;
			}
			case RPC_PVP_ARENA_MARK_LOG_SEEN c:
			{
				Player p = Me(c.req.ticket);
				int i = p.arena == null ? -1 : p.arena.log.FindIndex(l => l.entry_id == c.req.entry_id);
				if(i >= 0)
				{
					DataPvpOutcome l = p.arena.log[i];
					l.seen = c.req.seen;
					p.arena.log[i] = l;
				}
				break;
			}
			case RPC_PVP_ARENA_GET_STATES_BY_IDS c:
				Me(c.req.ticket);
				foreach(uint id in c.req.ids.Distinct())
				{
					Player o = s.ById(id);
					if(o != null && o.arena != null)
						c.rsp.states.Add(StateOf(o));
				}
				break;
			case RPC_GET_TOP_PLAYERS_FOR_PVP_ARENA c:
			{
				Me(c.req.ticket);
				foreach(Player o in Ranked().Where(o => c.req.locale == 0 || o.arena.locale == c.req.locale).Take((int)c.req.limit))
				{
					c.rsp.players.Add(Snapshot(o, c.rsp.equip, c.rsp.boosters));
					c.rsp.pvp_ratings.Add(o.arena.rating);
				}
				break;
			}
			case RPC_GET_TOP_PLAYERS_FOR_LEAGUE c:
			{
				Player p = Me(c.req.ticket);
				if(p.arena == null)
					break;
				Upkeep(p);
				List<Player> league = Ranked().Where(o => o.arena.league == p.arena.league).ToList();
				int mine = league.IndexOf(p);
				for(int i = 0; i < league.Count; ++i)
				{
					if(i >= c.req.top_limit && (i < mine - (int)c.req.before_limit || i > mine + (int)c.req.after_limit))
						continue;
					c.rsp.players.Add(Snapshot(league[i], c.rsp.equip, c.rsp.boosters));
					c.rsp.pvp_ratings.Add(league[i].arena.rating);
					c.rsp.positions.Add((uint)i + 1);
				}
				break;
			}
			default:
				return false;
			}
			return true;
		}

		// Attempts that came back, and the reward of a season that ended.
		void Upkeep(Player p)
		{
			ArenaRecord a = p.arena;
			uint now = s.Now();
			while(a.attempt_stamp != 0 && now >= a.attempt_stamp)
			{
				a.attempts++;
				a.attempt_stamp = a.attempts < ServerSettings.PVP_MAX_ATTEMPTS ? a.attempt_stamp + ServerSettings.PVP_ATTEMPT_SECONDS : 0;
			}
			uint season = Season(now);
			if(a.season != 0 && a.season != season)
			{
				uint reward = LeagueOf(a.rating)[2];
				if(reward != 0)
					p.pendings.Add(new DataPending { id = s.next_id++, player_id = p.id, proto_id = reward, amount = 1, ctime = now, type = DataPending.TYPE.MESSAGE, extra = "" });
			}
			a.season = season;
			a.league = (int)LeagueOf(a.rating)[0];
			a.best_league = Math.Max(a.best_league, a.league);
		}

		// 1 for the first season after the epoch.
		static uint Season(uint now)
		{
			return (now - Math.Min(now, ServerSettings.PVP_SEASON_EPOCH)) / ServerSettings.PVP_SEASON_SECONDS + 1;
		}

		static uint[] LeagueOf(uint rating)
		{
			foreach(uint[] l in ServerSettings.PVP_LEAGUES)
				if(rating <= l[1])
					return l;
			return ServerSettings.PVP_LEAGUES[ServerSettings.PVP_LEAGUES.Length - 1];
		}

		// Elo: what the attacker wins or loses against the defender.
		static void Outcomes(uint mine, uint theirs, out int win, out int lose)
		{
			double expected = 1 / (1 + Math.Pow(10, ((double)theirs - mine) / 400));
			win = Math.Max(1, (int)Math.Round(ServerSettings.PVP_ELO_K * (1 - expected)));
			lose = -Math.Max(1, (int)Math.Round(ServerSettings.PVP_ELO_K * expected));
		}

		DataPvpOutcome EndFight(Player p, bool won)
		{
			ArenaRecord a = p.arena;
			Player o = s.ById(a.fight_opponent);
			int delta = won ? a.fight_win : a.fight_lose;
			a.fight_opponent = 0;
			DataPvpOutcome mine = Rate(p, o.id, delta, true);
			if(o.arena != null)
				Rate(o, p.id, -delta, false);
			return mine;
		}

		DataPvpOutcome Rate(Player p, uint opponent, int delta, bool attack)
		{
			ArenaRecord a = p.arena;
			int league_old = a.league;
			a.rating = (uint)Math.Max(0, (long)a.rating + delta);
			a.best_rating = Math.Max(a.best_rating, a.rating);
			Upkeep(p);
			DataPvpOutcome l = new DataPvpOutcome { outcome = delta, entry_id = s.next_id++, opponent_id = opponent, league_old = league_old,
				league_new = a.league, seen = (byte)(attack ? LOG_SEEN_WINDOW : LOG_NOT_SEEN), is_attack = (byte)(attack ? 1 : 0), timestamp = s.Now() };
			a.log.Insert(0, l);
			if(a.log.Count > Settings.PVP_LOG_MAX_ENTRIES)
				a.log.RemoveRange(Settings.PVP_LOG_MAX_ENTRIES, a.log.Count - Settings.PVP_LOG_MAX_ENTRIES);
			return l;
		}

		DataPvpArenaState StateOf(Player p)
		{
			ArenaRecord a = p.arena;
			return new DataPvpArenaState { player_id = p.id, pvp_rating = a.rating, attack_attempts_left = a.attempts, position_in_top = PositionInTop(p),
				league = a.league, attack_attempt_stamp = a.attempt_stamp, best_pvp_rating = a.best_rating, best_league = a.best_league };
		}

		IEnumerable<Player> Ranked()
		{
			return s.players.Where(o => o.arena != null && !o.banned).OrderByDescending(o => o.arena.rating).ThenBy(o => o.id);
		}

		uint PositionInTop(Player p)
		{
			return (uint)Ranked().ToList().IndexOf(p) + 1;
		}

		// Players who can be attacked: in the arena with a companion to defend them.
		IEnumerable<Player> Defenders(Player me)
		{
			return Others(me, 0).Where(o => o.arena != null && HasCompanion(o));
		}

		bool HasCompanion(Player p)
		{
			return p.arena != null && p.arena.has_companion && Slot(p, ServerSettings.PVP_COMPANION_SLOT).id != 0;
		}

		DataCompanion Slot(Player p, uint slot)
		{
			return p.World().collections.companions.Find(x => x.id == slot);
		}

		// The player as he defends: his saved snapshot, or else his profile and worn gear.
		DataCompanion Snapshot(Player p, List<DataItem> equip, List<DataBooster> boosters)
		{
			uint slot = ServerSettings.PVP_SNAPSHOT_SLOT;
			DataCompanion d = Slot(p, slot);
			List<DataItem> items = p.World().collections.items;
			if(d.id == 0)
			{
				DataPlayer pr = Profile(p);
				d = new DataCompanion { id = slot, friend_id = p.id, level = pr.level, name = pr.name, rating = pr.rating, fb_id = pr.fb_id, vk_id = pr.vk_id };
				items = items.Where(i => i.companion_slot_id == 0 && IsWorn(i)).Select(i => { i.companion_slot_id = slot; return i; }).ToList();
			}
			d.player_id = p.id;
			d.friend_id = p.id;
			Gear(p, slot, items, equip, boosters);
			return d;
		}

		void Sides(Player o, List<DataCompanion> players, List<DataItem> equip_players, List<DataBooster> boosters_players,
			List<DataCompanion> companions, List<DataItem> equip_companions, List<DataBooster> boosters_companions)
		{
			players.Add(Snapshot(o, equip_players, boosters_players));
			DataCompanion c = Slot(o, ServerSettings.PVP_COMPANION_SLOT);
			c.player_id = o.id;
			companions.Add(c);
			Gear(o, c.id, o.World().collections.items, equip_companions, boosters_companions);
		}

		static void Gear(Player p, uint slot, List<DataItem> items, List<DataItem> equip, List<DataBooster> boosters)
		{
			foreach(DataItem i in items)
				if(i.companion_slot_id == slot)
				{
					DataItem x = i;
					x.player_id = p.id;
					equip.Add(x);
				}
			if(boosters == null)
				return;
			foreach(DataBooster b in p.World().collections.boosters)
				if(b.companion_slot_id == slot)
				{
					DataBooster x = b;
					x.player_id = p.id;
					boosters.Add(x);
				}
		}
	}
}
