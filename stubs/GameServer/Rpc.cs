// Stands in for the game server's RPC gateway: decodes each request [code, RPC_REQ_*] with the
// game's own RPC classes and answers [code, RPC_RSP_*] computed from the State, or [-1, reason].
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using game;

namespace GameServer
{
	public partial class Rpc
	{
		readonly State s;
		readonly Dictionary<int, Type> kinds = new Dictionary<int, Type>();

		public Rpc(State state)
		{
			s = state;
			foreach(Type t in typeof(IRpc).Assembly.GetTypes())
				if(typeof(IRpc).IsAssignableFrom(t) && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null)
					kinds[((IRpc)Activator.CreateInstance(t)).getCode()] = t;
		}

		public byte[] Handle(byte[] body)
		{
			int code = 0;
			try
			{
				MsgPackDataReader r = new MsgPackDataReader(new MemoryStream(body));
				if(r.BeginArray() != MetaIoError.NO_ERROR || r.ReadI32(ref code) != MetaIoError.NO_ERROR)
					throw new Fault("not an RPC frame");
				Type t;
				if(!kinds.TryGetValue(code, out t))
					throw new Fault("unknown RPC code " + code);
				IRpc p = (IRpc)Activator.CreateInstance(t);
				Wire.Check(p.getRequest().read(r), p.getRequest());
				lock(s)
				{
					Answer(p);
					s.Save();
				}
				return Wire.Frame(code, false, p.getResponse());
			}
			catch(Fault f)
			{
				MemoryStream ms = new MemoryStream();
				MsgPackDataWriter w = new MsgPackDataWriter(ms);
				w.BeginArray(2);
				w.WriteI32(-1);
				w.WriteString(f.Message);
				w.EndArray();
				return ms.ToArray();
			}
		}

		Player Me(string ticket)
		{
			Player p = s.ByTicket(ticket);
			if(p == null)
				throw new Fault("unknown ticket");
			p.last_seen = s.Now();
			return p;
		}

		static string NewSecret()
		{
			return Convert.ToHexString(RandomNumberGenerator.GetBytes(16)).ToLowerInvariant();
		}

