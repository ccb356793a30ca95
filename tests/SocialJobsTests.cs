using System.Collections;
using System.Collections.Generic;
using System.Linq;
using game;
using UnityEngine;
using Xunit;

// The social jobs from the player's side (friends, chat, arena, game service) in the booted game (GameWorld),
// through the windows' own handlers against the server stand-ins.
public class SocialJobsTests
{
	public SocialJobsTests()
	{
		GameWorld.Ensure();
	}

	// The chat's socket answers in real time: frames paced by the clock, up to 10 s.
	static void Wait(System.Func<bool> done)
	{
		var clock = System.Diagnostics.Stopwatch.StartNew();
		while(!done() && clock.ElapsedMilliseconds < 10000)
		{
			EngineLoop.Frame();
			System.Threading.Thread.Sleep(2);
		}
		Assert.True(done(), "not reached in 10 s");
	}

	static void Run(IEnumerator co)
	{
		bool finished = false;
		G.self.StartCoroutine(Wrap(co, () => finished = true));
		GameWorld.FramesUntil(600, () => finished);
	}

	static IEnumerator Wrap(IEnumerator co, System.Action then)
	{
		yield return G.self.StartCoroutine(co);
		then();
	}

	static uint Gold()
	{
		return G.self.player.inventory.GetTotalAmount((uint)EnumStock.GOLD);
	}

	static void SetGold(uint gold)
	{
		if(Gold() > 0)
			G.self.player.inventory.ConsumeItem((uint)EnumStock.GOLD, Gold());
		Economics.Reward(EnumEventContext.DEBUG_ADD, EnumStock.GOLD, gold);
	}

	// The active copies of a window's template (the template itself hidden).
	static GameObject[] Rows(UIWindowBase w, string tpl)
	{
		Transform parent = w.GetChild(tpl).transform.parent;
		return Enumerable.Range(0, parent.childCount).Select(i => parent.GetChild(i).gameObject).Where(g => g.activeSelf && g.name != "string").ToArray();
	}

	[Fact]
	public void AFriendIsListedInTheTavernHiredAsCompanionForGoldAndSummoned()
	{
		// The hero with one friend.
		foreach(uint id in FriendsList.All.ToList())
			FriendsList.Remove(id);
		Run(G.self.CheatSaveCurrentPlayerAsNewPlayerAndAddHimAsFriend());
		uint friend_id = FriendsList.All.Single();

		UI.Close<FriendsUI>();
		FriendsUI.Show(false);
		const string ROW = "party/scroll_view_party/grid_item/string";
		GameWorld.FramesUntil(300, () => UI.Find<FriendsUI>() != null && Rows(UI.Find<FriendsUI>(), ROW).Length > 1);
		FriendsUI ui = UI.Find<FriendsUI>();
		// The hero's own row and his friend's, only the friend's for hire.
		GameObject row = Rows(ui, ROW).Single(r => r.GetChild("hire_btn").activeSelf);
		uint cost = uint.Parse(row.GetChild("txt_gold_amount").GetText());
		Assert.True(cost > 0);

		ScreenTests.Click(row.GetChild("hire_btn"));
		GameWorld.FramesUntil(120, () => UI.Find<FriendCtlUI>() != null);
		// His portrait is drawn from his gear.
		GameWorld.FramesUntil(60, () => UI.Find<FriendCtlUI>().GetChild("add_friend_container/tex").GetComponent<UITexture>().mainTexture != null);
		GameObject send = UI.Find<FriendCtlUI>().GetChild("add_friend_container/btn_send");
		// Short of his price he is not hired.
		SetGold(cost - 1);
		ScreenTests.Click(send);
		Assert.False(FriendCharacter.IsHired(friend_id));
		Economics.Reward(EnumEventContext.DEBUG_ADD, EnumStock.GOLD, 1);
		ScreenTests.Click(send);
		Assert.True(FriendCharacter.IsHired(friend_id));
		Assert.Equal(0u, Gold());
		// Asleep (not yet called) he shows no name label over the town.
		GameObject name = FriendCharacter.Get().nick_name_label.GetChild("txt_name");
		Assert.False(name.activeInHierarchy);

		// Called from the HUD, he stands beside the hero, named.
		ScreenTests.Click(UI.Find<MainUI>().GetChild("friend"));
		Assert.True(FriendCharacter.IsSummoned());
		Assert.Contains(FriendCharacter.Get(), G.self.units);
		Assert.True(name.activeInHierarchy);

		// Kicked out of the party from his row's menu.
		GameWorld.Frames(2, () => false);
		ScreenTests.Click(Rows(ui, ROW).Single(r => r.GetChild("hired_label").activeSelf));
		ScreenTests.Click(ui.GetChild("menu/grid").transform.GetChild(3).gameObject);
		GameWorld.FramesUntil(120, () => UI.Find<FriendCtlUI>() != null);
		GameWorld.Frames(3, () => false);
		ScreenTests.Click(UI.Find<FriendCtlUI>().GetChild("add_friend_container/btn_send"));
		Assert.False(FriendsList.IsFriend(friend_id));
		UI.Close<FriendsUI>();
	}

