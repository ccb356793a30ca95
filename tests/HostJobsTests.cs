using System.IO;
using System.Linq;
using game;
using UnityEngine;
using Xunit;

// The host side's jobs in the booted game (GameWorld): content packs, config extension, scripts,
// options, notifications, error reports and statistics, through the game's own handlers.
public class HostJobsTests
{
	static T Window<T>() where T : UIWindowBase
	{
		GameWorld.Frames(120, () => UI.Find<T>() != null);
		T w = UI.Find<T>();
		Assert.NotNull(w);
		// Start and the first Update run on the next frames.
		GameWorld.Frames(3, () => false);
		return w;
	}

	static string Text(UIWindowBase w, string path)
	{
		return w.gameObject.GetChild(path).GetComponent<UILabel>().text;
	}

	static byte[] Bundle(ConfBase conf)
	{
		var stream = new MemoryStream();
		var w = new MsgPackDataWriter(stream);
		w.BeginArray(1);
		MetaIoTests.BundleEntry(w, conf);
		w.EndArray();
		return stream.ToArray();
	}

	static void PublishMeta(string dir, uint checksum, uint required_client_ver)
	{
		var meta = new ConfExternalConfigBundleInfo();
		meta.checksum = checksum;
		meta.required_client_ver = required_client_ver;
		meta.max_client_ver = Settings.VERSION_CODE;
		File.WriteAllBytes(Path.Combine(dir, "meta.bytes"), Bundle(meta));
	}

	[Fact]
	public void TheContentServersConfigExtensionOverridesTheBundleAndItsTexts()
	{
		GameWorld.Ensure();
		string cdn = Path.Combine(Path.GetTempPath(), "cdn_" + System.Guid.NewGuid().ToString("N"));
		string dir = Path.Combine(cdn, "ext_config");
		Directory.CreateDirectory(dir);
		string shipped = GameWorld.host.cdn_root;
		System.Action<bool> on_loaded = G.conf.OnExtensionLoaded;
		bool? changed = null;
		G.conf.OnExtensionLoaded = c => { changed = c; on_loaded(c); };
		try
		{
			// The shipped one (stubs/GameServer/cdn/ext_config) is read, as at the start.
			G.conf.UpdateExtension();
			GameWorld.Frames(100, () => changed != null);
			Assert.Equal(EnumConfigExtensionState.OK, G.conf.extension_state);
			Assert.NotNull(G.conf.extension);
			GameWorld.host.cdn_root = cdn;
			changed = null;

			// The extension gives the town other music, and its English dictionary another text.
			var town = (ProtoLocation)G.conf.Get<ProtoLocation>(G.TOWN_ID).clone();
			town.bg_music = "festival";
			byte[] bundle = Bundle(town);
			File.WriteAllBytes(Path.Combine(dir, "bundle.bytes"), bundle);
			var dict = new ConfI18NDict();
			dict.strid = "@i18n/en";
			dict.msgs.Add(new ConfI18NMsg { msg = "Map", translation = "World map" });
			File.WriteAllBytes(Path.Combine(dir, "dict.en.bytes"), Bundle(dict));
			PublishMeta(dir, Hash.CRC28(bundle), 0);
			G.conf.UpdateExtension();
			GameWorld.Frames(100, () => changed != null);
			Assert.True(changed);
			Assert.Equal("festival", G.conf.Get<ProtoLocation>(G.TOWN_ID).bg_music);
			Assert.Equal("World map", L.T("Map"));
			Assert.Equal(Hash.CRC28(bundle) + "|0", G.conf.GetExtensionSummary());

			// A newer one for newer clients only is not fetched: the one held stays.
			File.WriteAllBytes(Path.Combine(dir, "bundle.bytes"), new byte[] { 1, 2, 3 });
			PublishMeta(dir, 7, Settings.VERSION_CODE + 1);
			changed = null;
			G.conf.UpdateExtension();
			GameWorld.Frames(100, () => changed != null);
			Assert.False(changed);
			Assert.Equal(EnumConfigExtensionState.NEWER_CLIENT_REQUIRED, G.conf.extension_state);
			Assert.Equal("festival", G.conf.Get<ProtoLocation>(G.TOWN_ID).bg_music);
		}
		finally
		{
			G.conf.OnExtensionLoaded = on_loaded;
			G.conf.extension = null;
			GameWorld.host.cdn_root = shipped;
			foreach (string f in new[] { "bundle.bytes", "meta.bytes", "dict.en.bytes", "dict.en.bytes_ver" })
				FS.DeleteFile("ext_cfg/" + f);
			// The shipped dictionary again.
			L.SwitchLanguage(EnumLanguage.ru);
			L.SwitchLanguage(EnumLanguage.en);
		}
	}