		void Answer(IRpc rpc)
		{
			switch(rpc)
			{
			case RPC_PING c:
				c.rsp.test_value = c.req.test_value;
				break;
			case RPC_CREATE_PLAYER c:
			{
				Player p = new Player();
				p.id = s.next_player_id++;
				p.ticket = NewSecret();
				p.client_version = c.req.client_version ?? "";
				p.platform = c.req.platform;
				p.lang = c.req.lang;
				p.reg_time = p.last_seen = s.Now();
				s.players.Add(p);
				c.rsp.stamp = p.reg_time;
				c.rsp.player_id = p.id;
				c.rsp.ext_id = p.ticket;
				break;
			}
			case RPC_GET_GAME_VERSION c:
				Me(c.req.ticket);
				c.rsp.version = LatestVersion();
				break;
			case RPC_GET_DATA_VERSION c:
				c.rsp.version = Me(c.req.ticket).version;
				c.rsp.error = EnumRpcError.SUCCESS;
				break;
			case RPC_IS_MY_WORLD_BANNED c:
				c.rsp.banned = Me(c.req.ticket).banned ? 1u : 0u;
				break;
			case RPC_GET_WORLD c:
			{
				Me(c.req.ticket);
				Player p = s.ById(c.req.player_id);
				if(p != null)
				{
					c.rsp.data.copy(WorldOf(p));
					c.rsp.version = p.version;
				}
				break;
			}
			case RPC_SAVE_WORLD c:
			{
				Player p = Me(c.req.ticket);
				c.rsp.error = SaveWorld(p, c.req.data, c.req.force != 0 ? (uint?)null : c.req.prev_version);
				c.rsp.version = p.version;
				break;
			}
			case RPC_SAVE_WORLD_DIFF c:
			{
				Player p = Me(c.req.ticket);
				DataWorld w = new DataWorld();
				w.copy(p.World());
				if(p.world == null || c.req.data.prev_version == p.version)
					WorldDiff.Apply(w, c.req.data.world);
				c.rsp.error = SaveWorld(p, w, c.req.data.prev_version);
				c.rsp.version = p.version;
				break;
			}
			case RPC_RESTORE_WORLD c:
			{
				Player p = Me(c.req.ticket);
				c.rsp.error = Restore(p, c.rsp.data);
				c.rsp.version = p.version;
				break;
			}
			case RPC_RESTORE_GAME_BY_PLR_ID c:
			{
				Me(c.req.ticket);
				Player p = s.ById(c.req.restore_plr_id);
				c.rsp.error = p == null ? EnumRpcError.NONE : Restore(p, c.rsp.world);
				if(p != null)
				{
					c.rsp.version = p.version;
					c.rsp.ext_id = p.ticket;
				}
				break;
			}
			case RPC_SAVE_SOC_ID c:
				SetSocId(Me(c.req.ticket), c.req.id_kind, c.req.soc_id);
				break;
			case RPC_SAVE_GPLUS c:
			{
				Player p = Me(c.req.ticket);
				Player owner = string.IsNullOrEmpty(c.req.gplus) ? null : s.players.Find(o => o != p && o.gplus == c.req.gplus);
				if(owner != null && c.req.force == 0)
				{
					c.rsp.error = 1;
					c.rsp.old_player_id = owner.id;
					break;
				}
				if(owner != null)
					owner.gplus = "";
				p.gplus = c.req.gplus ?? "";
				break;
			}
			case RPC_SAVE_PLR_EMAIL c:
				Me(c.req.ticket).email = c.req.email ?? "";
				break;
			case RPC_REGISTER_PUSH_TOKEN c:
				Me(c.req.ticket).push_token = c.req.device_token ?? "";
				break;
			case RPC_VK_NOTIFY_EVENT c:
				Me(c.req.ticket).vk_level = c.req.level;
				break;
			case RPC_GET_PLAYERS_INFO c:
			{
				Me(c.req.ticket);
				foreach(Player p in s.players)
					if(c.req.soc_ids.Any(id => !string.IsNullOrEmpty(id) && SocIds(p, c.req.soc_nets).Contains(id)))
						Show(p, c.rsp.players, c.rsp.equip_players, c.rsp.boosters);
				break;
			}
			case RPC_GET_PLAYERS_INFO_BY_IDS c:
				Me(c.req.ticket);
				foreach(uint id in c.req.player_ids.Distinct())
					if(s.ById(id) != null)
						Show(s.ById(id), c.rsp.players, c.rsp.equip_players, c.rsp.boosters);
				break;
			case RPC_GET_PLAYERS_BY_ID c:
				Me(c.req.ticket);
				foreach(uint id in c.req.player_ids.Distinct())
					if(s.ById(id) != null)
						c.rsp.players.Add(Profile(s.ById(id)));
				break;
			case RPC_GET_PLAYERS_FB_IDS c:
				Me(c.req.ticket);
				foreach(uint id in c.req.player_ids.Distinct())
				{
					Player p = s.ById(id);
					if(p != null && Profile(p).fb_id.Length > 0)
						c.rsp.fb_ids.Add(new DataFbId { id = p.id, fb_id = Profile(p).fb_id });
				}
				break;
			case RPC_GET_RAND_PLAYERS_INFO c:
			{
				Player me = Me(c.req.ticket);
				Random rnd = new Random();
				foreach(Player p in Others(me, c.req.player_id).OrderBy(p => rnd.Next()).Take((int)c.req.limit))
					Show(p, c.rsp.players, c.rsp.equip_players, c.rsp.boosters);
				break;
			}
			case RPC_GET_ONLINE_PLAYERS_INFO c:
			{
				Player me = Me(c.req.ticket);
				foreach(Player p in Others(me, 0).Where(p => p.last_seen + ServerSettings.ONLINE_SECONDS >= s.Now())
						.OrderBy(p => Math.Abs((long)Profile(p).rating - c.req.rating)).Take((int)c.req.limit))
					Show(p, c.rsp.players, c.rsp.equip_players, c.rsp.boosters);
				break;
			}
			case RPC_GET_PENDINGS c:
			{
				Player p = Me(c.req.ticket);
				c.rsp.items.AddRange(p.pendings.Where(x => x.is_received == 0));
				c.rsp.error = Restore(p, c.rsp.world);
				c.rsp.version = p.version;
				break;
			}
			case RPC_GET_PENDINGS_2 c:
			{
				Player p = Me(c.req.ticket);
				c.rsp.items.AddRange(p.pendings.Where(x => x.is_received == 0));
				DataGame g = new DataGame();
				c.rsp.error = Restore(p, g.world);
				g.version = p.version;
				g.client_version = p.client_version;
				c.rsp.state.Add(g);
				c.rsp.ext_id = p.ticket;
				break;
			}
			case RPC_APPLY_PENDING c:
			{
				Player p = Me(c.req.ticket);
				int i = p.pendings.FindIndex(x => x.id == c.req.id && x.is_received == 0);
				c.rsp.error = i < 0 ? 1u : 0u;
				if(i >= 0)
				{
					DataPending d = p.pendings[i];
					d.is_received = 1;
					p.pendings[i] = d;
				}
				break;
			}
			case RPC_SYNC_WALL c:
			{
				Player p = Me(c.req.ticket);
				foreach(DataWall letter in c.req.outgoing)
				{
					Player to = s.ById(letter.recipient_id);
					if(to == null)
						continue;
					DataWall l = letter;
					l.id = s.next_id++;
					l.player_id = p.id;
					l.ctime = s.Now();
					to.inbox.Add(l);
				}
				c.rsp.incoming.AddRange(p.inbox);
				p.inbox.Clear();
				break;
			}
			case RPC_SAVE_GOLD_LOG c:
			{
				Player p = Me(c.req.ticket);
				foreach(DataGoldLog l in c.req.items)
					if(!p.gold_log.Any(x => x.id == l.id))
						p.gold_log.Add(l);
				break;
			}
			case RPC_SAVE_GAME_TRACK c:
			{
				Player p = Me(c.req.ticket);
				foreach(DataGameTrack l in c.req.items)
					if(!p.game_track.Any(x => x.id == l.id))
						p.game_track.Add(l);
				break;
			}
			case RPC_REPORT_ABUSE c:
			{
				Player p = Me(c.req.ticket);
				Player offender = c.req.msg == null ? null : s.ById(c.req.msg.pid);
				if(offender != null && offender != p && !offender.abuse_reporters.Contains(p.id))
					offender.abuse_reporters.Add(p.id);
				break;
			}
			case RPC_REGISTER_IAP c:
			{
				Player p = Me(c.req.ticket);
				c.rsp.payload = NewSecret();
				p.iap_payloads.Add(c.rsp.payload);
				break;
			}
			case RPC_CHECK_IAP_ANDROID c:
			{
				Player p = Me(c.req.ticket);
				bool ok = p.iap_payloads.Contains(c.req.payload ?? "") && !string.IsNullOrEmpty(c.req.signature)
					&& (c.req.signed_data ?? "").Contains(c.req.payload) && (c.req.signed_data ?? "").Contains(c.req.sku ?? "\0")
					&& Receipt("android:" + c.req.order_id);
				if(ok)
					p.iap_payloads.Remove(c.req.payload);
				c.rsp.error = ok ? 0 : 1;
				break;
			}
			case RPC_CHECK_IAP_IOS c:
				Me(c.req.ticket);
				c.rsp.error = !string.IsNullOrEmpty(c.req.receipt) && !string.IsNullOrEmpty(c.req.tx_id) && Receipt("ios:" + c.req.tx_id) ? 0 : 1;
				break;
			case RPC_CHECK_IAP_AMAZON c:
			{
				Me(c.req.ticket);
				bool ok = !string.IsNullOrEmpty(c.req.amzn_receipt) && !string.IsNullOrEmpty(c.req.amzn_user_id) && Receipt("amazon:" + c.req.amzn_receipt);
				c.rsp.error_code = ok ? 0 : 1;
				c.rsp.error_msg = ok ? "" : "receipt unknown or used";
				break;
			}
			default:
				if(!Arena(rpc))
					throw new Fault("no handler for " + rpc.CLASS_NAME());
				break;
			}
		}