	// The tavern opened anew, once its window has settled.
	static FriendsUI OpenTavern()
	{
		UI.Close<FriendsUI>();
		FriendsUI.Show(false);
		GameWorld.FramesUntil(120, () => UI.Find<FriendsUI>() != null);
		GameWorld.Frames(3, () => false);
		return UI.Find<FriendsUI>();
	}

	[Theory, InlineData(false), InlineData(true)]
	public void AStrangerHiredWhoFellInTheLevelIsOfferedAnInviteOnceBackInTheTown(bool before_the_hero)
	{
		// A player online, hired from the tavern's strangers.
		Call(new RPC_CREATE_PLAYER());
		ReturnToTown();
		GameWorld.FramesUntil(300, () => Stranger.info.Count > 0);
		FriendInfo stranger = Stranger.info[0];
		SetGold(stranger.hire_cost);
		FriendCtlUI.Hire(stranger);
		ScreenTests.Click(GameWorld.Wait<FriendCtlUI>().GetChild("add_friend_container/btn_send"));
		Assert.True(FriendCharacter.IsHired(stranger.player_id));

		// Called to the hero's side in the goblin camp, he is gone when he or the hero falls there.
		uint camp = G.conf.ValidID("@location/arena/first");
		G.self.TryGoToLocation(camp);
		GameWorld.FramesUntil(600, () => G.self.curr_loc_id == camp && G.self.units.Contains(G.self.player));
		ScreenTests.Click(GameWorld.Wait<MainUI>().GetChild("friend"));
		// (a lethal hit, as the debug panel's KILL deals: the goblins may fall to him first)
		var lethal = new ConfRange();
		lethal.min = lethal.max = 10000000;
		System.Func<HitInfo> hit = () => new HitInfo(EnumHit.DIRECT, false, lethal, null, false, null, new ConfAttackSoundFX(), true, false, new ConfScript(), EnumCritChance.RANDOM);
		if(before_the_hero)
		{
			FriendCharacter.Get().GetHit(hit());
			GameWorld.FramesUntil(300, () => !FriendCharacter.IsHired());
			Assert.True(Limits.Reached(GameExtensions.AsId(EnumLimit.hire_friend, stranger.player_id)));
		}
		G.self.player.GetHit(hit());
		ScreenTests.Click(GameWorld.Wait<DefeatUI>(3000).GetChild("window/return_to_town_btn"));
		Assert.False(FriendCharacter.IsHired());

		// Back in the town he is offered an invite, which goes to his inbox.
		FriendCtlUI offer = GameWorld.Wait<FriendCtlUI>(900);
		Assert.Equal("Invite to party", offer.gameObject.GetText("add_friend_container/txt_title"));
		ScreenTests.Click(offer.GetChild("add_friend_container/btn_send"));
		GameWorld.FramesUntil(300, () => { lock(GameWorld.host.state) return GameWorld.host.state.ById(stranger.player_id).inbox.Exists(l => l.type == EnumWallType.INVITE && l.player_id == G.PLAYER_ID); });
		// Once only (left once the town's script has spawned all: the offer opens before).
		GameWorld.FramesUntil(900, () => GameWorld.InTown() && UI.Find<NPCIndicators>() != null);
		ReturnToTown();
		Assert.Null(UI.Find<FriendCtlUI>());
	}

	static T Call<T>(T p) where T : IRpc
	{
		Run(G.self.rpc.Call(p));
		Assert.True(p.isSuccess(), p.CLASS_NAME() + " failed");
		return p;
	}