	[Fact]
	public void ALocationInAContentPackIsDownloadedBeforeItIsEntered()
	{
		GameWorld.Ensure();
		Assets.CleanCache();
		uint grove = Configs.ID("@location/fields/grove");
		string shipped = GameWorld.host.cdn_root;
		try
		{
			// Travelling straight there (as a restart does) while the content server lacks its
			// pack: the player is told and is back in the town.
			GameWorld.host.cdn_root = Path.GetTempPath();
			G.self.StartCoroutine(G.self.GoToLocation(grove));
			GameWorld.Frames(600, () => UI.Find<ErrorMessageUI>() != null && GameWorld.InTown());
			Assert.True(GameWorld.InTown());
			Assert.Equal("Unknown error. Please try again.", Text(Window<ErrorMessageUI>(), "txt_description"));
			Assert.DoesNotContain(Assets.brefs.Keys, d => d.dlc == "grove");
			UI.Close<ErrorMessageUI>();
			// Its download fails the same way: told, the window closes and the job is let go.
			G.self.TryGoToLocation(grove);
			ScreenTests.Click(Window<DownloadUI>().gameObject.GetChild("download_btn"));
			GameWorld.Frames(300, () => UI.Find<ErrorMessageUI>() != null);
			Assert.Equal("Unknown error. Please try again.", Text(Window<ErrorMessageUI>(), "txt_description"));
			Assert.Null(UI.Find<DownloadUI>());
			Assert.True(G.self.dlc_task.empty);
			UI.Close<ErrorMessageUI>();
			GameWorld.host.cdn_root = shipped;

			// Its pack is not here yet: its spot on the map (the HUD's map button) asks first.
			ScreenTests.Click(UI.Find<MainUI>().gameObject.GetChild("btn_map"));
			GameWorld.Press(Window<MapUI>().gameObject.GetChild("grove"));
			DownloadUI w = Window<DownloadUI>();
			Assert.False(G.self.IsInLocation());
			Assert.Contains("You need to download", Text(w, "txt_text"));
			ScreenTests.Click(w.gameObject.GetChild("download_btn"));
			Assert.True(G.self.dlc_task.busy);

			// Hidden, it goes on behind a small indicator, which brings the window back.
			ScreenTests.Click(w.gameObject.GetChild("hide_btn"));
			DownloadBackgroundUI indicator = Window<DownloadBackgroundUI>();
			Assert.Null(UI.Find<DownloadUI>());
			Assert.Equal("Download Complete", Text(indicator, "txt_dialog"));
			ScreenTests.Click(indicator.gameObject);
			w = Window<DownloadUI>();
			Assert.Null(UI.Find<DownloadBackgroundUI>());
			GameWorld.Frames(300, () => !G.self.dlc_task.busy);
			Assert.Null(G.self.dlc_task.error);
			Assert.Equal(1f, G.self.dlc_task.progress);
			GameWorld.Frames(2, () => false);
			Assert.Contains("Download complete", Text(w, "txt_text"));

			// "Show me" takes the finished job and shows the map, whose spot now enters the
			// location from its pack.
			ScreenTests.Click(w.gameObject.GetChild("download_btn"));
			Assert.True(G.self.dlc_task.empty);
			GameWorld.Press(Window<MapUI>().gameObject.GetChild("grove"));
			GameWorld.Frames(600, () => G.self.curr_loc_id == grove && G.self.units.Contains(G.self.player));
			Assert.Equal(grove, G.self.curr_loc_id);
			Assert.Null(UI.Find<DownloadUI>());
			Assert.Contains(Assets.brefs.Keys, d => d.dlc == "grove");

			// There the HUD's pause stops the game; its options keep it stopped; its town button
			// brings the hero back.
			ScreenTests.Click(UI.Find<MainUI>().gameObject.GetChild("btn_pause"));
			PauseUI pause = Window<PauseUI>();
			Assert.Equal(0f, G.time_scale);
			ScreenTests.Click(pause.gameObject.GetChild("window/options_btn"));
			ScreenTests.Click(Window<OptionsUI>().gameObject.GetChild("close_btn"));
			GameWorld.Frames(2, () => false);
			Assert.Null(UI.Find<OptionsUI>());
			Assert.Equal(0f, G.time_scale);
			ScreenTests.Click(pause.gameObject.GetChild("window/town_btn"));
			GameWorld.Frames(600, GameWorld.InTown);
			Assert.True(GameWorld.InTown());
			Assert.Equal(1f, G.time_scale);
		}
		finally
		{
			GameWorld.host.cdn_root = shipped;
			GameWorld.Ensure();
		}
		// Back in the town the pack is let go.
		Assert.DoesNotContain(Assets.brefs.Keys, d => d.dlc == "grove");
	}

