using System.IO;
using game;
using GameServer;
using UnityEngine;

// One booted game for the tests that play it: the server stand-in and G started once, in the town.
static class GameWorld
{
	static Host host;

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
			string dir = Path.Combine(Path.GetTempPath(), "units_" + System.Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			host = new Host(Settings.SERVER_PORT, Path.Combine(dir, "server.json"));
		}
		if(G.self == null)
		{
			FS.DeleteFile(Settings.DATA_FILE);
			new GameObject("G").AddComponent<G>();
		}
		if(!InTown() && G.self.curr_loc_id != G.TOWN_ID)
			G.self.TryGoToLocation(G.TOWN_ID);
		Frames(900, InTown);
	}
}