	[Fact]
	public void AChatMessageSentFromTheChatWindowReachesAnotherPlayerInTheRoomAndHisReplyShows()
	{
		// Another player's chat client in the global room.
		uint bob = Call(new RPC_CREATE_PLAYER()).rsp.player_id;
		var room = new NetChatRoomId().InitGlobal(L.SystemLocaleId());
		var other = new Chat();
		var heard = new System.Collections.Generic.List<NetChatMsg>();
		var privates = new System.Collections.Generic.List<NetChatMsg>();
		bool in_room = false;
		other.Init(Settings.CHAT_WS);
		other.OnEvent += ev => {
			if(ev.Type() == ChatEvent.Connected)
				other.Login(bob, "Bob");
			else if(ev.Type() == ChatEvent.LoginOk)
				other.Enter(room);
			else if(ev.Type() == ChatEvent.NewPrivateNotification)
				other.CheckPrivates(true);
		};
		other.OnRoomEnter += (rid, hist) => in_room = true;
		other.OnMessage += (rid, m) => heard.Add(m);
		other.OnPrivates += items => privates.AddRange(items);
		G.self.StartCoroutine(other.Run());
		string old = G.self.player.name;
		try
		{
			UI.Close<ChatUI>();
			UI.Open<ChatUI>();
			Wait(() => in_room && UI.Find<ChatUI>() != null && G.self.chat_client.is_in_room);
			// Named in the name window (as the tutorial asks it) after the chat logged in.
			NameUI nw = ScreenTests.Open<NameUI>();
			nw.GetChild("txt_name").GetComponent<UILabel>().text = "alder";
			ScreenTests.Click(nw.GetChild("ok_btn"));
			// (the chat logs in again, then enters the room again)
			Wait(() => !G.self.chat_client.is_in_room);
			Wait(() => G.self.chat_client.is_in_room);
			GameWorld.Frames(3, () => false);
			ChatUI ui = UI.Find<ChatUI>();
			UIInput input = ui.GetChild("chat_panel/txt_text").GetComponent<UIInput>();

			// Typed words the filter knows are masked before they leave; the others hear the new name.
			input.value = "hello shit";
			input.Submit();
			// (The room may still hold what another test's players said.)
			Wait(() => heard.Any(m => m.pid == G.PLAYER_ID));
			Assert.Equal("hello ****", heard.Last(m => m.pid == G.PLAYER_ID).msg);
			Assert.Equal("alder", heard.Last(m => m.pid == G.PLAYER_ID).nick);
			Assert.Equal("", input.value);

			other.Say(room, "hi there");
			const string MSG = "chat_panel/scroll_view/grid/message";
			Wait(() => Rows(ui, MSG).Any(r => r.GetText("txt_message") == "hi there"));
			GameObject reply = Rows(ui, MSG).First(r => r.GetText("txt_message") == "hi there");
			Assert.Equal("Bob", reply.GetText("txt_name"));

			// From his message's menu: a private chat with him, whose messages wait for him.
			ScreenTests.Click(reply.GetChild("personal_chat_btn"));
			ScreenTests.Click(ui.GetChild("chat_panel/menu/grid").transform.GetChild(0).gameObject);
			Wait(() => G.self.chat_client.is_in_room);
			GameWorld.Frames(2, () => false);
			Assert.Equal("Bob", ui.gameObject.GetText("chat_panel/txt_title"));
			input.value = "psst";
			input.Submit();
			Wait(() => privates.Count > 0);
			Assert.Equal("psst", privates[0].msg);
		}
		finally
		{
			other.Stop();
			UI.Close<NameUI>();
			UI.Close<ChatUI>();
			G.self.player.name = old;
			G.self.PlayerName2Mem();
		}
	}

	// A new game (the QA bot's) restarts the chat with one loop: a dropped connection is tried again
	// after the chat's 5 s (150 frames), not twice as soon.
	[Fact]
	public void AfterANewGameTheChatRetriesADroppedConnectionIn5s()
	{
		G.BotStartsNewGame();
		GameWorld.Frames(900, () => G.self.in_tutorial && G.self.user_input_req.active);
		GameWorld.Ensure();
		Wait(() => G.self.chat_client.is_in_room);
		// The chat server goes down and comes back.
		GameServer.Host old = GameWorld.host;
		old.Dispose();
		GameWorld.host = new GameServer.Host(old.port, old.state.file);
		Wait(() => !G.self.chat_client.is_connected);
		int dropped = Time.frameCount;
		Wait(() => G.self.chat_client.is_connected);
		Assert.True(Time.frameCount - dropped >= 145, "connected again after " + (Time.frameCount - dropped) + " frames");
	}

