/*
 * These windows let the player act on another player's hero. There is a confirm dialog for
 * inviting, removing or hiring, an info window showing that hero's gear and abilities with a hire
 * button, a paged list of social-network friends to invite, and a notice about needing a buddy.
 * The static openers (SendInvite, Unfriend, Hire, Show) call UI.Open and fill the window's private
 * fields in its callback. Start then reads those fields, so they are expected to be set before
 * Start runs. SlotPool reuses row objects across pages of the invite list. ItemInfoComponent tells
 * a single click from a double click before it opens an item info window.
 */
using UnityEngine;
using System.Collections.Generic;

namespace game
{

	/// <summary>
	/// A confirm dialog whose type field picks its mode: 1 invites, 2 removes from the party, and 3
	/// hires. Any other value keeps the prefab's title and description and attaches no handler to
	/// the send button.
	/// </summary>
	public class FriendCtlUI: UIWindow<FriendCtlUI>
	{
		public static readonly string[] PREFABS = new string[] {"add_friend_panel"};

		protected virtual void Start()
		{
			UI.MarkAsFloater(this);
			UI.MarkExclusive(this);
			// The counters state is pushed here and popped through OnClosed, so each opening of
			// this window is balanced by one pop when it closes.
			CountersUI.Push();
			OnClosed += CountersUI.Pop;
			MakeButton("add_friend_container/close_btn", CloseSelf);

			var ltitle = GetChild("add_friend_container/txt_title");
			var ldesc = GetChild("add_friend_container/txt_description");
			var lready = GetChild("add_friend_container/txt_ready");
			var ltime = GetChild("add_friend_container/txt_time");
			var icon_time = GetChild("add_friend_container/time_icon");
			// The time, ready and gold widgets start hidden. Only the hire mode shows the gold
			// cost again.
			lready.SetActive(false);
			ltime.SetActive(false);
			icon_time.SetActive(false);
			var icon_gold = GetChild("add_friend_container/money_icon");
			var lgold = GetChild("add_friend_container/txt_money");
			icon_gold.SetActive(false);
			lgold.SetActive(false);
			var lvalue = GetChild("add_friend_container/txt_value");
			var lattack = GetChild("add_friend_container/txt_attack");
			var ldefence = GetChild("add_friend_container/txt_defence");
			var txtLevel = GetChild("add_friend_container/txt_level");
			var txtFrName = GetChild("add_friend_container/txt_name");
			lvalue.GetComponent<UILabel>().text = finfo.rating.ToString();
			lattack.GetComponent<UILabel>().text = finfo.attack.ToString();
			ldefence.GetComponent<UILabel>().text = finfo.armor.ToString();
			txtLevel.GetComponent<UILabel>().text = string.Format(L.T("Lv. {0}"), finfo.level);
			string full_name = UIExtensions.UnescapeName(finfo.name);
			// The social name is appended only when it is non-empty. For example, name "Bob" with
			// soc_name "Rob" gives "Bob(Rob)".
			if (finfo.soc_name != null && finfo.soc_name.Length > 0)
				full_name = full_name + "(" + finfo.soc_name + ")";
			txtFrName.GetComponent<UILabel>().text = full_name;

			var btn = GetChild("add_friend_container/btn_send");
			if (type == 1)
			{
				ltitle.GetComponent<UILabel>().text = L.T("Invite to party");
				ldesc.GetComponent<UILabel>().text = L.T("Do you want to hire this hero again? Invite them to your party!");
				btn.GetChild("txt_send").GetComponent<UILabel>().text = L.T("Invite");
				MakeButton(btn, OnInvite);
			}
			else if (type == 2)
			{
				ltitle.GetComponent<UILabel>().text = L.T("Remove from party");
				ldesc.GetComponent<UILabel>().text = L.T("Do you want to remove this hero from your party?");
				btn.GetChild("txt_send").GetComponent<UILabel>().text = L.T("Remove");
				MakeButton(btn, OnUnfriend);
			}
			else if (type == 3)
			{
				// for_pvp switches the hire wording to team-up wording. The shown cost comes from
				// GetHireCost with the same flag, and DoHire spends exactly that amount.
				ltitle.GetComponent<UILabel>().text = !for_pvp ? L.T("Hire a hero") : L.T("Enlist teammate");
				ldesc.GetComponent<UILabel>().text = !for_pvp ? L.T("Do you want to hire this hero?") : L.T("Do you want to team up with this hero?");
				btn.GetChild("txt_send").GetComponent<UILabel>().text = !for_pvp ? L.T("Hire") : L.T("Enlist");
				icon_gold.SetActive(true);
				lgold.SetActive(true);
				lgold.GetComponent<UILabel>().text = FriendsUI.GetHireCost(for_pvp, finfo).ToString();
				MakeButton(btn, OnHire);
			}

			// set friend photo.
			var photo = GetChild("add_friend_container/photo");
			var tex = GetChild("add_friend_container/tex");
			var uit = tex.GetComponent<UITexture>();
			// The avatar is requested only when the texture slot is empty. The callback can arrive
			// after the window is gone, so it checks Unity's null for the destroyed objects before
			// it writes to them.
			if (uit != null && uit.mainTexture == null)
			{
				AvatarCache.Request(finfo, delegate(Texture2D texture) {
					if (photo == null || uit == null)
						return; // already destroyed.
					uit.mainTexture = texture;
					photo.SetupAvatarBg(finfo);
				});
			}
		}

