using System.Net;
using System.Net.Sockets;
using game;
using GameServer;
using UnityEngine;
using Xunit;

// The game's jobs that need its servers, through the game's own HttpRPC and RPC classes against
// the stand-ins in stubs/GameServer.
public class GameServerJobsTests : System.IDisposable
{
	class Runner : MonoBehaviour {}

	readonly Host host;
	readonly HttpRPC rpc = new HttpRPC();
	readonly Runner runner;

	public GameServerJobsTests()
	{
		TcpListener l = new TcpListener(IPAddress.Loopback, 0);
		l.Start();
		int port = ((IPEndPoint)l.LocalEndpoint).Port;
		l.Stop();
		host = new Host(port, null);
		rpc.Init(host.Gateway);
		runner = new GameObject("rpc").AddComponent<Runner>();
		runner.StartCoroutine(rpc.Thread());
	}

	public void Dispose()
	{
		Object.Destroy(runner.gameObject);
		EngineLoop.Frame();
		host.Dispose();
	}

	T Call<T>(T p) where T : IRpc
	{
		runner.StartCoroutine(rpc.Call(p));
		for(int i = 0; i < 200 && !p.isDone(); i++)
			EngineLoop.Frame();
		Assert.True(p.isDone() && p.isSuccess(), p.CLASS_NAME() + " failed");
		return p;
	}

	string NewPlayer(out uint id)
	{
		var c = new RPC_CREATE_PLAYER();
		c.req.client_version = Settings.VERSION;
		Call(c);
		id = c.rsp.player_id;
		return c.rsp.ext_id;
	}

	// A world whose hero wears one item and has hired an arena companion wearing another.
	static DataWorld World(uint id, string name, uint item_proto)
	{
		var w = new DataWorld();
		w.player.id = id;
		w.player.name = name;
		w.player.level = 5;
		w.collections.items.Add(new DataItem { player_id = id, id = 10000001, proto_id = item_proto, list = (uint)EnumItemList.EQUIP, amount = 1 });
		uint slot = (uint)EnumCompanionKind.PVP_FRIEND;
		w.collections.companions.Add(new DataCompanion { player_id = id, id = slot, friend_id = 77, level = 4, name = "Ally", fb_id = "", vk_id = "" });
		w.collections.items.Add(new DataItem { player_id = id, id = 10000002, proto_id = item_proto + 1, list = (uint)EnumItemList.EQUIP, companion_slot_id = slot, amount = 1 });
		return w;
	}

	RPC_SAVE_WORLD Save(string ticket, DataWorld w, uint prev_version)
	{
		var s = new RPC_SAVE_WORLD();
		s.req.ticket = ticket;
		s.req.data = w;
		s.req.prev_version = prev_version;
		return Call(s);
	}

	RPC_PVP_ARENA_LOGIN ArenaLogin(string ticket)
	{
		var p = new RPC_PVP_ARENA_LOGIN();
		p.req.ticket = ticket;
		p.req.companion_exists = 1;
		p.req.companion_is_fresh = 1;
		return Call(p);
	}

	[Fact]
	public void WorldIsSavedToAndRestoredFromTheServer()
	{
		uint id;
		string ticket = NewPlayer(out id);
		Assert.Equal(EnumRpcError.SUCCESS, Save(ticket, World(id, "Hero", 500), 0).rsp.error);

		var r = new RPC_RESTORE_WORLD();
		r.req.ticket = ticket;
		Call(r);
		Assert.Equal(EnumRpcError.SUCCESS, r.rsp.error);
		Assert.Equal("Hero", r.rsp.data.player.name);
		Assert.Equal(id, r.rsp.data.player.id);
		Assert.Equal(2, r.rsp.data.collections.items.Count);

		// A save made from an older version than the server's is refused.
		Assert.Equal(EnumRpcError.VERSION_MISMATCH, Save(ticket, World(id, "Stale", 500), r.rsp.version - 1).rsp.error);
	}

	[Fact]
	public void ArenaFindsAnOpponentRunsTheFightAndReportsTheOutcome()
	{
		uint a_id, b_id;
		string a = NewPlayer(out a_id), b = NewPlayer(out b_id);
		Save(a, World(a_id, "Attacker", 500), 0);
		Save(b, World(b_id, "Defender", 600), 0);
		ArenaLogin(a);
		ArenaLogin(b);

		var found = new RPC_GET_PLAYERS_FOR_PVP_ARENA();
		found.req.ticket = a;
		Call(found);
		Assert.Equal(b_id, Assert.Single(found.rsp.players).player_id);
		Assert.Equal(77u, Assert.Single(found.rsp.companions).friend_id);
		Assert.Equal(601u, Assert.Single(found.rsp.equip_companions).proto_id);
		DataPvpPossibleOutcomes o = Assert.Single(found.rsp.outcomes);
		Assert.True(o.win_outcome > 0 && o.lose_outcome < 0);

		var fight = new RPC_PVP_ARENA_FIGHT();
		fight.req.ticket = a;
		fight.req.opponent_id = b_id;
		fight.req.opponent_order = o.opponent_order;
		Call(fight);
		Assert.Equal(0u, fight.rsp.status);
		Assert.Equal(o.lose_outcome, fight.rsp.lose_outcome);

		var end = new RPC_PVP_ARENA_FIGHT_END();
		end.req.ticket = a;
		end.req.opponent_id = b_id;
		end.req.won = 1;
		Call(end);
		Assert.Equal(0u, end.rsp.status);
		Assert.Equal(o.win_outcome, Assert.Single(end.rsp.outcome).outcome);

		Assert.Equal(ServerSettings.PVP_INITIAL_RATING + (uint)o.win_outcome, ArenaLogin(a).rsp.state[0].pvp_rating);
		var defender = ArenaLogin(b);
		DataPvpOutcome defence = Assert.Single(defender.rsp.defences);
		Assert.Equal(-o.win_outcome, defence.outcome);
		Assert.Equal(a_id, defence.opponent_id);
		Assert.Equal(a_id, Assert.Single(defender.rsp.defence_players).player_id);
	}

	[Fact]
	public void FriendsAreListedWithTheirGear()
	{
		uint a_id, b_id;
		string a = NewPlayer(out a_id), b = NewPlayer(out b_id);
		Save(b, World(b_id, "Friend", 700), 0);
		var soc = new RPC_SAVE_SOC_ID();
		soc.req.ticket = b;
		soc.req.soc_id = "fb-friend";
		soc.req.id_kind = (uint)EnumSocialNetwork.FB;
		Call(soc);

		var by_ids = new RPC_GET_PLAYERS_INFO_BY_IDS();
		by_ids.req.ticket = a;
		by_ids.req.player_ids.Add(b_id);
		Call(by_ids);
		Assert.Equal("Friend", Assert.Single(by_ids.rsp.players).name);
		// Only the friend's own worn gear, not his companion's.
		DataItem worn = Assert.Single(by_ids.rsp.equip_players);
		Assert.Equal(700u, worn.proto_id);
		Assert.Equal(b_id, worn.player_id);

		var by_soc = new RPC_GET_PLAYERS_INFO();
		by_soc.req.ticket = a;
		by_soc.req.soc_nets = 3;
		by_soc.req.soc_ids.Add("fb-friend");
		Call(by_soc);
		Assert.Equal(b_id, Assert.Single(by_soc.rsp.players).id);
	}
}