	// A restore (another player has the game service's id and this one loads his game) starts the
	// game over as him: the chat speaks under his id and name, no longer the old player's.
	[Fact]
	public void AfterARestoreTheChatSpeaksAsTheRestoredPlayer()
	{
		// He is a copy of this player, named Restored.
		var create = Call(new RPC_CREATE_PLAYER());
		DataWorld w = G.self.SaveWorld();
		w.player.id = create.rsp.player_id;
		w.player.name = "Restored";
		SaveWorld(create.rsp.ext_id, w);
		var claim = new RPC_SAVE_GPLUS();
		claim.req.ticket = create.rsp.ext_id;
		claim.req.gplus = "g-restored";
		Call(claim);
		string service_id = G.self.socnet.game_service_id;
		G.self.socnet.game_service_id = claim.req.gplus;
		G.self.EnsureSocnetServiceUniqueId(true);
		ScreenTests.Click(GameWorld.Wait<ChoiceUI>().GetChild("resume_btn"));
		G.self.socnet.game_service_id = service_id;
		GameWorld.FramesUntil(900, () => G.PLAYER_ID == create.rsp.player_id && GameWorld.InTown());
		Wait(() => G.self.chat_client.is_in_room);
		G.self.chat_client.Say("back");
		List<NetChatMsg> history = null;
		Wait(() => { G.self.chat_client.LoadHistory(h => history = h); return history != null && history.Any(m => m.msg == "back"); });
		NetChatMsg said = history.First(m => m.msg == "back");
		Assert.Equal(create.rsp.player_id, said.pid);
		Assert.Equal("Restored", said.nick);
	}

	// Another player's world saved on the server.
	static void SaveWorld(string ticket, DataWorld w)
	{
		var save = new RPC_SAVE_WORLD();
		save.req.ticket = ticket;
		save.req.data = w;
		Call(save);
	}

	// Another player in the arena whose saved world holds an arena companion (his ticket).
	static string Defender()
	{
		var create = Call(new RPC_CREATE_PLAYER());
		uint id = create.rsp.player_id;
		var w = new DataWorld();
		w.player.id = id;
		w.player.name = "Defender";
		w.player.level = 1;
		w.collections.companions.Add(new DataCompanion { player_id = id, id = (uint)EnumCompanionKind.PVP_FRIEND, friend_id = 77, level = 1, name = "Ally", fb_id = "", vk_id = "" });
		SaveWorld(create.rsp.ext_id, w);
		var login = new RPC_PVP_ARENA_LOGIN();
		login.req.ticket = create.rsp.ext_id;
		login.req.companion_exists = 1;
		Call(login);
		return create.rsp.ext_id;
	}

	// Another player online, rated where the hero looks for strangers, in this gear.
	static void Online(string name, params DataItem[] gear)
	{
		var create = Call(new RPC_CREATE_PLAYER());
		var w = new DataWorld();
		w.player.id = create.rsp.player_id;
		w.player.name = name;
		w.player.rating = (uint)(G.self.player.TotalPower() * 3f / 4);
		w.collections.items.AddRange(gear);
		SaveWorld(create.rsp.ext_id, w);
	}

