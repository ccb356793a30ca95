using System;
using System.Diagnostics;
using System.IO;
using game;
using GameServer;
using UnityEngine;
using Xunit;

// The engine stand-in is one static world: tests that run frames must not run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The start: G boots into the town with the shipped configs, and the player's save survives a
// restart of the program (the README's start command, in a process of its own).
public class StartTests
{
	static bool InTown()
	{
		return G.self != null && G.self.IsInTown() && UI.Find<MainUI>() != null && G.self.units.Contains(G.self.player);
	}

	// The gold in the hero's inventory (the month's daily rewards are saved as items too).
	static uint GoldOf(DataWorld w)
	{
		uint gold = 0;
		foreach(DataItem it in w.collections.items)
			if(it.proto_id == (uint)EnumStock.GOLD && it.list == (uint)EnumItemList.INVENTORY)
				gold += it.amount;
		return gold;
	}

	// The start command (stubs/UnityPlayer) with these commands, on this device and server state.
	static string RunPlayer(string dir, string server_state, string commands)
	{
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
		psi.Environment["UNITY_PERSISTENT_PATH"] = Application.persistentDataPath;
		psi.Environment["UNITY_CACHE_PATH"] = Path.Combine(dir, "cache");
		psi.Environment["GAME_SERVER_STATE"] = server_state;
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
		string dir = Path.Combine(Path.GetTempPath(), "start_" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		string server_state = Path.Combine(dir, "server.json");
		FS.DeleteFile(Settings.DATA_FILE);
		uint id;

		using(Host host = new Host(Settings.SERVER_PORT, server_state))
		{
			// A new player: the server gives him an id, and the town's script spawns his hero
			// with the HUD open.
			new GameObject("G").AddComponent<G>();
			for(int i = 0; i < 900 && !InTown(); i++)
				EngineLoop.Frame();
			Assert.True(InTown(), "the start did not reach the town");
			// The new player's world reaches the server.
			for(int i = 0; i < 300 && G.REMOTE_STATE_VERSION == 0; i++)
				EngineLoop.Frame();
			Assert.NotEqual(0u, G.REMOTE_STATE_VERSION);
			Assert.Single(host.state.players);
			id = G.PLAYER_ID;
			Assert.Equal(host.state.players[0].id, id);

			// He takes a name and earns gold; both are saved, here and on the server.
			G.self.player.name = "Tester";
			Economics.Reward(EnumEventContext.DEBUG_ADD, EnumStock.GOLD, 321);
			G.CommitOwnedItems();
			G.self.SaveLocal();
			uint version = G.REMOTE_STATE_VERSION;
			G.self.TrySave(false);
			for(int i = 0; i < 300 && G.REMOTE_STATE_VERSION == version; i++)
				EngineLoop.Frame();
			Assert.NotEqual(version, G.REMOTE_STATE_VERSION);
			Assert.Equal(321u, GoldOf(host.state.players[0].World()));
		}

		// The program starts again: the same player is back in the town, as he was saved.
		string output = RunPlayer(dir, server_state, "frames 600\nscreen\n");
		Assert.Contains("@location/town", output);
		DataGame game = new DataGame();
		Assert.Equal(StateError.OK, StateHelper.LoadFromFile(ref game, Settings.DATA_FILE, SystemInfo.deviceUniqueIdentifier));
		Assert.Equal(id, game.world.player.id);
		Assert.Equal("Tester", game.world.player.name);
		Assert.Equal(321u, GoldOf(game.world));
		Assert.Single(State.Load(server_state).players);
	}
}
