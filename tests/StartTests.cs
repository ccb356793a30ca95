using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using game;
using UnityEngine;
using Xunit;

// The engine stand-in is one static world: tests that run frames must not run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The start: G boots into the town with the shipped configs (GameWorld), and the player's save
// survives a restart of the program (the README's start command, in a process of its own, on the
// same device and the same game server).
public class StartTests
{
	// The gold in the hero's inventory (the month's daily rewards are saved as items too).
	static uint GoldOf(DataWorld w)
	{
		uint gold = 0;
		foreach(DataItem it in w.collections.items)
			if(it.proto_id == (uint)EnumStock.GOLD && it.list == (uint)EnumItemList.INVENTORY)
				gold += it.amount;
		return gold;
	}

	internal static T Call<T>(T p) where T : IRpc
	{
		G.self.StartCoroutine(G.self.rpc.Call(p));
		GameWorld.Frames(300, () => p.isDone());
		Assert.True(p.isSuccess(), p.CLASS_NAME() + " failed");
		return p;
	}

	// The start command (stubs/UnityPlayer) with these commands, on this device or another one
	// (its own files, its system's language).
	static string RunPlayer(string commands, string device = null, string language = "English", int port = 0, string server_state = null)
	{
		string dir = Path.Combine(Path.GetTempPath(), "start_" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		string cmd_file = Path.Combine(dir, "commands.txt");
		File.WriteAllText(cmd_file, commands);
		string bin = AppContext.BaseDirectory;
		var psi = new ProcessStartInfo("dotnet")
		{
			RedirectStandardOutput = true,
			RedirectStandardError = true,
			UseShellExecute = false,
		};
		psi.ArgumentList.Add("exec");
		psi.ArgumentList.Add("--runtimeconfig");
		psi.ArgumentList.Add(Path.Combine(bin, "tests.runtimeconfig.json"));
		psi.ArgumentList.Add(Path.Combine(bin, "UnityPlayer.dll"));
		psi.ArgumentList.Add(cmd_file);
		psi.Environment["UNITY_PERSISTENT_PATH"] = device ?? Application.persistentDataPath;
		psi.Environment["UNITY_SYSTEM_LANGUAGE"] = language;
		// The game server on another port: its own, with this state (or what listens there).
		if(port != 0)
			psi.Environment["GAME_SERVER_PORT"] = port.ToString();
		if(server_state != null)
			psi.Environment["GAME_SERVER_STATE"] = server_state;
		psi.Environment["UNITY_CACHE_PATH"] = Path.Combine(dir, "cache");
		using(Process p = Process.Start(psi))
		{
			var err = p.StandardError.ReadToEndAsync();
			string output = p.StandardOutput.ReadToEnd();
			Assert.True(p.WaitForExit(180000), "the start command did not end");
			Assert.True(p.ExitCode == 0, "the start command failed: " + err.Result);
			return output;
		}
	}

	[Fact]
	public void StartReachesTheTownAndARestartBringsThePlayerBack()
	{
		// The hero is spawned in the town by its script, with the HUD open, and the player has an
		// id and a ticket from the game server.
		GameWorld.Ensure();
		Assert.True(GameWorld.InTown(), "the start did not reach the town");
		Assert.NotNull(UI.Find<MainUI>());
		Assert.NotEqual(0u, G.PLAYER_ID);
		Assert.False(string.IsNullOrEmpty(G.RPC_TICKET));
		GameWorld.Frames(300, () => G.REMOTE_STATE_VERSION != 0);
		Assert.NotEqual(0u, G.REMOTE_STATE_VERSION);

		// He takes a name and earns gold; in the options (the pause window's button) he turns the
		// sounds off and picks French, and the HUD follows. All is saved, here and on the server,
		// where a save after the first sends only what changed.
		uint id = G.PLAYER_ID;
		uint gold = G.self.player.inventory.GetTotalAmount((uint)EnumStock.GOLD) + 321;
		G.self.player.name = "Tester";
		Economics.Reward(EnumEventContext.DEBUG_ADD, EnumStock.GOLD, 321);
		UI.ShowOptions();
		GameWorld.Frames(60, () => UI.Find<OptionsUI>() != null);
		GameObject options = UI.Find<OptionsUI>().gameObject;
		GameWorld.Frames(3, () => false);
		Assert.Equal("Your ID: " + id, options.GetChild("options/txt_id").GetComponent<UILabel>().text);
		ScreenTests.Click(options.GetChild("options/sounds_switch/pin"));
		GameWorld.Frames(30, () => !Sound.sounds_enabled);
		Assert.False(Sound.sounds_enabled);
		ScreenTests.Click(options.GetChild("options/lang_left_btn"));
		Assert.Equal(EnumLanguage.fr, L.language);
		Assert.Equal("Langue", options.GetChild("options/txt_language").GetComponent<UILabel>().text);
		Assert.Equal("Carte", UI.Find<MainUI>().gameObject.GetChild("btn_map/txt_map").GetComponent<UILabel>().text);
		ScreenTests.Click(options.GetChild("close_btn"));
		G.CommitOwnedItems();
		G.self.SaveLocal();
		uint version = G.REMOTE_STATE_VERSION;
		int items = G.self.SaveWorld().collections.items.Count;
		G.self.TrySave(false);
		GameWorld.Frames(300, () => G.REMOTE_STATE_VERSION != version);
		Assert.NotEqual(version, G.REMOTE_STATE_VERSION);
		// (A save already on its way when this one was asked for is followed by it.)
		RPC_GET_WORLD remote = null;
		for(int i = 0; i < 10 && (remote == null || remote.rsp.data.player.lang != (uint)EnumLanguage.fr); i++)
		{
			GameWorld.Frames(30, () => false);
			remote = new RPC_GET_WORLD();
			remote.req.ticket = G.RPC_TICKET;
			remote.req.player_id = id;
			Call(remote);
		}
		Assert.Equal((uint)EnumLanguage.fr, remote.rsp.data.player.lang);
		Assert.Equal(gold, GoldOf(remote.rsp.data));
		Assert.Equal("Tester", remote.rsp.data.player.name);
		Assert.Equal(items, remote.rsp.data.collections.items.Count);

		// The program starts again: the same player is back in the town, as he was saved, in
		// French, and the HUD's offers still list the starter pack; Escape asks before he quits, and the
		// quit's save reaches the server.
		string output;
		uint saved = GameWorld.host.state.ById(id).version;
		try
		{
			output = RunPlayer("frames 600\nclick ui_root(Clone)/top_panel/main_ui(Clone)/btn_offers\nframes 10\nscreen\n" +
				"click ui_root(Clone)/top_panel/events_window(Clone)/btn_close\nframes 3\n" +
				"key Escape\nframes 3\nscreen\nclick ui_root(Clone)/top_panel/exit_screen(Clone)/exit_btn\nframes 30\nscreen\n");
		}
		finally
		{
			L.SwitchLanguage(EnumLanguage.en);
			UI.HandleLanguageChange();
			G.self.user_settings.SetBool((uint)EnumUserSetting.ENABLE_SOUNDS, true);
			G.self.ApplySoundSettings();
		}
		Assert.Contains("@location/town", output);
		Assert.Contains("\"Carte\"", output);
		Assert.Contains("grid/item(Clone)/txt_name \"Starter pack\"", output);
		Assert.Contains("Do you really want to quit the game?", output);
		Assert.Equal(3, output.Split("> screen").Length);
		DataGame game = new DataGame();
		Assert.Equal(StateError.OK, StateHelper.LoadFromFile(ref game, Settings.DATA_FILE, SystemInfo.deviceUniqueIdentifier));
		Assert.Equal(id, game.world.player.id);
		Assert.Equal("Tester", game.world.player.name);
		Assert.Equal(gold, GoldOf(game.world));
		var sounds = new UserSettings();
		sounds.Load(game.world.settings);
		Assert.False(sounds.GetBool((uint)EnumUserSetting.ENABLE_SOUNDS, 1));
		Assert.Equal(saved + 1, GameWorld.host.state.ById(id).version);
		// This game's copy goes to the server over the other one's.
		G.self.TrySave(true);
		GameWorld.FramesUntil(300, () => G.REMOTE_STATE_VERSION == saved + 2);
	}

	static int FreePort()
	{
		var l = new TcpListener(IPAddress.Loopback, 0);
		l.Start();
		int port = ((IPEndPoint)l.LocalEndpoint).Port;
		l.Stop();
		return port;
	}

	// The save file of another device, as the game's files name it (from this device's folder,
	// which must be there for the way up from it).
	static string SaveFileOn(string device)
	{
		// The game names its save file relative to this device's folder (and its own folder
		// again when it moves the file in place): enough "../" reach the root from either.
		string up = string.Concat(System.Linq.Enumerable.Repeat("../", 64));
		return up + Path.Combine(device, Settings.DATA_FILE).TrimStart('/');
	}

	static DataGame SavedOn(string device)
	{
		DataGame game = new DataGame();
		string file = SaveFileOn(device);
		string secret = File.ReadAllText(Path.Combine(device, "device_id")).Trim();
		Assert.Equal(StateError.OK, StateHelper.LoadFromFile(ref game, file, secret));
		return game;
	}

	[Fact]
	public void TheServersNewerCopyWinsAtTheStartAndABannedPlayerIsStopped()
	{
		// A new player on a French device of his own: the game speaks his system's language and
		// keeps the server's time (a day ahead of the device's here); his tutorial's fight and
		// name commit him.
		GameWorld.Ensure();
		string device = Path.Combine(Path.GetTempPath(), "device_" + Guid.NewGuid().ToString("N"));
		uint server_now = (uint)DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 86400;
		Func<uint> clock = GameWorld.host.state.clock;
		GameWorld.host.state.clock = () => server_now;
		try
		{
			Assert.Contains("\"Sac\"", RunPlayer("frames 200\ntap 640 360\nframes 800\nclick ui_root(Clone)/top_panel/name_window(Clone)/ok_btn\nframes 100\nscreen\n", device, "French"));
		}
		finally
		{
			GameWorld.host.state.clock = clock;
		}
		DataGame game = SavedOn(device);
		Assert.InRange(game.world.player.reg_time, server_now, server_now + 60);

		// He plays on another device, which saves a newer copy; a save from the first device's
		// version is refused now, and its next start takes the newer copy.
		RPC_SAVE_WORLD Save(string name)
		{
			var save = new RPC_SAVE_WORLD();
			save.req.ticket = game.login.ext_id;
			save.req.data = game.world;
			save.req.data.player.name = name;
			save.req.prev_version = game.version;
			return Call(save);
		}
		RPC_SAVE_WORLD newer = Save("Elsewhere");
		Assert.Equal(EnumRpcError.SUCCESS, newer.rsp.error);
		Assert.Equal(EnumRpcError.VERSION_MISMATCH, Save("Stale").rsp.error);
		Assert.Contains("@location/town", RunPlayer("frames 600\nscreen\n", device));
		Assert.Equal("Elsewhere", SavedOn(device).world.player.name);
		Assert.Equal(newer.rsp.version, SavedOn(device).version);

		// Banned on the server, he gets no further than the ban window.
		lock (GameWorld.host.state)
			GameWorld.host.state.ById(game.world.player.id).abuse_reporters.AddRange(new uint[] { 1, 2, 3 });
		string banned = RunPlayer("frames 600\nscreen\n", device);
		Assert.Contains("You are banned", banned);
		Assert.DoesNotContain("@location/town", banned);
	}

	[Fact]
	public void ASaveOfAnEarlierVersionIsMigratedAtTheStart()
	{
		// A device keeps a level 12 hero's save from before the mana levels and the quivers'
		// bonus: no mana level, a quiver without its bonus, none of the migrations' marks.
		GameWorld.Ensure();
		var create = new RPC_CREATE_PLAYER();
		create.req.client_version = "1.20.0";
		Call(create);
		string device = Path.Combine(Path.GetTempPath(), "device_" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(device);
		File.WriteAllText(Path.Combine(device, "device_id"), "old-device");
		DataGame old = new DataGame();
		old.client_version = "1.20.0";
		old.login.ext_id = create.rsp.ext_id;
		old.world.player.id = create.rsp.player_id;
		old.world.player.level = 12;
		old.world.player.name = "Veteran";
		uint quiver = Configs.ID("@item/offhand/quiver_1");
		old.world.collections.items.Add(new DataItem { player_id = create.rsp.player_id, id = InventoryItem.Uid(EnumItemList.INVENTORY, 1), proto_id = quiver, list = (uint)EnumItemList.INVENTORY, amount = 1 });
		Assert.Equal(StateError.OK, StateHelper.SaveToFile(old, SaveFileOn(device), "old-device"));

		// It starts in the town with the mana level of his level and the quiver's bonus rolled.
		Assert.Contains("@location/town", RunPlayer("frames 600\nscreen\n", device));
		DataWorld now = SavedOn(device).world;
		Assert.Equal("Veteran", now.player.name);
		Assert.Equal(2u, now.mana_limit_level.level);
		DataItem q = Assert.Single(now.collections.items, it => it.proto_id == quiver);
		Assert.InRange(q.extra_1, 2, 3);
	}

	[Fact]
	public void TheStartConnectsBehindASpinnerAndOffersANewerVersionOfTheGame()
	{
		// Someone already plays a newer version on this game server.
		string dir = Path.Combine(Path.GetTempPath(), "server_" + Guid.NewGuid().ToString("N"));
		var state = GameServer.State.Load(Path.Combine(dir, "state.json"));
		state.players.Add(new GameServer.Player { id = 1, ticket = "t", client_version = "1.38.2" });
		state.Save();
		string[] screens = RunPlayer("frames 4\nscreen\nframes 600\nscreen\n", Path.Combine(dir, "device"), "English", FreePort(), state.file).Split("> screen");
		Assert.Equal(3, screens.Length);
		Assert.Contains("connecting_screen(Clone)/txt_loading \"Connecting...\"", screens[1]);
		Assert.DoesNotContain("connecting_screen", screens[2]);
		// A new player starts in the tutorial.
		Assert.Contains(Settings.TUTORIAL_LOCATION, screens[2]);
		Assert.Contains("A new version of the game is available.", screens[2]);
	}

	[Fact]
	public void WithoutTheGameServerTheStartAsksToRetry()
	{
		// What answers at the game server's address drops every connection.
		var broken = new TcpListener(IPAddress.Loopback, 0);
		broken.Start();
		System.Threading.Tasks.Task.Run(() =>
		{
			try
			{
				while(true)
					broken.AcceptSocket().Close();
			}
			catch(SocketException)
			{
			}
		});
		try
		{
			string device = Path.Combine(Path.GetTempPath(), "device_" + Guid.NewGuid().ToString("N"));
			string output = RunPlayer("frames 300\nscreen\n", device, "English", ((IPEndPoint)broken.LocalEndpoint).Port);
			Assert.Contains("Couldn't connect to server. Check network connection and try again.", output);
			Assert.Contains("\"Retry\"", output);
			Assert.DoesNotContain("@location/town", output);
		}
		finally
		{
			broken.Stop();
		}
	}
}