	[Fact]
	public void AnArenaAttackFromTheArenaWindowIsFoughtToItsResultWhichMovesTheRating()
	{
		string defender = Defender();
		// No friend to enlist: strangers online (seen from the town), one rated above the power of the
		// hero, who fights in no gear (his own is put back after).
		foreach(uint id in FriendsList.All.ToList())
			FriendsList.Remove(id);
		var worn = new List<DataItem>();
		G.self.player.equipment.Save(ref worn);
		G.self.player.equipment.Load(new List<DataItem>());
		Online("Veteran", Stranger.MakeEquipment(50, EnumWeaponType.MELEE).ToArray());
		Online("Recruit");
		ReturnToTown();
		GameWorld.FramesUntil(300, () => Stranger.info.Exists(i => i.name == "Veteran" && i.rating > G.self.player.TotalPower()));
		SetGold(100000);

		UI.Close<ArenaUI>();
		UI.Open<ArenaUI>();
		GameWorld.FramesUntil(120, () => UI.Find<ArenaUI>() != null);
		ArenaUI ui = UI.Find<ArenaUI>();
		GameObject[] row = Enumerable.Range(1, 3).Select(i => ui.GetChild("battles_tab_root/battles_empty_tab/card" + i)).ToArray();
		GameWorld.FramesUntil(600, () => row[0].activeInHierarchy && row[0].GetText("txt_name") != "");
		row = row.Where(c => c.activeInHierarchy).ToArray();
		Assert.DoesNotContain(row, c => c.GetText("txt_name") == "Veteran");
		GameObject card = row.Single(c => c.GetText("txt_name") == "Recruit");
		uint rating = PvpArena.pvp_rating;
		uint version = G.REMOTE_STATE_VERSION;
		ScreenTests.Click(card.GetChild("hire_btn"));
		Assert.True(PvpArena.Friend.IsHired());
		Assert.Equal(100000 - uint.Parse(card.GetText("txt_gold_amount")), Gold());
		// The hire's save (the copy a restart may restore) holds the gold he has now.
		GameWorld.FramesUntil(300, () => G.REMOTE_STATE_VERSION != version);
		var remote = new RPC_GET_WORLD();
		remote.req.ticket = G.RPC_TICKET;
		remote.req.player_id = G.PLAYER_ID;
		Assert.Contains(Call(remote).rsp.data.collections.items, i => i.proto_id == (uint)EnumStock.GOLD && i.list == (uint)EnumItemList.INVENTORY && i.amount == Gold());

		GameObject item = ui.GetChild("battles_tab_root/battles_tab/item1");
		GameWorld.FramesUntil(600, () => item.activeInHierarchy && item.GetText("txt_name") == "Defender");
		ScreenTests.Click(item.GetChild("attack_btn"));
		GameWorld.FramesUntil(600, () => PvpArena.IsOnArena());
		// The teams shown, the fight runs under its timer.
		GameWorld.FramesUntil(900, () => UI.Find<ArenaTimerUI>() != null);
		Assert.True(PvpArena.Friend.Active());
		// The two sides fight it out.
		GameWorld.FramesUntil(6000, () => UI.Find<ArenaResultScreen>() != null);
		GameWorld.Frames(3, () => false);
		ArenaResultScreen result = UI.Find<ArenaResultScreen>();
		bool won = result.gameObject.GetText("txt_title") == "Victory";
		int outcome = int.Parse(result.gameObject.GetText(won ? "txt_trophy_plus" : "txt_trophy_minus"));

		ScreenTests.Click(result.GetChild("back_btn"));
		GameWorld.FramesUntil(900, GameWorld.InTown);
		// Away from the arena the fight is over: another (or a revenge) can start.
		Assert.False(PvpArena.IsInFight());
		Run(PvpArena.LoginCoroutine());
		Assert.Equal((long)rating + outcome, (long)(uint)PvpArena.pvp_rating);

		// He strikes back and wins: back in town the hero learns of the defence he lost.
		var fight = new RPC_PVP_ARENA_FIGHT();
		fight.req.ticket = defender;
		fight.req.opponent_id = G.PLAYER_ID;
		Assert.Equal(0u, Call(fight).rsp.status);
		var end = new RPC_PVP_ARENA_FIGHT_END();
		end.req.ticket = defender;
		end.req.opponent_id = G.PLAYER_ID;
		end.req.won = 1;
		int lost = -Call(end).rsp.outcome[0].outcome;
		ReturnToTown();
		GameWorld.FramesUntil(300, () => UI.Find<ArenaDefenceNotification>() != null);
		GameWorld.Frames(3, () => false);
		GameObject note = UI.Find<ArenaDefenceNotification>().GetChild("container");
		Assert.Equal("Lost as Defender", note.GetText("txt_defence"));
		Assert.Equal(lost.ToString(), note.GetText("txt_trophy"));
		G.self.player.equipment.Load(worn);
	}

	// The town entered anew (its script run).
	static void ReturnToTown()
	{
		G.self.TryGoToLocation(G.TOWN_ID);
		GameWorld.FramesUntil(900, () => !GameWorld.InTown());
		// Its script's last steps: the masters' indicators, then the achievement.
		GameWorld.FramesUntil(900, () => GameWorld.InTown() && UI.Find<NPCIndicators>() != null);
		GameWorld.Frames(3, () => false);
	}

	static bool Unlocked(string achievement)
	{
		return G.self.pmemory.IsSet(new VarName("ACHIEVEMENT_UNLOCKED_" + achievement));
	}