		void OnInvite(GameObject btn)
		{
			WallHelper.SendInvite(G.self.player.GetSummary(), finfo.player_id);
			CloseSelf();
			// OnAction is optional and runs after the window has closed.
			if (OnAction != null)
				OnAction();
		}
		void OnUnfriend(GameObject btn)
		{
			FriendsList.Remove(finfo.player_id);
			CloseSelf();
			if (OnAction != null)
				OnAction();
		}

		void OnHire(GameObject btn)
		{
			// A confirmation naming the current friend and its level is asked for only outside PvP
			// when a friend is already hired. Accepting it calls DoHire, while PvP hires go
			// straight through.
			if (FriendsUI.IsHired(for_pvp, finfo) && !for_pvp)
			{
				var friend = FriendCharacter.Get();
				UI.ShowChoice(
					string.Format(L.T("A friend is already hired:\n{0} (lvl. {1}).\nHire another one instead?"), friend.name, friend.xp.level),
					L.T("OK"), DoHire, L.T("Cancel"));
				return;
			}
			DoHire();
		}

		/// <summary>
		/// Classifies the target for stats event names. The checks run in order: pvp first, then
		/// the friends list, then the list of an open FriendsUI, and otherwise stranger.
		/// </summary>
		string GetFriendKind(uint player_id)
		{
			if (for_pvp)
				return "pvp";
			if (FriendsList.IsFriend(player_id))
				return "friend";
			var fui = UI.Find<FriendsUI>();
			if (fui != null && fui.IsInList(player_id))
				return "facebook_friend";
			return "stranger";
		}

		/// <summary>
		/// btn defaults to null so OnHire can call this with no arguments.
		/// </summary>
		void DoHire(GameObject btn = null)
		{
			var friend_kind = GetFriendKind(finfo.player_id);
			// The stats event is begun before gold is spent. If Spend fails, the method returns
			// with the event left uncommitted and only sets the gold-buy stats context, so no hire
			// happens.
			NStats.EventBegin("party/hire/" + friend_kind);
			if (!Economics.Spend(EnumEventContext.HIRE_FRIEND, EnumStock.GOLD, FriendsUI.GetHireCost(for_pvp, finfo), false))
			{
				GoldBuyUI.SetStatsContext("party/buy_gold_to_hire/" + friend_kind);
				return;
			}

			if (for_pvp)
				PvpArena.HireFriend(finfo);
			else
				FriendCharacter.Hire(finfo);

			// The friend is shown on the main UI only for a non-PvP hire, after the hire call.
			var main_ui = UI.Find<MainUI>();
			if (main_ui != null && !for_pvp)
				main_ui.ShowFriend(true);

			NStats.EventCommit();
			PromoEvents.RollActivityReward(EnumTownActivity.FRIEND_HIRE);
			
			CloseSelf();
			if (OnAction != null)
				OnAction();
		}