	[Fact]
	public void APacksAssetLoadedTwiceAtOnceIsSharedAndOneLetGoWhileLoadingIsNotKept()
	{
		GameWorld.Ensure();
		ConfDlcItem grove = Assets.FindDLCInfo("grove");
		string[] held = { "dlc/grove/level" }, tree = { "dlc/grove/tree" };
		int done = 0;
		Assets.LoadCb cb = st => { if(st.status == Assets.LoadStatus.DONE) done++; };
		try
		{
			// The pack is held by one of its assets.
			G.self.StartCoroutine(Assets.Load(G.self, cb, held, true));
			GameWorld.Frames(300, () => done == 1);
			// Two loads of another at once share its entry, and each is let go.
			G.self.StartCoroutine(Assets.Load(G.self, cb, tree, true));
			G.self.StartCoroutine(Assets.Load(G.self, cb, tree, true));
			GameWorld.Frames(30, () => done == 3);
			Assert.Equal(3, done);
			Assert.Equal(2u, Assets.Find(tree[0]).refcount);
			Assert.Equal(2u, Assets.brefs[grove].refs);
			Assets.Unload(tree);
			Assets.Unload(tree);
			Assert.Null(Assets.Find(tree[0]));
			// One let go while it still loads is not kept, nor is the pack for it.
			G.self.StartCoroutine(Assets.Load(G.self, cb, tree, true));
			Assets.Unload(tree);
			GameWorld.Frames(30, () => done == 4);
			Assert.Equal(4, done);
			Assert.Null(Assets.Find(tree[0]));
			Assert.Equal(1u, Assets.brefs[grove].refs);
			Assets.Unload(held);
			Assert.DoesNotContain(grove, Assets.brefs.Keys);
		}
		finally
		{
			Assets.UnloadDLCs(new System.Collections.Generic.List<string> { "grove" }, true);
		}
	}

	static Script_BHL Call(string func)
	{
		var s = new Script_BHL();
		s.reset();
		s.func = Hash.CRC28(func);
		return s;
	}

	[Fact]
	public void BhlBindingsSetAndReadAConfigsFieldAndCallTheGamesFunctions()
	{
		// G registered the bindings: a script step's class with its fields, the game's functions
		// and its nodes as functions.
		GameWorld.Ensure();
		bhl.Interpreter bhl_vm = bhl.Interpreter.instance;
		var wait_class = (bhl.ClassBindSymbol)bhl_vm.globs.resolve("Script_Wait");
		var sec = (bhl.FieldSymbol)wait_class.resolve("sec");
		var wait = new bhl.DynVal();
		wait_class.creator(ref wait);
		sec.setter(ref wait, new bhl.DynVal(1.5));
		var read = new bhl.DynVal();
		sec.getter(wait, ref read);
		Assert.Equal(1.5, read.num);
		Assert.Equal(1.5f, (float)((Script_Wait)wait.obj).sec);

		// A script calls Wait(ms 0, sec 0.5), sets a variable, then calls max(2, 7).
		Unit hero = G.self.player;
		var script = new ConfScript();
		script.reset();
		var seq = new Script_SEQ();
		seq.reset();
		var set = new Script_SetVar();
		set.reset();
		set.target.type = EnumTargetType.SELF;
		set.name.s = "t_bhl";
		set.value = 1;
		seq.children.Add(Call("Wait"));
		seq.children.Add(set);
		seq.children.Add(Call("max"));
		script.nodes.Add(seq);
		bhl_vm.PushValue(new bhl.DynVal(2.0));
		bhl_vm.PushValue(new bhl.DynVal(7.0));
		bhl_vm.PushValue(new bhl.DynVal(0.0));
		bhl_vm.PushValue(new bhl.DynVal(0.5));
		hero.ai.Add(script);

		// The wait takes half a second (15 frames) of its own.
		var t_bhl = new VarName("t_bhl");
		int frames = 0;
		for (; frames < 60 && (float)hero.memory.GetOr(t_bhl, new DynVal(-1f)) < 0; frames++)
			EngineLoop.Frame();
		Assert.InRange(frames, 15, 17);
		Assert.Equal(7.0, bhl_vm.PopValue().num);
	}