	[Fact]
	public void TheGameServiceConnectsFromTheOptionsAndOnlyThenTheTownVisitUnlocksItsAchievement()
	{
		// Not connected: a visit to the town unlocks nothing.
		Assert.False(G.self.socnet.IsGameServiceConnected());
		ReturnToTown();
		Assert.False(Unlocked("visit_town"));

		// In the town the HUD opens the options.
		UI.Close<OptionsUI>();
		GameWorld.Press(UI.Find<MainUI>().GetChild("btn_options"));
		GameWorld.FramesUntil(120, () => UI.Find<OptionsUI>() != null);
		GameWorld.Frames(3, () => false);
		OptionsUI ui = UI.Find<OptionsUI>();
		GameObject btn = ui.GetChild("social/google_btn");
		ScreenTests.Click(btn);
		Wait(() => btn.GetText("txt_connect") == "Connected");
		UI.Close<OptionsUI>();
		Assert.True(G.self.socnet.IsGameServiceConnected());

		// The service's id is the player's on the server now: another player's claim is refused.
		var other = Call(new RPC_CREATE_PLAYER());
		var claim = new RPC_SAVE_GPLUS();
		claim.req.ticket = other.rsp.ext_id;
		claim.req.gplus = G.self.socnet.game_service_id;
		Call(claim);
		Assert.Equal(1u, claim.rsp.error);
		Assert.Equal(G.PLAYER_ID, claim.rsp.old_player_id);

		ReturnToTown();
		Assert.True(Unlocked("visit_town"));
	}

	static uint Gems()
	{
		return G.self.player.inventory.GetTotalAmount((uint)EnumStock.GEMS);
	}

	[Fact]
	public void TheFirstFacebookLoginFromTheOptionsGivesItsPriceInDiamondsOnce()
	{
		G.self.socnet.FbLogout();
		G.self.pmemory.Unset(G.FB_LOGIN_REWARD_GIVEN);
		UI.Close<OptionsUI>();
		GameWorld.Press(UI.Find<MainUI>().GetChild("btn_options"));
		GameWorld.FramesUntil(120, () => UI.Find<OptionsUI>() != null);
		GameWorld.Frames(3, () => false);
		GameObject btn = UI.Find<OptionsUI>().GetChild("social/connect_btn");
		Assert.Equal("Get", btn.GetText("txt_connect"));
		uint gems = Gems() + uint.Parse(btn.GetText("txt_price"));
		ScreenTests.Click(btn);
		Wait(() => btn.GetText("txt_connect") == "Disconnect");
		Assert.Equal(gems, Gems());
		Assert.False(btn.GetChild("txt_price").activeSelf);
		// Out and in again: no more.
		ScreenTests.Click(btn);
		Wait(() => btn.GetText("txt_connect") == "Connect");
		ScreenTests.Click(btn);
		Wait(() => btn.GetText("txt_connect") == "Disconnect");
		Assert.Equal(gems, Gems());
		UI.Close<OptionsUI>();
	}

	[Fact]
	public void LoggedInToFacebookFromTheTavernTheHeroSeesHisFacebookFriendsWhoPlay()
	{
		// Maria, one of the Facebook user's friends, plays too.
		var maria = Call(new RPC_CREATE_PLAYER());
		var soc = new RPC_SAVE_SOC_ID();
		soc.req.ticket = maria.rsp.ext_id;
		soc.req.soc_id = "100000000000002";
		soc.req.id_kind = (uint)EnumSocialNetwork.FB;
		Call(soc);

		FriendsUI ui = OpenTavern();
		ScreenTests.Click(ui.GetChild("friends_btn"));
		ScreenTests.Click(ui.GetChild("party/friends_tab/connect_btn"));
		const string ROW = "party/friends_tab/scroll_view_friends/grid_item/string";
		GameWorld.FramesUntil(300, () => Rows(ui, ROW).Any(r => r.GetText("txt_name").EndsWith("(Maria)")));
		Assert.True(G.self.socnet.IsFBLoggedIn());
		// Listed, no longer "retrieving", nor asking to connect.
		GameWorld.Frames(3, () => false);
		Assert.False(ui.GetChild("party/friends_tab/txt_description").activeSelf);
		Assert.False(ui.GetChild("party/friends_tab/connect_btn").activeSelf);

		// Her gear and price in the info window, from her row's menu.
		GameObject row = Rows(ui, ROW).First(r => r.GetText("txt_name").EndsWith("(Maria)"));
		ScreenTests.Click(row);
		ScreenTests.Click(ui.GetChild("menu/grid").transform.GetChild(0).gameObject);
		GameWorld.FramesUntil(120, () => UI.Find<FriendInfoUI>() != null);
		GameWorld.Frames(3, () => false);
		Assert.Equal(row.GetText("txt_gold_amount"), UI.Find<FriendInfoUI>().gameObject.GetText("front/window/friend_panel/txt_gold"));
		// Its chat button opens the chat (a private one with her).
		GameWorld.Press(UI.Find<FriendInfoUI>().GetChild("front/window/friend_panel/chat_btn"));
		GameWorld.Wait<ChatUI>(120);
		UI.Close<ChatUI>();
		UI.Close<FriendInfoUI>();
		UI.Close<FriendsUI>();
	}