		public delegate void OnActionCb();

		private OnActionCb OnAction;
		private int type;
		private FriendInfo finfo;
		bool for_pvp;
		
		/// <summary>
		/// Opens the dialog in invite mode (type 1). Unfriend and Hire below do the same with types
		/// 2 and 3.
		/// </summary>
		public static void SendInvite(FriendInfo finfo, OnActionCb on_action = null)
		{
			UI.Open<FriendCtlUI>(delegate(FriendCtlUI wnd) {
				wnd.type = 1;
				wnd.finfo = finfo;
				wnd.OnAction = on_action;
			});
		}
		public static void Unfriend(FriendInfo finfo, OnActionCb on_action = null)
		{
			UI.Open<FriendCtlUI>(delegate(FriendCtlUI wnd) {
				wnd.type = 2;
				wnd.finfo = finfo;
				wnd.OnAction = on_action;
			});
		}
		public static void Hire(FriendInfo finfo, OnActionCb on_action = null, bool for_pvp = false)
		{
			UI.Open<FriendCtlUI>(delegate(FriendCtlUI wnd) {
				wnd.type = 3;
				wnd.finfo = finfo;
				wnd.OnAction = on_action;
				wnd.for_pvp = for_pvp;
			});
		}
	}

	/// <summary>
	/// Shows another player's equipment, inventory and abilities through an EquipmentView, together
	/// with a hire button whose state is checked each frame.
	/// </summary>
	public class FriendInfoUI: UIWindow<FriendInfoUI>
	{
		public static readonly string[] PREFABS = new string[] {"friend_info"};

		private EquipmentView<InventoryViewStub> ev;
		private GameObject ui_back;

 		public void Start()
		{
			UI.MarkAsFloater(this);
			UI.MarkExclusive(this);
			UI.Close<CraftUI>();
			UI.Close<StorageUI>();
			LockCountersUIBehind(GetChild("back"));

			ev = new EquipmentView<InventoryViewStub>(this, "front/window", null, finfo);
			ui_back = GetChild("back");
			ui_back.AddComponent<KeepUILayer>();

			// If this player is already the hired friend, the hire button, cost and gold icon are
			// all hidden. The friend's id is cast to uint so it can be compared with player_id.
			if (FriendCharacter.Exists() && (uint)FriendCharacter.Get().id == finfo.player_id)
			{
				GetChild("front/window/friend_panel/hire_gold_btn").SetActive(false);
				GetChild("front/window/friend_panel/txt_gold").SetActive(false);
				GetChild("front/window/friend_panel/gold_icon").SetActive(false);
			}
			else
			{
				// Strangers see the GetHireCost value, or "???" when with_new_version_content is
				// set, and get the gold icon turned on. Others see the raw hire_cost or
				// pvp_hire_cost, and the gold icon is left as the prefab has it.
				if (stranger)
				{
					var tl = GetChild("front/window/friend_panel/txt_gold");
					tl.SetActive(true);
					tl.GetComponent<UILabel>().text = FriendsUI.GetHireCost(for_pvp, finfo).ToString();
					if (ev.with_new_version_content)
						tl.GetComponent<UILabel>().text = "???";
					hire_btn = MakeButton("front/window/friend_panel/hire_gold_btn", OnHire);
					hire_btn.SetActive(true);
					GetChild("front/window/friend_panel/hire_gold_btn/txt_hire").GetComponent<UILabel>().text = L.T("Hire");
					// The button is activated first and then hidden again if the content is newer.
					// Whether it is clickable is decided separately in Update.
					hire_btn.SetActive(ev.with_new_version_content ? false : true);
					GetChild("front/window/friend_panel/gold_icon").SetActive(true);
				}
				else
				{
					var tl = GetChild("front/window/friend_panel/txt_gold");
					tl.SetActive(true);
					tl.GetComponent<UILabel>().text = ((!for_pvp) ? finfo.hire_cost : finfo.pvp_hire_cost).ToString();
					hire_btn = MakeButton("front/window/friend_panel/hire_gold_btn", OnHire);
					hire_btn.SetActive(true);
					GetChild("front/window/friend_panel/hire_gold_btn/txt_hire").GetComponent<UILabel>().text = L.T("Hire");
					hire_btn.SetActive(ev.with_new_version_content ? false : true);
				}
			}

			ev.RefreshEquipment();
			ev.RefreshInventory();
			RefreshAbilities();
		}