	[Fact]
	public void PushIsRegisteredAndAJobsNoticeWaitsWhileThePlayerIsAway()
	{
		// The device's push token reached the server at the start.
		GameWorld.Ensure();
		GameWorld.Frames(60, () => GameWorld.host.state.ById(G.PLAYER_ID).push_token != "");
		Assert.NotEqual("", GameWorld.host.state.ById(G.PLAYER_ID).push_token);

		// A blacksmith's job is under way when the player leaves: its notice is scheduled for the
		// job's end, moved into the day's allowed hours (9 to 22).
		Character p = G.self.player;
		Economics.Reward(EnumEventContext.DEBUG_ADD, Configs.ID("@item/weapon/sword_1"), 1);
		CraftJob job = p.craft_prod.NewJob(CraftRecipes.GetAll(EnumItemList.CRAFTING, p).First());
		var os = UM_NotificationController.instance;
		try
		{
			System.DateTime before = System.DateTime.UtcNow;
			EngineLoop.ApplicationPause(true);
			// (Other tests' jobs may have their own notices.)
			UM_LocalNotification notice = Assert.Single(os.scheduled, n => n.title == "Equipment upgrade complete!");
			// On the game's clock.
			System.DateTime at = G.time_stamp.ToDate() + (notice.fire_time - before);
			Assert.InRange(at.Hour, 9, 21);
			Assert.True(at >= ((double)(job.start_stamp + job.duration)).ToDate().AddMinutes(-1));

			// Back long before it: the notice goes, and the return counts as an organic one.
			int organic = bitstats.Client.started.features.Count(f => f.name == "/return/organic");
			EngineLoop.ApplicationPause(false);
			Assert.Empty(os.scheduled);
			Assert.Equal(organic + 1, bitstats.Client.started.features.Count(f => f.name == "/return/organic"));
		}
		finally
		{
			p.craft_prod.RemoveJob(job);
		}
	}

	[Fact]
	public void StatisticsFollowTheSessionAndTheGemsLogGoesToTheServerWithTheSave()
	{
		// The start opened the analytics sessions and told them who plays, at which level.
		GameWorld.Ensure();
		Assert.True(Amplitude.Instance.in_session);
		Assert.True(FB.app_activations > 0);
		Assert.Equal(G.self.player.xp.level, bitstats.Client.started.player.level);

		// Gems in and out and a master's upgrade are queued, and the next save to the server takes
		// the queues along.
		Inventory inv = G.self.player.inventory;
		Economics.Reward(EnumEventContext.DEBUG_ADD, EnumStock.GEMS, 5);
		uint gems = inv.GetTotalGems();
		Assert.True(Economics.Spend(EnumEventContext.DEBUG_ADD, EnumStock.GEMS, 3));
		GameTrack.Track(EnumGameTrack.POTION_LVL, 2);
		var queued = new DataGoldLogState();
		GoldLog.Save(ref queued);
		DataGoldLog spent = queued.items.Last();
		Assert.Equal(-3, spent.amount);
		Assert.Equal(gems - 3, spent.balance);
		uint version = G.REMOTE_STATE_VERSION;
		G.self.TrySave(false);
		GameWorld.Frames(300, () => G.REMOTE_STATE_VERSION != version);
		GameWorld.Frames(300, () => { var q = new DataGoldLogState(); GoldLog.Save(ref q); return q.items.Count == 0; });
		GameServer.Player me = GameWorld.host.state.ById(G.PLAYER_ID);
		lock (GameWorld.host.state)
		{
			Assert.Contains(me.gold_log, l => l.id == spent.id && l.amount == -3 && l.balance == gems - 3);
			Assert.Contains(me.game_track, t => t.context == (uint)EnumGameTrack.POTION_LVL && t.value == 2);
		}
		var track = new DataGameTrackState();
		GameTrack.Save(ref track);
		Assert.Empty(track.items);
	}