	[Fact]
	public void LoggedInToVkOnlyTheHeroSeesTheVkNameOfAFriendWhoAlsoHasAFacebookId()
	{
		// Maria plays with her Facebook and her VK ids.
		var maria = Call(new RPC_CREATE_PLAYER());
		foreach(string id in new[] { "100000000000002", "vk:10000002" })
		{
			var soc = new RPC_SAVE_SOC_ID();
			soc.req.ticket = maria.rsp.ext_id;
			soc.req.soc_id = id;
			soc.req.id_kind = (uint)(SocNet.IsVKId(id) ? EnumSocialNetwork.VK : EnumSocialNetwork.FB);
			Call(soc);
		}
		G.self.socnet.FbLogout();
		G.self.socnet.VkLogin();
		GameWorld.FramesUntil(60, G.self.socnet.IsVkLoggedIn);
		try
		{
			FriendsUI ui = OpenTavern();
			ScreenTests.Click(ui.GetChild("friends_btn"));
			const string ROW = "party/friends_tab/scroll_view_friends/grid_item/string";
			GameWorld.FramesUntil(300, () => Rows(ui, ROW).Any(r => r.GetText("txt_name").EndsWith("(Maria)")));
		}
		finally
		{
			UI.Close<FriendsUI>();
			G.self.socnet.VkLogout();
			GameWorld.FramesUntil(60, () => !G.self.socnet.IsVkLoggedIn());
		}
	}

	[Fact]
	public void AnotherPlayerOnlineIsAmongTheStrangersTheTavernOffersOnceTheTownIsEntered()
	{
		// He has just played; the town entered anew looks up who is online.
		Call(new RPC_CREATE_PLAYER());
		ReturnToTown();
		GameWorld.FramesUntil(300, () => Stranger.info.Count > 0);
		FriendsUI ui = OpenTavern();
		ScreenTests.Click(ui.GetChild("party/tab3"));
		Assert.Equal(Stranger.info[0].name.UnescapeName(), ui.gameObject.GetText("party/stranger_tab/grid_card/card/txt_name"));
		// Unarmed (he saved no gear) he still has his fists' attack.
		Assert.All(Stranger.info, i => Assert.True(i.attack > 0));
		UI.Close<FriendsUI>();
	}

	[Fact]
	public void AStrangerOnANewerVersionIsLeftOutOfTheTavernAndTheOthersFillItsCardsFromTheFirst()
	{
		Online("Townsman");
		ReturnToTown();
		GameWorld.FramesUntil(300, () => Stranger.info.Exists(i => i.name == "Townsman"));
		// One online on a newer version, listed first (as the server answered him).
		var d = new DataSomePlayer();
		d.player.id = 4242;
		d.player.name = "Futurist";
		d.player.level = 1;
		d.player.version = "99.0.0";
		FriendInfo futurist = FriendInfo.Make(d);
		Assert.True(futurist.newer_version);
		Stranger.info.Insert(0, futurist);
		try
		{
			FriendsUI ui = OpenTavern();
			ScreenTests.Click(ui.GetChild("party/tab3"));
			Transform grid = ui.GetChild("party/stranger_tab/grid_card").transform;
			var shown = Enumerable.Range(0, grid.childCount).Select(i => grid.GetChild(i).gameObject).Where(g => g.activeSelf).Select(g => g.GetText("txt_name"));
			Assert.Equal(Stranger.info.Where(i => !i.newer_version).Take(6).Select(i => i.name.UnescapeName()), shown);
		}
		finally
		{
			Stranger.info.Remove(futurist);
			UI.Close<FriendsUI>();
		}
	}
}