		/// <summary>
		/// Hiring goes through the FriendCtlUI confirm dialog with no follow-up action.
		/// </summary>
		void OnHire(GameObject go)
		{
			FriendCtlUI.Hire(finfo, null, for_pvp);
		}

		void OnChat(GameObject go)
		{
			UI.Open<ChatUI>(delegate(ChatUI ui) {
				ui.InitPrivate(finfo.player_id, finfo.name);
			});
		}


		public void LateUpdate()
		{
			if (ev != null)
				ev.LateUpdate();
		}

		public void Update()
		{
			if (hire_btn != null && finfo != null)
			{
				// The limit id combines the hire_friend limit with the player id, so the hire
				// limit is counted per target player.
				LimitId id = GameExtensions.AsId(EnumLimit.hire_friend, finfo.player_id);
				// The button is re-enabled or disabled every frame, so it follows limit, ban and
				// CanHire changes while the window is open.
				hire_btn.Enable(!Limits.Reached(id) && !finfo.is_banned && FriendsUI.CanHire(for_pvp, finfo));
			}

			if (ev != null)
				ev.Update();
		}

		public override void OnRelease()
		{
			// ev is destroyed before the base release and then nulled, so Update and LateUpdate
			// skip it afterwards.
			ev.Destruct();
			ev = null;
			base.OnRelease();
		}

		//==========================================================================

		public void RefreshAbilities()
		{
			// Panels are named one-based. For example, idx 0 maps to "ability1" and idx 2 maps to
			// "ability3".
			for (int idx=0; idx<Abilities.SET_SIZE; idx++)
			{
				GameObject pnl = GetChildRecursive("ability" + (idx+1));

				InventoryItem item = ev.player.abilities.GetAsItem(idx);
				var icon = pnl.GetChild("icon");
				var frame = pnl.GetChild("frame");

				// AddComponentOnce lets repeated refreshes reuse the item reference and info
				// components instead of stacking new ones.
				pnl.AddComponentOnce<InventoryItemRef>().item = item;

				var iic = pnl.AddComponentOnce<ItemInfoComponent>();
				iic.onOpened = SetupItemInfo;
				iic.Refresh();

				ProtoAbility pa = item.GetGemAbility();

				// A slot with no gem ability counts as empty. Its icon, frame, level and collider
				// are hidden, so it cannot be clicked.
				bool is_empty = pa == null;

				icon.SetActive(!is_empty);
				frame.SetActive(!is_empty);
				pnl.collider.enabled = !is_empty;

				var lbLevel = pnl.GetChild("txt_level");
				var valBg = pnl.GetChild("value_bgr");
				lbLevel.SetActive(!is_empty);
				valBg.SetActive(!is_empty);
				if (!is_empty)
					lbLevel.SetText(fmt.FmtClasse((item.proto as ProtoGem).evolve_class));

				if (!is_empty)
				{
					SetAtlasIcon(icon, pa.icon);
					UIWindowBase.MakeAbilityFrame(frame, item.proto as ProtoGem);
				}
			}
		}

