using System.Collections;
using System.Linq;
using game;
using UnityEngine;
using Xunit;

// The social jobs from the player's side (friends, chat, arena) in the booted game (GameWorld),
// through the windows' own handlers against the server stand-ins.
public class SocialJobsTests
{
	public SocialJobsTests()
	{
		GameWorld.Ensure();
	}

	static void Frames(int max, System.Func<bool> done)
	{
		GameWorld.Frames(max, done);
		Assert.True(done(), "not reached in " + max + " frames");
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
		Frames(600, () => finished);
	}

	static IEnumerator Wrap(IEnumerator co, System.Action then)
	{
		yield return G.self.StartCoroutine(co);
		then();
	}

	static void Click(GameObject go)
	{
		UIEventListener.Get(go).onClick(go);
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

	static void Dump(Transform t, string ind)
	{
		System.Console.WriteLine(ind + t.name + (t.gameObject.activeSelf ? "" : " (off)") + (t.GetComponent<UILabel>() != null ? " \"" + t.GetComponent<UILabel>().text + "\"" : ""));
		for(int i = 0; i < t.childCount; i++)
			Dump(t.GetChild(i), ind + "  ");
	}

	[Fact]
	public void AFriendIsListedInTheTavernHiredAsCompanionForGoldAndSummoned()
	{
		Run(G.self.CheatSaveCurrentPlayerAsNewPlayerAndAddHimAsFriend());
		uint friend_id = FriendsList.All.Last();

		UI.Close<FriendsUI>();
		FriendsUI.Show(false);
		const string ROW = "party/scroll_view_party/grid_item/string";
		Frames(300, () => UI.Find<FriendsUI>() != null && Rows(UI.Find<FriendsUI>(), ROW).Length > 1);
		FriendsUI ui = UI.Find<FriendsUI>();
		// The hero's own row and his friend's, only the friend's for hire.
		GameObject row = Rows(ui, ROW).Single(r => r.GetChild("hire_btn").activeSelf);
		uint cost = uint.Parse(row.GetChild("txt_gold_amount").GetText());
		Assert.True(cost > 0);

		Click(row.GetChild("hire_btn"));
		Frames(120, () => UI.Find<FriendCtlUI>() != null);
		// His portrait is drawn from his gear.
		Frames(60, () => UI.Find<FriendCtlUI>().GetChild("add_friend_container/tex").GetComponent<UITexture>().mainTexture != null);
		GameObject send = UI.Find<FriendCtlUI>().GetChild("add_friend_container/btn_send");
		// Short of his price he is not hired.
		SetGold(cost - 1);
		Click(send);
		Assert.False(FriendCharacter.IsHired(friend_id));
		Economics.Reward(EnumEventContext.DEBUG_ADD, EnumStock.GOLD, 1);
		Click(send);
		Assert.True(FriendCharacter.IsHired(friend_id));
		Assert.Equal(0u, Gold());

		// Called from the HUD, he stands beside the hero.
		Click(UI.Find<MainUI>().GetChild("friend"));
		Assert.True(FriendCharacter.IsSummoned());
		Assert.Contains(FriendCharacter.Get(), G.self.units);

		// Kicked out of the party from his row's menu.
		GameWorld.Frames(2, () => false);
		Click(Rows(ui, ROW).Single(r => r.GetChild("hired_label").activeSelf));
		Click(ui.GetChild("menu/grid").transform.GetChild(3).gameObject);
		Frames(120, () => UI.Find<FriendCtlUI>() != null);
		GameWorld.Frames(3, () => false);
		Click(UI.Find<FriendCtlUI>().GetChild("add_friend_container/btn_send"));
		Assert.False(FriendsList.IsFriend(friend_id));
		UI.Close<FriendsUI>();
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
		try
		{
			UI.Close<ChatUI>();
			UI.Open<ChatUI>();
			Wait(() => in_room && UI.Find<ChatUI>() != null && G.self.chat_client.is_in_room);
			GameWorld.Frames(3, () => false);
			ChatUI ui = UI.Find<ChatUI>();
			UIInput input = ui.GetChild("chat_panel/txt_text").GetComponent<UIInput>();

			// Typed words the filter knows are masked before they leave.
			input.value = "hello shit";
			input.Submit();
			Wait(() => heard.Count > 0);
			Assert.Equal("hello ****", heard[0].msg);
			Assert.Equal((uint)G.PLAYER_ID, heard[0].pid);
			Assert.Equal("", input.value);

			other.Say(room, "hi there");
			const string MSG = "chat_panel/scroll_view/grid/message";
			Wait(() => Rows(ui, MSG).Any(r => r.GetText("txt_message") == "hi there"));
			GameObject reply = Rows(ui, MSG).First(r => r.GetText("txt_message") == "hi there");
			Assert.Equal("Bob", reply.GetText("txt_name"));

			// From his message's menu: a private chat with him, whose messages wait for him.
			Click(reply.GetChild("personal_chat_btn"));
			Click(ui.GetChild("chat_panel/menu/grid").transform.GetChild(0).gameObject);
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
			UI.Close<ChatUI>();
		}
	}
}
