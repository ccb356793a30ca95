using System.IO;
using game;
using Xunit;

public class MetaIoTests
{
	static T RoundTrip<T>(IMetaStruct src) where T : IMetaStruct, new()
	{
		var stream = new MemoryStream();
		Assert.Equal(MetaIoError.OK, src.write(new MsgPackDataWriter(stream)));
		stream.Position = 0;
		var dst = new T();
		Assert.Equal(MetaIoError.OK, dst.read(new MsgPackDataReader(stream)));
		Assert.Equal(stream.Length, stream.Position);
		return dst;
	}

	[Fact]
	public void ConfigReadsBackWhatItWrote()
	{
		var conf = new ProtoKeystone();
		conf.id = 7;
		conf.strid = "@keystone/forest";
		conf.tags.Add(EnumTag.NONE);
		conf.icon.atlas = "inventory_Atlas";
		conf.icon.sprite = "keystone_forest";
		conf.price_in_gems = 2.5f;
		conf.region = 3;

		var back = RoundTrip<ProtoKeystone>(conf);
		Assert.Equal(7u, back.id);
		Assert.Equal("@keystone/forest", back.strid);
		Assert.Single(back.tags);
		Assert.Equal("keystone_forest", back.icon.sprite);
		Assert.Equal(2.5f, (float)back.price_in_gems);
		Assert.Equal(3u, back.region);
	}

	[Fact]
	public void UnitNavTagsReadBackAsWritten()
	{
		var unit = new ProtoUnit();
		unit.reset();
		unit.nav_tags.Clear();
		unit.nav_tags.Add(EnumNavTag.SPAWN);
		Assert.Equal(unit.nav_tags, RoundTrip<ProtoUnit>(unit).nav_tags);
		Assert.Equal(unit.nav_tags, ((ProtoUnit)unit.clone()).nav_tags);
	}

	internal static void BundleEntry(MsgPackDataWriter w, ConfBase conf)
	{
		w.BeginArray(5);
		w.WriteI32(Configs.FMT_REGULAR);
		w.WriteU32(conf.id);
		w.WriteU32(Hash.CRC28(conf.strid));
		w.WriteI32((int)((IMetaStruct)conf).CLASS_ID());
		conf.write(w);
		w.EndArray();
	}

	[Fact]
	public void ConfigsLoadReadsABundle()
	{
		var keystone = new ProtoKeystone();
		keystone.reset();
		keystone.id = 7;
		keystone.strid = "@keystone/forest";
		keystone.region = 3;
		var limits = new ConfLimits();
		limits.id = 8;
		limits.strid = "@config/limits";
		var limit = new ConfLimit();
		limit.id = 2;
		limit.max = 5;
		limits.items.Add(limit);

		var stream = new MemoryStream();
		var w = new MsgPackDataWriter(stream);
		w.BeginArray(2);
		BundleEntry(w, keystone);
		BundleEntry(w, limits);
		w.EndArray();

		var configs = new Configs();
		Assert.True(configs.Load(stream));
		Assert.Equal(2, configs.Count);
		Assert.Equal(3u, configs.Get<ProtoKeystone>(7u).region);
		Assert.Equal(5u, configs.Get<ConfLimits>("@config/limits").items[0].max);
		Assert.Null(configs.Find<ConfLimits>(7u));
		// A released entry is read again from its place in the bundle.
		configs.Release(configs.Get<ProtoKeystone>(7u));
		Assert.Equal(3u, configs.Get<ProtoKeystone>(7u).region);
	}

	// Saves written before the game's gold log (or its wall), local memory and game track and the
	// world's mana limit and later lists existed: they load, with those left at their defaults.
	[Fact]
	public void OlderSaveWithoutTheLaterRecordsLoads()
	{
		var game = new DataGame();
		game.reset();
		game.version = 3;
		game.world.player.id = 42;
		for(int fields = 5; fields <= 6; fields++)
		{
			var stream = new MemoryStream();
			var w = new MsgPackDataWriter(stream);
			w.BeginArray(fields);
			w.WriteString("1.0");
			w.WriteU32(game.version);
			game.login.write(w);
			w.BeginArray(8);
			game.world.player.write(w);
			game.world.collections.write(w);
			game.world.potion_craft_level.write(w);
			for(int i = 0; i < 5; i++) { w.BeginArray(0); w.EndArray(); }
			w.EndArray();
			w.BeginArray(0); w.EndArray();
			if(fields == 6)
				game.gold_log.write(w);
			w.EndArray();
			stream.Position = 0;

			var back = new DataGame();
			Assert.Equal(MetaIoError.OK, back.read(new MsgPackDataReader(stream)));
			Assert.Equal(3u, back.version);
			Assert.Equal(42u, back.world.player.id);
		}
	}

	// A record cut off before its array begins reads as too short, the parent as its child does.
	[Fact]
	public void TruncatedRecordReadsAsInsufficientSize()
	{
		foreach(MetaTestStructParent s in new[] { new MetaTestStructParent(), new MetaTestStructChild() })
			Assert.Equal(MetaIoError.InsufficientSize, s.read(new MsgPackDataReader(new MemoryStream())));
	}
}