		/// <summary>
		/// Item info windows opened from these ability slots are marked as not owned by the player.
		/// </summary>
		private static void SetupItemInfo(ItemInfoUI ui)
		{
			ui.item_owned = false;
		}

		//==========================================================================

		public static void Show(FriendInfo finfo, bool stranger = true, bool for_pvp = false)
		{
			UI.Open<FriendInfoUI>(delegate(FriendInfoUI wnd) {
				wnd.finfo = finfo;
				wnd.stranger = stranger;
				wnd.for_pvp = for_pvp;
			});
		}

		//==========================================================================

		private FriendInfo finfo;
		private GameObject hire_btn;
		private bool stranger;
		bool for_pvp;
	}

	/// <summary>
	/// Reuses row objects: the template itself is slot 0, and extra slots are cloned on demand.
	/// Call Get once per row, then Done once. For example, with 3 pooled slots and a 2-row page,
	/// slots 0 and 1 are shown and Done hides slot 2.
	/// </summary>
	public class SlotPool
	{
		private GameObject tpl;
		private int cur_idx;

		public List<GameObject> slots { get; private set; }

		public SlotPool(GameObject tpl)
		{
			slots = new List<GameObject>();
			this.tpl = tpl;
			slots.Add(tpl);
			cur_idx = 0;
		}

		public GameObject Get()
		{
			if (cur_idx >= slots.Count)
				slots.Add(G.CloneTpl(tpl));
			GameObject ret = slots[cur_idx];
			ret.SetActive(true);
			++cur_idx;
			return ret;
		}

		public void Done()
		{
			for (int i = cur_idx; i < slots.Count; i++)
				slots[i].SetActive(false);
			cur_idx = 0;
		}
	}

	/// <summary>
	/// Lists invitable social-network friends PAGE_SIZE at a time. It loads each page
	/// asynchronously and shows a preloader while the request is pending.
	/// </summary>
	public class VkInviteUI : UIWindow<VkInviteUI>
	{
		public static readonly string[] PREFABS = new string[] { "friends_vk_window" };
		private static readonly int PAGE_SIZE = 7;

		private void Start()
		{
			UI.MarkAsFloater(this);
			UI.MarkExclusive(this);
			MakeButton("close_btn", CloseSelf);

			GetChild("txt_title").SetText(L.T("Invite Friends"));

			GetChild("scrollbar").SetActive(false);

			grid_go = GetChild("scroll_view/grid");
			grid = grid_go.GetComponent<UIGrid>();
			GetChild("scroll_view").GetComponent<UIScrollView>().enabled = false;
			preloader = GetChild("round");
			left = GetChild("left_btn");
			right = GetChild("right_btn");
			MakeButton(left, PrevPage);
			MakeButton(right, NextPage);
			// The grid's "string" child is the row template and becomes the pool's first slot.
			slots = new SlotPool(grid_go.GetChild("string"));
			LoadPage(0);
		}

		private void LoadPage(int idx)
		{
			// Navigation and the grid stay hidden until a page arrives. The offset is page times
			// size, so page 2 asks for 7 friends starting at 14.
			left.SetActive(false);
			right.SetActive(false);
			grid_go.SetActive(false);
			preloader.SetActive(true);
			curr_page = idx;
			++curr_req_code;
			G.self.socnet.VkGetInvitableFriends(OnPageLoaded, PAGE_SIZE, curr_page * PAGE_SIZE, curr_req_code);
		}

		/// <summary>
		/// Each load bumps this code, and responses carrying an older code are dropped, so only the
		/// latest page request is shown. It is static because the response handler is static and
		/// finds the window through UI.Find.
		/// </summary>
		private static int curr_req_code = 1000;

		private static void OnPageLoaded(SocNetResult res, List<SocNetFriend> friends, int friends_total, int req_code)
		{
			if (req_code != curr_req_code)
				return;
			var wnd = UI.Find<VkInviteUI>();
			if (wnd != null)
				wnd.HandlePage(res, friends, friends_total);
		}

