using System.Collections.Generic;
using UnityEngine;

namespace game {
	/// <summary>
	/// The HUD that G keeps open in the town and in locations: the hero's ability slots
	/// ("slots/slotN", N counting the non-healing abilities, which the hero uses on a tap) and the
	/// healing one ("heal_slot"), the hired friend's portrait, and the buttons that open the bag,
	/// mailbox, offers, chat, friends, map, pause (options in the town) and (in a development build) debug
	/// windows. drag_surf takes items dragged out of windows onto the ground; btn_bag is where collected loot flies to.
	/// </summary>
	public class MainUI : UIWindow<MainUI> {
		public static readonly string[] PREFABS = new string[] { "main_ui", "item_icons_Atlas" };

		public GameObject btn_bag;
		public GameObject drag_surf;
		public GameObject tween_target_slot;
		public UILabel health_counter;

		List<GameObject> slots = new List<GameObject>();
		GameObject friend;
		Abilities abilities;

		void Start() {
			overlaps_main_hud = false;

			btn_bag = MakeButton("btn_bag", OnBag);
			MakeButton("btn_mail", OnMail);
			MakeButton("btn_offers", OnOffers);
			MakeButton("btn_chat", OnChat);
			MakeButton("btn_friends", OnFriends);
			MakeButton("btn_map", OnMap);
			MakeButton("btn_pause", OnPause);
			MakeButton("btn_options", UI.ShowOptions);
			MakeButton("btn_debug", OnDebug);
			HandleLanguageChange();
			bool in_town = G.self.IsInTown();
			GetChild("btn_map").SetActive(in_town);
			GetChild("btn_pause").SetActive(!in_town);
			GetChild("btn_debug").SetActive(Debug.isDebugBuild);
			// In the town, where there is no pause, Options open from the HUD.
			GetChild("btn_options").SetActive(in_town);

			drag_surf = GetChild("drag_surf");
			drag_surf.SetActive(false);
			tween_target_slot = GetChild("tween_target_slot");
			health_counter = GetChild("health_counter").GetComponent<UILabel>();
			health_counter.gameObject.SetActive(DebugUI.show_hp);

			friend = MakeButton("friend", OnFriend);
			ShowFriend(FriendCharacter.Exists(), false);
			// The active boosters' panel stays open with the HUD (the map and the bag hide it while open).
			BoosterPanel.Push();

			OnPlayerSpawned();
		}

		public override void HandleLanguageChange() {
			ChildText("btn_bag/txt_bag", L.T("Inventory"));
			ChildText("btn_mail/txt_mail", L.T("Mail"));
			ChildText("btn_offers/txt_offers", L.T("Offers"));
			ChildText("btn_chat/txt_chat", L.T("Chat"));
			ChildText("btn_friends/txt_friends", L.T("Friends"));
			ChildText("btn_map/txt_map", L.T("Map"));
			ChildText("btn_pause/txt_pause", L.T("Pause"));
			ChildText("btn_options/txt_options", L.T("Options"));
			ChildText("btn_debug/txt_debug", L.T("Debug"));
		}

		/// <summary>
		/// The hero (re)appeared: the slots follow its abilities.
		/// </summary>
		public void OnPlayerSpawned() {
			if (abilities != null)
				abilities.OnChange -= RefreshSlots;
			abilities = G.self.player.abilities;
			abilities.OnChange += RefreshSlots;
			RefreshSlots();
		}

		public List<GameObject> GetSlots() {
			return slots;
		}

		void RefreshSlots() {
			slots.Clear();
			bool heal_found = false;
			GameObject heal_slot = GetChild("heal_slot");
			int idx = 0;
			for (int n = 1; n <= Abilities.MAX; ++idx) {
				Ability ab = abilities.At(idx);
				if (ab != null && ab.is_healing) {
					if (!heal_found)
						FillSlot(heal_slot, ab, idx);
					heal_found = true;
					continue;
				}
				FillSlot(GetChild("slots/slot" + n), ab, idx);
				++n;
			}
			if (!heal_found)
				FillSlot(heal_slot, null, -1);
		}

		void FillSlot(GameObject slot, Ability ab, int idx) {
			slot.SetActive(ab != null);
			if (ab == null)
				return;
			slot.SetIndex(idx);
			slot.AddComponentOnce<ConfComponent>().conf = ab.proto;
			SetAtlasIcon(slot.GetChild("icon"), ab.proto.icon);
			slot.GetChild("selection").SetActive(false);
			MakeButton(slot, OnSlot);
			slots.Add(slot);
		}

		void OnSlot(GameObject slot) {
			G.self.player.UseAbility(slot.GetIndex());
		}

		void Update() {
			// Closed this frame (released, destroyed at its end).
			if (abilities == null)
				return;
			for (int i = 0; i < slots.Count; ++i) {
				Ability ab = abilities.At(slots[i].GetIndex());
				if (ab != null)
					slots[i].GetChild("cooldown").GetComponent<UISprite>().fillAmount = ab.GetCooldownPercent();
			}
			if (health_counter.gameObject.activeSelf) {
				CombatUnit cu = G.self.player.combat;
				health_counter.text = cu.HP + "/" + cu.HP_MAX;
			}
		}

		/// <summary>
		/// A restored ability's slot lights up.
		/// </summary>
		public void HighlightAbilitySlot(Ability ab) {
			for (int i = 0; i < slots.Count; ++i) {
				if (slots[i].GetIndex() == ab.index)
					slots[i].GetChild("selection").SetActive(true);
			}
		}

		public void SetMailShining(bool on) {
			GetChild("btn_mail/shining").SetActive(on);
		}

		public void ShowFriend(bool HasHiredFriend, bool in_anim = true) {
			friend.SetActive(HasHiredFriend);
			if (HasHiredFriend && in_anim) {
				friend.GetComponent<UIWidget>().alpha = 0f;
				TweenAlpha.Begin(friend, 0.3f, 1f);
			}
		}

		/// <summary>
		/// value is the share of the hired friend's time that is left.
		/// </summary>
		public void OnFriendTimerTick(float value) {
			friend.GetChild("timer").GetComponent<UISprite>().fillAmount = Mathf.Clamp01(value);
		}

		// The hired friend's portrait calls him to the hero's side.
		void OnFriend(GameObject btn) {
			if (FriendCharacter.Exists() && !FriendCharacter.IsSummoned())
				FriendCharacter.Summon();
		}

		void OnBag(GameObject btn) {
			UI.Toggle<EquipmentUI>();
		}

		void OnMail(GameObject btn) {
			UI.Open<MailboxUI>();
		}

		void OnOffers(GameObject btn) {
			UI.Open<SpecialOffersUI>();
		}

		void OnChat(GameObject btn) {
			UI.Open<ChatUI>();
		}

		void OnFriends(GameObject btn) {
			FriendsUI.Show(false);
		}

		void OnMap(GameObject btn) {
			UI.Open<MapUI>();
		}

		void OnPause(GameObject btn) {
			UI.Open<PauseUI>();
		}

		void OnDebug(GameObject btn) {
			UI.Toggle<DebugUI>();
		}

		public override void OnRelease() {
			if (abilities != null)
				abilities.OnChange -= RefreshSlots;
			abilities = null;
			BoosterPanel.Pop();
			base.OnRelease();
		}
	}
}
