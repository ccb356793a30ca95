using System.IO;
using System.Text;
using game;
using UnityEngine;
using Xunit;

public class LocalSaveTests
{
	[Fact]
	public void WorldSavedEncryptedLoadsBackOnlyWithItsSecret()
	{
		string file = "test_save_" + System.Guid.NewGuid().ToString("N") + ".dat";
		var world = new DataWorld();
		world.player.id = 42;
		world.player.level = 7;
		world.player.name = "hero_name";
		try
		{
			Assert.Equal(StateError.OK, StateHelper.SaveToFile(world, file, "sekret"));
			// Reads the raw file from persistentDataPath so the name can be checked against what
			// is actually stored.
			byte[] stored = File.ReadAllBytes(Path.Combine(Application.persistentDataPath, file));
			Assert.DoesNotContain("hero_name", Encoding.UTF8.GetString(stored));

			var back = new DataWorld();
			Assert.Equal(StateError.OK, StateHelper.LoadFromFile(ref back, file, "sekret"));
			Assert.Equal(42u, back.player.id);
			Assert.Equal(7u, back.player.level);
			Assert.Equal("hero_name", back.player.name);

			var other = new DataWorld();
			// A wrong secret must make the load fail, not give back a different world.
			Assert.NotEqual(StateError.OK, StateHelper.LoadFromFile(ref other, file, "another"));
			Assert.Equal(StateError.NO_FILE, StateHelper.LoadFromFile(ref other, file + ".none", "sekret"));
		}
		finally
		{
			FS.DeleteFile(file);
		}
	}
}