		private void HandlePage(SocNetResult res, List<SocNetFriend> friends, int friends_total)
		{
			preloader.SetActive(false);
			// Failure leaves the grid and arrows hidden. ERROR shows a message, and any other
			// non-success result returns silently.
			if (res == SocNetResult.ERROR)
			{
				UI.ShowError(L.T("Error"), L.T("Failed to get a list of friends. Check network connection and try again."));
				return;
			}
			if (res != SocNetResult.SUCCESS)
				return;

			left.SetActive(curr_page > 0);
			// Next is shown only if friends remain past this page. With 14 friends in total, page
			// 1 gives (1+1)*7 = 14, which is not below 14, so the arrow is hidden.
			right.SetActive((curr_page + 1) * PAGE_SIZE < friends_total);
			grid_go.SetActive(true);

			page_contents.Clear();
			page_contents.AddRange(friends);
			for (int i = 0; i < page_contents.Count; i++)
			{
				SocNetFriend f = page_contents[i];
				var slot = slots.Get();
				// Place numbers run across pages and start at one. For example, page 1, row 0
				// shows 8.
				slot.GetChild("txt_place").SetText((curr_page * PAGE_SIZE + i + 1).ToString());
				slot.GetChild("txt_name").SetText(f.name);

				// The slot records its friend id. The avatar callback compares against it because
				// the slot may be reused for another friend before the image arrives.
				slot.AddComponentOnce<StringDataComponent>().data = f.id;
				var tex = slot.GetChild("photo").GetComponent<UITexture>();
				AvatarCache.RetrieveSocAvatar(f.id, delegate (Texture2D texture)
				{
					if (slot != null && f.id == slot.GetComponent<StringDataComponent>().data)
						tex.mainTexture = texture;
				});
				var btn_invite = slot.GetChild("invite_btn");
				btn_invite.Enable(true);
				// The row index is read back by Invite to find the friend in page_contents.
				btn_invite.SetIndex(i);  // used for callback
				MakeButton(btn_invite, Invite);
			}
			slots.Done();
			grid.Reposition();
		}

		private void NextPage(GameObject btn)
		{
			LoadPage(++curr_page);
		}

		private void PrevPage(GameObject btn)
		{
			LoadPage(--curr_page);
		}

		private void Invite(GameObject btn)
		{
			// The button stays disabled until OnInvite finds this friend's slot and re-enables it.
			btn.Enable(false);
			int idx = btn.GetIndex();
			var f = page_contents[idx];
			// send invite VK message
			G.self.socnet.VkInvite(OnInvite, f.id, invite_text);
		}

		readonly string invite_text = L.T("Join The Good Fight!") + " " + L.T("I want You for the Guild of Heroes! Together against the Armies of Darkness!");

		/// <summary>
		/// Re-enables the invite button of any pooled slot holding user_id, hidden slots included.
		/// On success it logs a stats event and, if a slot matched, reloads the current page so the
		/// list is fetched again.
		/// </summary>
		private static void OnInvite(SocNetResult res, string user_id)
		{
			G.AndroidMakeImmersive();
			bool changed = false;
			var wnd = UI.Find<VkInviteUI>();
			if (wnd != null)
			{
				for (int i = 0; i < wnd.slots.slots.Count; i++)
				{
					var slot = wnd.slots.slots[i];
					if (slot.GetComponent<StringDataComponent>().data != user_id)
						continue;
					changed = true;
					var btn_invite = slot.GetChild("invite_btn");
					btn_invite.Enable(true);
				}
			}
			if (res == SocNetResult.SUCCESS)
			{
				NStats.Event("vk/invite_friend");
				if (changed)  // already invited
					wnd.LoadPage(wnd.curr_page);
			}
			else if (res == SocNetResult.ERROR)
			{
				UI.ShowError(L.T("Error"), L.T("Failed to invite user. Please try again later."));
			}
		}