	[Fact]
	public void TheRatingPromptSendsFiveStarsToTheStoreAndFewerToTheFeedbackMail()
	{
		// A script's step opens the prompt (if it has not asked before); three stars lead to the
		// feedback form.
		GameWorld.Ensure();
		Limits.Reset(LimitId.Make((uint)EnumLimit.invite_rate_game, 0));
		var script = new ConfScript();
		script.reset();
		var open = new Script_OpenRateGameUI();
		open.reset();
		script.nodes.Add(open);
		G.self.ai.Add(script);
		RateGameUI rate = Window<RateGameUI>();
		ScreenTests.Click(rate.gameObject.GetChild("rate/star_3"));
		ScreenTests.Click(rate.gameObject.GetChild("rate/rate_btn"));
		ReportErrorUI report = Window<ReportErrorUI>();
		Assert.Null(UI.Find<RateGameUI>());

		// The player's words go to the support address by mail, with his id.
		report.gameObject.GetChild("opinion/txt_area").GetComponent<UIInput>().value = "The boss is too strong";
		System.IO.TextWriter log = System.Console.Out;
		var opened = new StringWriter();
		System.Console.SetOut(opened);
		try
		{
			ScreenTests.Click(report.gameObject.GetChild("opinion/send_btn"));
		}
		finally
		{
			System.Console.SetOut(log);
		}
		Assert.Contains("mailto:" + Settings.SUPPORT_EMAIL + "?subject=", opened.ToString());
		Assert.Contains("The%20boss%20is%20too%20strong", opened.ToString());
		Assert.Contains("Player%20ID%3A%20" + G.PLAYER_ID, opened.ToString());
		Assert.True(report.gameObject.GetChild("thank").activeSelf);
		UI.Close<ReportErrorUI>();

		// Five stars: the store's page, and thanks.
		UI.Open<RateGameUI>();
		rate = Window<RateGameUI>();
		ScreenTests.Click(rate.gameObject.GetChild("rate/star_5"));
		ScreenTests.Click(rate.gameObject.GetChild("rate/rate_btn"));
		Assert.True(rate.gameObject.GetChild("thank").activeSelf);
		Assert.Null(UI.Find<ReportErrorUI>());
		UI.Close<RateGameUI>();
	}

	[Fact]
	public void ASaveFromAnOutdatedCopyIsRefusedAndReportedAndAForcedOneOverwrites()
	{
		// The player's other device saved in between.
		GameWorld.Ensure();
		var other = new RPC_SAVE_WORLD();
		other.req.ticket = G.RPC_TICKET;
		other.req.data = G.self.SaveWorld();
		other.req.prev_version = G.REMOTE_STATE_VERSION;
		Assert.Equal(EnumRpcError.SUCCESS, StartTests.Call(other).rsp.error);

		// This one's save (as the app goes to the background) is refused, and the error goes to
		// the error log.
		uint version = G.REMOTE_STATE_VERSION;
		System.Collections.Generic.List<string> log = GameWorld.host.state.remote_log;
		int logged;
		lock (GameWorld.host.state)
			logged = log.Count;
		EngineLoop.ApplicationPause(true);
		EngineLoop.ApplicationPause(false);
		GameWorld.Frames(300, () => { lock (GameWorld.host.state) return log.Count > logged; });
		lock (GameWorld.host.state)
		{
			Assert.Equal(logged + 1, log.Count);
			Assert.Contains("player_id=" + G.PLAYER_ID + "&", log[logged]);
			Assert.Contains("VERSION_MISMATCH", log[logged]);
		}
		Assert.Equal(version, G.REMOTE_STATE_VERSION);

		// A forced save overwrites the other copy.
		G.self.TrySave(true);
		GameWorld.Frames(300, () => G.REMOTE_STATE_VERSION != version);
		Assert.Equal(other.rsp.version + 1, G.REMOTE_STATE_VERSION);
	}

	[Fact]
	public void ScriptsPreloadAPackAndLoadAssetsUnderTheirTarget()
	{
		// A script fetches the grove's pack ahead (on the local network), then loads an effect
		// onto the hero for as long as it runs.
		GameWorld.Ensure();
		Assets.CleanCache();
		ConfDlcItem grove = Assets.FindDLCInfo("grove");
		Unit hero = G.self.player;
		var script = new ConfScript();
		script.reset();
		var seq = new Script_SEQ();
		seq.reset();
		var preload = new Script_AsyncPreloadDLCs();
		preload.reset();
		preload.dlcs.Add("dlc/grove/level");
		var load = new Script_AsyncLoadAssets();
		load.reset();
		load.assets.Add("effects/selection_ring");
		load.target.type = EnumTargetType.PLAYER;
		var wait = new Script_Wait();
		wait.reset();
		wait.sec = 1;
		seq.children.Add(preload);
		seq.children.Add(load);
		seq.children.Add(wait);
		script.nodes.Add(seq);
		int rings = hero.GetComponentsInChildren<Transform>().Count(t => t.name == "selection_ring");
		hero.ai.Add(script);
		GameWorld.Frames(3, () => false);
		Assert.True(Assets.IsCached(grove));
		Transform[] loaded = hero.GetComponentsInChildren<Transform>().Where(t => t.name == "selection_ring").ToArray();
		Assert.Equal(rings + 1, loaded.Length);
		Object.Destroy(loaded[loaded.Length - 1].gameObject);
	}
}