		// A purchase's receipt counts once.
		bool Receipt(string key)
		{
			if(key.EndsWith(":") || s.used_receipts.Contains(key))
				return false;
			s.used_receipts.Add(key);
			return true;
		}

		// The newest client version any player created with, as major.minor (e.g. "1.37.13" is 1.37).
		float LatestVersion()
		{
			float best = 0;
			foreach(Player p in s.players)
			{
				string[] v = p.client_version.Split('.');
				float major, minor;
				if(v.Length >= 2 && float.TryParse(v[0], out major) && float.TryParse(v[1], out minor))
					best = Math.Max(best, major + minor / 100f);
			}
			return best;
		}

		EnumRpcError SaveWorld(Player p, DataWorld w, uint? prev_version)
		{
			if(p.banned)
				return EnumRpcError.BANNED;
			if(prev_version.HasValue && p.world != null && prev_version.Value != p.version)
				return EnumRpcError.VERSION_MISMATCH;
			DataWorld copy = new DataWorld();
			copy.copy(w);
			copy.player.id = p.id;
			p.SetWorld(copy);
			return EnumRpcError.SUCCESS;
		}

		// The saved world, with the server's own fields of the player; NONE when nothing was saved.
		EnumRpcError Restore(Player p, DataWorld into)
		{
			if(p.world == null)
				return EnumRpcError.NONE;
			into.copy(WorldOf(p));
			return p.banned ? EnumRpcError.BANNED : EnumRpcError.SUCCESS;
		}

