using System;
using System.Diagnostics;
using System.IO;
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

	static T Call<T>(T p) where T : IRpc
	{
		G.self.StartCoroutine(G.self.rpc.Call(p));
		GameWorld.Frames(300, () => p.isDone());
		Assert.True(p.isSuccess(), p.CLASS_NAME() + " failed");
		return p;
	}

	// The start command (stubs/UnityPlayer) with these commands, on this device.
	static string RunPlayer(string commands)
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
		psi.Environment["UNITY_PERSISTENT_PATH"] = Application.persistentDataPath;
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

		// He takes a name and earns gold; both are saved, here and on the server.
		uint id = G.PLAYER_ID;
		uint gold = G.self.player.inventory.GetTotalAmount((uint)EnumStock.GOLD) + 321;
		G.self.player.name = "Tester";
		Economics.Reward(EnumEventContext.DEBUG_ADD, EnumStock.GOLD, 321);
		G.CommitOwnedItems();
		G.self.SaveLocal();
		uint version = G.REMOTE_STATE_VERSION;
		G.self.TrySave(false);
		GameWorld.Frames(300, () => G.REMOTE_STATE_VERSION != version);
		Assert.NotEqual(version, G.REMOTE_STATE_VERSION);
		var remote = new RPC_GET_WORLD();
		remote.req.ticket = G.RPC_TICKET;
		remote.req.player_id = id;
		Call(remote);
		Assert.Equal(gold, GoldOf(remote.rsp.data));
		Assert.Equal("Tester", remote.rsp.data.player.name);

		// The program starts again: the same player is back in the town, as he was saved.
		string output = RunPlayer("frames 600\nscreen\n");
		Assert.Contains("@location/town", output);
		DataGame game = new DataGame();
		Assert.Equal(StateError.OK, StateHelper.LoadFromFile(ref game, Settings.DATA_FILE, SystemInfo.deviceUniqueIdentifier));
		Assert.Equal(id, game.world.player.id);
		Assert.Equal("Tester", game.world.player.name);
		Assert.Equal(gold, GoldOf(game.world));
	}
}
