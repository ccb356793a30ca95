using System.IO;
using game;
using GameServer;
using UnityEngine;
using Xunit;

// One booted game for the tests that play it: the server stand-in and G started once, in the town.
static class GameWorld
{
	public static Host host;

	public static bool InTown()
	{
		return G.self != null && G.self.IsInTown() && G.self.units.Contains(G.self.player);
	}

	public static void Frames(int max, System.Func<bool> until)
	{
		for(int i = 0; i < max && !until(); i++)
			EngineLoop.Frame();
	}

	public static void Ensure()
	{
		if(host == null)
		{
			// GAME_TEST_LOG=<file> sends the game's log there (the test runner keeps none).
			string log = System.Environment.GetEnvironmentVariable("GAME_TEST_LOG");
			if(!string.IsNullOrEmpty(log))
			{
				var w = new StreamWriter(log) { AutoFlush = true };
				System.Console.SetOut(w);
				System.Console.SetError(w);
			}
			string dir = Path.Combine(Path.GetTempPath(), "units_" + System.Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			// The port may still be held for a moment by another test run on this machine.
			for(int attempt = 0; host == null; attempt++)
			{
				try
				{
					host = new Host(Settings.SERVER_PORT, Path.Combine(dir, "server.json"));
				}
				catch(System.Net.HttpListenerException) when(attempt < 60)
				{
					System.Threading.Thread.Sleep(500);
				}
			}
		}
		if(G.self == null)
		{
			FS.DeleteFile(Settings.DATA_FILE);
			new GameObject("G").AddComponent<G>();
			// A new player starts in the tutorial (TutorialTests plays it).
			Frames(900, () => InTown() || G.self.in_tutorial && G.self.units.Contains(G.self.player));
		}
		if(!InTown() && G.self.curr_loc_id != G.TOWN_ID)
		{
			// Left for the town, the new player committed as the tutorial's script does.
			if(G.self.in_tutorial)
				G.CommitNewPlayer();
			G.self.TryGoToLocation(G.TOWN_ID);
		}
		Frames(900, InTown);
		ClearLoot();
	}

	// What a test left lying is gone (the hero would pick it up in the next). Loot on its way to the
	// bag lands first: its tween would mark the pooled loot that the next drop reuses as collected.
	public static void ClearLoot()
	{
		Frames(600, () => !G.self.loots.Exists(l => l.is_flying && !l.is_dead));
		if(G.self.loots.Count > 0)
			Loot.DestroyAll();
	}

	// Frames until done, which must come within max.
	public static void FramesUntil(int max, System.Func<bool> done)
	{
		Frames(max, done);
		Assert.True(done(), "not reached in " + max + " frames");
	}

	// A tap on the screen where the camera shows this point of the world.
	public static void TapAt(Vector3 world)
	{
		Vector3 s = G.self.wcamera.camera.WorldToScreenPoint(world);
		EngineLoop.QueueTap(s.x, s.y);
	}

	// A tap on a button the player sees.
	public static void Press(GameObject button)
	{
		Assert.True(button.activeInHierarchy, button.name + " is hidden");
		button.SendMessage("OnClick");
	}

	// The HUD opened anew under the player setting of a development build (Debug.isDebugBuild),
	// which shows its Debug button.
	public static MainUI Hud(bool development_build)
	{
		System.Environment.SetEnvironmentVariable("UNITY_DEVELOPMENT_BUILD", development_build ? "1" : null);
		UI.Close<MainUI>();
		UI.Open<MainUI>();
		return Wait<MainUI>();
	}

	// The keys typed, one a frame.
	public static void Type(params KeyCode[] keys)
	{
		foreach(KeyCode k in keys)
			EngineLoop.QueueKey(k);
		Frames(keys.Length + 1, () => false);
	}

	// The window, once open and started.
	public static T Wait<T>(int frames = 600) where T : UIWindowBase
	{
		Frames(frames, () => UI.Find<T>() != null);
		T w = UI.Find<T>();
		Assert.True(w != null, typeof(T).Name + " did not open");
		Frames(3, () => false);
		return w;
	}
}