		DataWorld WorldOf(Player p)
		{
			DataWorld w = new DataWorld();
			w.copy(p.World());
			w.player = Profile(p);
			return w;
		}

		IEnumerable<Player> Others(Player me, uint also_not)
		{
			return s.players.Where(p => p != me && p.id != also_not && !p.banned);
		}

		void SetSocId(Player p, uint kind, string id)
		{
			if(kind == (uint)EnumSocialNetwork.FB) p.fb_id = id ?? "";
			else if(kind == (uint)EnumSocialNetwork.VK) p.vk_id = id ?? "";
		}

		// The social ids of the networks in the mask (bit 0: FB, bit 1: VK).
		List<string> SocIds(Player p, uint nets)
		{
			DataPlayer d = Profile(p);
			List<string> ids = new List<string>();
			if((nets & 1) != 0 && d.fb_id.Length > 0) ids.Add(d.fb_id);
			if((nets & 2) != 0 && d.vk_id.Length > 0) ids.Add(d.vk_id);
			return ids;
		}

		// The player as others see him: his saved DataPlayer with what the server keeps itself.
		DataPlayer Profile(Player p)
		{
			DataPlayer d = p.World().player;
			d.id = p.id;
			d.name = d.name ?? "";
			if(d.level == 0) d.level = 1;
			d.version = string.IsNullOrEmpty(d.version) ? p.client_version : d.version;
			d.reg_time = p.reg_time;
			d.login_time = p.last_seen;
			d.platform = p.platform;
			// The language his saves carry, else the one he was created with.
			if(d.lang == 0) d.lang = p.lang;
			d.is_banned = p.banned ? 1u : 0u;
			if(p.fb_id.Length > 0) d.fb_id = p.fb_id;
			if(p.vk_id.Length > 0) d.vk_id = p.vk_id;
			if(p.gplus.Length > 0) d.gplay_id = p.gplus;
			d.fb_id = d.fb_id ?? "";
			d.vk_id = d.vk_id ?? "";
			if(p.arena != null)
			{
				d.pvp_rating = p.arena.rating;
				d.best_pvp_rating = p.arena.best_rating;
				d.league = p.arena.league;
				d.best_league = p.arena.best_league;
				d.position_in_top = PositionInTop(p);
				d.pvp_companion_id = HasCompanion(p) ? Slot(p, ServerSettings.PVP_COMPANION_SLOT).friend_id : 0;
			}
			return d;
		}

		static bool IsWorn(DataItem i)
		{
			EnumItemList l = (EnumItemList)i.list;
			return l == EnumItemList.EQUIP || l == EnumItemList.ABILITIES_MELEE || l == EnumItemList.ABILITIES_RANGED || l == EnumItemList.ABILITIES_MAGIC;
		}

		// The player's profile with his own gear and boosters (not his companions').
		void Show(Player p, List<DataPlayer> players, List<DataItem> equip, List<DataBooster> boosters)
		{
			players.Add(Profile(p));
			DataCollections c = p.World().collections;
			foreach(DataItem i in c.items)
				if(i.companion_slot_id == 0 && IsWorn(i))
				{
					DataItem x = i;
					x.player_id = p.id;
					equip.Add(x);
				}
			foreach(DataBooster b in c.boosters)
				if(b.companion_slot_id == 0)
				{
					DataBooster x = b;
					x.player_id = p.id;
					boosters.Add(x);
				}
		}
	}
}