		private GameObject grid_go;
		private GameObject preloader;
		private GameObject left;
		private GameObject right;
		private UIGrid grid;
		private SlotPool slots;
		private int curr_page;
		List<SocNetFriend> page_contents = new List<SocNetFriend>(PAGE_SIZE);

		public static void Show()
		{
			UI.Open<VkInviteUI>();
		}
	}

	/// <summary>
	/// A static notice that a buddy is needed to open a crystal chest, closed by either button.
	/// </summary>
	public class FriendNeedUI : UIWindow<FriendNeedUI>
	{
		public static readonly string[] PREFABS = new string[] { "friend_need" };

		private void Start()
		{
			UI.MarkAsFloater(this);
			UI.MarkExclusive(this);
			MakeButton("close_btn", CloseSelf);
			MakeButton("ok_btn", CloseSelf);
			GetChild("txt_title").SetText(L.T("You need a buddy"));
			GetChild("txt_description").SetText(L.T("You cannot activate a crystal chest without a buddy."));
			GetChild("txt_text").SetText(L.T("You should hire a hero in Town's Tavern and bring him here to get a loot from this chest."));
		}
	}

	/// <summary>
	/// Opens an item info window for its object after a 0.2-second real-time wait, unless a double
	/// click cancels it. Clicking the slot whose window is already open closes that window instead.
	/// </summary>
	public class ItemInfoComponent : MonoBehaviour
	{
		public delegate void InfoWindowSetupDelegate(ItemInfoUI ui);

		public void Refresh()
		{
			// Handlers are removed before being added, so calling Refresh repeatedly leaves
			// exactly one of each.
			UIEventListener.Get(gameObject).onClick -= OnItemClick;
			UIEventListener.Get(gameObject).onDoubleClick -= OnItemDoubleClick;
			UIEventListener.Get(gameObject).onClick += OnItemClick;
			UIEventListener.Get(gameObject).onDoubleClick += OnItemDoubleClick;
		}

		private void Start()
		{
			Refresh();
		}

		private void OnItemDoubleClick(GameObject slot)
		{
			// Clearing the flag tells a pending DoItemInfo that this was a double click, so it
			// exits without opening anything.
			if (enabled)
				slot_clicked_once = false;
		}

		private void OnItemClick(GameObject slot)
		{
			if (!enabled)
				return;
			StartCoroutine(DoItemInfo(slot));
		}

		private System.Collections.IEnumerator DoItemInfo(GameObject slot)
		{
			ItemInfoUI curr_wnd = UI.FindItemInfo();
			// This is captured before the wait so the click can toggle: if this slot's window was
			// open, it is closed and not reopened.
			bool similar_wnd_opened = curr_wnd != null && curr_wnd.source == slot;
			// A second click during the wait does not start another window.
			if (slot_clicked_once)
				yield break;
			slot_clicked_once = true;
			yield return StartCoroutine(G.WaitForRealSeconds(0.2f));
			if (!slot_clicked_once)   // double-click?
				yield break;
			slot_clicked_once = false;
			if (slot == null || !enabled)
				yield break;
			ItemInfoUI wnd = UI.FindItemInfo();
			if (wnd != null)
				UI.Close(wnd);
			if (similar_wnd_opened)
				yield break;

			var iref = slot.GetComponent<InventoryItemRef>();
			// A missing reference or proto_id 0 counts as an empty slot, so no window opens.
			if (iref == null || iref.item.proto_id == 0)
				yield break;

			wnd = UI.ShowItemInfo(slot.transform, iref);
			wnd.source = slot;
			var selection = slot.FindChild("selection");
			if (selection)
				selection.SetActive(true);
			// onOpened lets the owner adjust the new window, as FriendInfoUI does by marking items
			// not owned.
			if (onOpened != null)
				onOpened(wnd);
        }

		private bool slot_clicked_once = false;

		public InfoWindowSetupDelegate onOpened;
	}
}
