/*
 * Shows a window with Party, Friends and Strangers tabs for viewing, hiring, chatting with and
 * removing other players. Start wires the tabs and buttons, then GetFriends runs RequestFriends on
 * G.self. Its callbacks find the open window, and FillFriendsAndParty splits the results into
 * players_in_game (from_game) and players_soc (from_soc) before refreshing the state and the
 * active tab. RefreshFriends points players at the list it draws and sorts that list in place, so
 * row indices stored on rows and in the menu index into it. LateUpdate loads avatars once rows
 * scroll into view, and for_pvp switches hire rules, costs and labels to the PvP arena.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace game {
public class FriendsUI : UIWindow<FriendsUI> {
  public static readonly string[] PREFABS = new string [] { "friends_window" };

  /// <summary>
  /// Menu sprite height as laid out in Start; ShowMenu restores it before shrinking the menu for
  /// hidden rows.
  /// </summary>
  int original_height_menu;
  /// <summary>
  /// Set by CheckSocButtons to the connect and community buttons of main_soc_net only; Start's
  /// labelling and wiring of these two fields needs that to have happened first.
  /// </summary>
  GameObject connect_btn;
  GameObject community_btn;
  GameObject scroll_view;
  GameObject scrollbar;
  GameObject invite_btn;
  GameObject banner;
  GameObject banner_party;
  GameObject banner_friends;
  GameObject banner_strangers;
  GameObject party_friends_btn;
  GameObject party_strangers_btn;
  GameObject txt_description;
  GameObject txt_friends_description;
  GameObject menu;
  VkGroupJoinHandler join_handler;
  /// <summary>
  /// Row objects cloned by RefreshFriends; they are destroyed and the list cleared on each rebuild.
  /// </summary>
  List<GameObject> slots = new List<GameObject>();
  /// <summary>
  /// Avatar holders still waiting for a texture; LateUpdate removes each one after filling it.
  /// </summary>
  List<GameObject> photos = new List<GameObject>();
  UIPanel clip_panel;
  /// <summary>
  /// Whichever list RefreshFriends last drew, or the one OnFriends set; null means the friends
  /// request failed. ShowMenu, OnShow and the hire, chat and unfriend handlers all index it by row
  /// index, so it must stay the list those rows were built from.
  /// </summary>
  List<FriendInfo> players;
  /// <summary>
  /// Filled by appending in FillFriendsAndParty and cleared by GetFriends before each request.
  /// </summary>
  List<FriendInfo> players_in_game = new List<FriendInfo>();
  List<FriendInfo> players_soc = new List<FriendInfo>();
  EnumSocialNetwork main_soc_net;
  TabMgr<EnumTab> tabs;

  enum State {
    NOT_CONNECTED,
    CONNECTING,
    GETTING_FRIENDS,
    FAILED_TO_GET_FRIENDS,
    CONNECTED_NO_FRIENDS,
    CONNECTED_WITH_FRIENDS,
  };

  /// <summary>
  /// Static, so every window instance shares it: a second RequestFriends started while one is
  /// running stops at once, and while logged in DecideState reports GETTING_FRIENDS until both
  /// requests finish.
  /// </summary>
  static bool friend_request_in_progress = false;

  void Start() {
    UI.MarkAsFloater(this);
    UI.MarkExclusive(this);
    MakeButton("close_btn", CloseSelf);

    GetChild("txt_title").GetComponent<UILabel>().text = L.T("The Tavern Friends");

    // Both CheckSocButtons calls must run before Start labels and wires connect_btn and
    // community_btn, since only they assign those fields.
    main_soc_net = G.self.all_soc_nets.GetMainNetwork();
    CheckSocButtons(GetChild("party/friends_tab/connect_btn"),
                    GetChild("party/friends_tab/facebook_btn"),
                    EnumSocialNetwork.FB);
    CheckSocButtons(GetChild("party/friends_tab/vk_btn"),
                    GetChild("party/friends_tab/vk_community_btn"),
                    EnumSocialNetwork.VK);

    banner = this.GetChild("banner");
    banner_party = this.GetChild("banner3");
    banner_friends = this.GetChild("banner1");
    banner_strangers = this.GetChild("banner2");
    txt_description = this.GetChild("txt_description");
    party_friends_btn = this.GetChild("friends_btn");
    party_strangers_btn = this.GetChild("strangers_btn");

    // FillTab is the tab callback; the tab order here matches the EnumTab values and tabs_objects.
    tabs = new TabMgr<EnumTab>(this, GetChild("party"), FillTab);
    tabs.MakeTab("tab1", L.T("Party"), EnumTab.PARTY);
    tabs.MakeTab("tab2", L.T("Friends"), EnumTab.FRIENDS);
    tabs.MakeTab("tab3", L.T("Strangers"), EnumTab.STRANGERS);
    tabs.ActivateTab(0);

    party_friends_btn.GetChild("txt_friends_btn").SetText(L.T("Friends"));
    party_strangers_btn.GetChild("txt_strangers_btn").SetText(L.T("Strangers"));

    // The party tab's shortcut buttons switch to the Friends (1) and Strangers (2) tabs.
    MakeButton(party_friends_btn, (GameObject src) => { 
        tabs.ActivateTab(1);
      });
    MakeButton(party_strangers_btn, (GameObject src) => { 
        tabs.ActivateTab(2);
      });
      
    // Root-level copies of these objects are hidden; the ones under party/ are used instead.
    GetChild("scroll_view").SetActive(false);
    GetChild("party").SetActive(true);
    GetChild("connect_btn").SetActive(false);
    GetChild("facebook_btn").SetActive(false);
    GetChild("vk_btn").SetActive(false);
    GetChild("vk_community_btn").SetActive(false);
    GetChild("invite_btn").SetActive(false);

    scroll_view = GetChild("party/scroll_view_party");
    scrollbar = GetChild("party/scrollbar_party");
    invite_btn = GetChild("party/friends_tab/invite_btn");    
    txt_friends_description=GetChild("party/friends_tab/txt_description");
    txt_friends_description.SetActive(true);
    menu = GetChild("menu");
    menu.SetActive(false);

    // Scrolling closes any open row menu, since ShowMenu places it relative to its row.
    EventDelegate.Add(
      scrollbar.GetComponent<UIScrollBar>().onChange,
      OnChangedScrollbar);

    connect_btn.GetChild(0).SetText(L.T("Connect"));
    MakeButton(connect_btn, ConnectToSocNet);

    community_btn.GetChild(0).SetText(L.T("Join community"));
    MakeButton(community_btn, JoinCommunity);

    invite_btn.GetChild("txt_invite_btn").SetText(L.T("Invite friends"));
    MakeButton(invite_btn, InviteFriends);
    clip_panel = scroll_view.GetComponent<UIPanel>();
    // Reactivates the tab in current_tab now that the scroll view, scrollbar, menu and clip panel
    // references exist; FillTab updates current_tab on each activation.
    tabs.ActivateTab((int)current_tab);

    // The fetch starts only after menu and the references SetState checks are assigned; otherwise
    // SetState would return without updating anything.
    GetFriends();

    if (Limits.IncIfNotReached(EnumLimit.ask_name.AsId(0))) {
      UI.Open<NameUI>();
    }
    // Read after the menu is hidden, as the baseline height for ShowMenu.
    original_height_menu = menu.GetComponent<UISprite>().height; ;
  }

  /// <summary>
  /// Fills at most three cards, card1 to card3, from info, skipping the player's own entry, and
  /// hides any cards left unused. For example, with info = [me, A, B], A goes to card1, B to card2
  /// and card3 is hidden; with five other players only the first three are shown.
  /// </summary>
  void FillHireList(GameObject hire_list, string title, List<FriendInfo> info) {
    hire_list.GetChild("list/category/txt_level").SetText(title);

    var j = 0;
    for (int i = 0; i !=info.Count && j != 3;i++){
      if (info[i].is_me) continue;
      // j++ +1 takes the 1-based card number and then counts the card as used.
      var loot = hire_list.GetChild("list/card"+(j++ +1));
      loot.GetChild("txt_name").SetText(info[i].name.UnescapeName());
      loot.GetChild("txt_level").SetText(L.T("Level ") + info[i].level.ToString());
      loot.GetChild("txt_attack").SetText(info[i].attack.ToString());
      loot.GetChild("txt_defence").SetText(info[i].armor.ToString());
      loot.GetChild("txt_rating_amount").SetText(info[i].rating.ToString());

      loot.GetChild("hire_btn").AddComponentOnce<FriendInfoRef>().finfo = info[i];

      var photo = loot.GetChild("opponent/photo").GetComponent<UISprite>();
      // A copy of i, so each avatar callback sees its own index; a for-loop variable is shared by
      // the closures of all iterations.
      var avatar_index = i;
      AvatarCache.Request(info[avatar_index], delegate(Texture2D texture) {
          // The card may be destroyed before the avatar arrives, and a destroyed Unity object
          // compares equal to null.
          if (photo == null)
            return;

          // The texture is laid over the sprite's object with the same size and depth, so it
          // covers the placeholder sprite.
          var tt = photo.gameObject.AddComponentOnce<UITexture>();

          tt.enabled = true;
          tt.width = photo.width;
          tt.height = photo.height;
          tt.depth = photo.depth;

          tt.mainTexture = texture;
          photo.gameObject.SetupAvatarBg(info[avatar_index]);
        });

      var icon = loot.GetChild("opponent/type").GetComponent<UISprite>();
      EnumWeaponType wt = info[i].summary.weapon_type;
      // Any weapon type other than ranged or magic gets the melee icon.
      if (wt == EnumWeaponType.RANGED)
        icon.spriteName = "bow_icon";
      else if (wt == EnumWeaponType.MAGIC)
        icon.spriteName = "staff_icon";
      else
        icon.spriteName = "meele_icon";

      MakeButton(loot.GetChild("hire_btn"),OnHireFromList);

    }

    for (;j!=3; j++) {
      var loot = hire_list.GetChild("list/card"+(j+1));
      loot.SetActive(false);
    }

  }

  /// <summary>
  /// Shows up to six strangers, skipping the player's own entry and those with newer_version, and
  /// reuses existing grid children before cloning the template. j counts accepted entries and can
  /// reach 7 when the loop breaks, hence the Math.Min in the hiding loop. Example: 9 valid
  /// strangers fill children 0 to 5 and hide any from 6 up; 2 valid ones fill children 0 and 1 and
  /// hide the rest.
  /// </summary>
  private void FillStrangers(GameObject tab) {
    // With no strangers at all, the whole tab object is hidden and nothing is filled.
    if (Stranger.info.Count == 0) {
      tab.SetActive(false);
      return;
    }
    var j = 0;
    var card_grid = tab.GetChild("grid_card");
    var tpl = tab.GetChild("grid_card/card");
    for (int i = 0; i != Stranger.info.Count; i++) {
      var info = Stranger.info[i];
      if (info.is_me) continue;
      if (info.newer_version) continue;
      ++j;
      if (j > 6) break;
      GameObject card = null;
      // The template is itself a grid child, so the first accepted stranger reuses it, and clones
      // are made only once the existing children run out.
      if(card_grid.transform.childCount > j - 1) {
        card = card_grid.transform.GetChild(j - 1).gameObject;
        card.SetActive(true);
      } else {
        card = CloneTpl(tpl);
      }
      card.GetChild("txt_name").SetText(info.name.UnescapeName());
      card.GetChild("txt_level").SetText(L.T("Level ") + info.level.ToString());
      card.GetChild("txt_attack").SetText(info.attack.ToString());
      card.GetChild("txt_defence").SetText(info.armor.ToString());
      card.GetChild("txt_rating_amount").SetText(info.rating.ToString());
      card.GetChild("hire_btn").AddComponentOnce<FriendInfoRef>().finfo = info;
      card.GetChild("hire_btn/txt_hire").SetText(L.T("Hire"));
      var photo = card.GetChild("opponent/photo").GetComponent<UISprite>();
      AvatarCache.Request(info, delegate(Texture2D texture) {
          if (photo == null)
            return;

          var tt = photo.gameObject.AddComponentOnce<UITexture>();

          tt.enabled = true;
          tt.width = photo.width;
          tt.height = photo.height;
          tt.depth = photo.depth;

          tt.mainTexture = texture;
          photo.gameObject.SetupAvatarBg(info);
        });

      var icon = card.GetChild("opponent/type").GetComponent<UISprite>();
      EnumWeaponType wt = info.summary.weapon_type;
      if (wt == EnumWeaponType.RANGED)
        icon.spriteName = "bow_icon";
      else if (wt == EnumWeaponType.MAGIC)
        icon.spriteName = "staff_icon";
      else
        icon.spriteName = "meele_icon";
      MakeButton(card.GetChild("hire_btn"), OnHireFromList);
    }
    // Deactivates leftover cards from an earlier, longer fill.
    for (int k = Math.Min(j, 6); k < card_grid.transform.childCount; k++) {
      card_grid.transform.GetChild(k).gameObject.SetActive(false);
    }
    // Lays out the grid again after cards are shown or hidden.
    card_grid.GetComponent<UIGrid>().Reposition();
  }

  /// <summary>
  /// Runs only for the tab being activated. It hides all three tab roots, shows the one at index
  /// st.content in tabs_objects and records it in current_tab. It then sets the banners and hint
  /// text for that tab and rebuilds its list: Party and Friends go through RefreshFriends with
  /// players_in_game or players_soc, and Strangers through FillStrangers.
  /// </summary>
  private void FillTab(TabMgr<EnumTab>.Tab st, bool is_active) {
    if (!is_active) return;
    for (int i = 0; i < tabs_objects.Length; i++) {
    GetChild(tabs_objects[i]).SetActive(false);
    }
    var tab = GetChild(tabs_objects[(int)st.content]);
    tab.SetActive(true);
    current_tab = st.content;
    
    if (menu != null) {
        menu.SetActive(false);
    }
    party_strangers_btn.SetActive(false);
    party_friends_btn.SetActive(false);
    if(st.content == EnumTab.PARTY) {
      // A list of one entry or fewer counts as empty here, as in DecideState and SetState, so the
      // banner, the hint and the shortcut buttons appear.
      var showBanner = (players_in_game == null || players_in_game.Count <= 1);
      banner_party.SetActive(showBanner);
      banner_friends.SetActive(false);
      banner.SetActive(false);
      banner_strangers.SetActive(false);
      txt_description.SetActive(showBanner);
      txt_description.SetText(L.T("Hire a friend from Facebook or stranger from the town to add them to your party"));
      
      party_strangers_btn.SetActive(showBanner);
      party_friends_btn.SetActive(showBanner);
      
      RefreshFriends(GetChild("party/scroll_view_party"), players_in_game);      
      return;
    }
    if (st.content == EnumTab.FRIENDS) {
      banner_friends.SetActive(players_in_game == null || players_soc.Count <= 1);
      banner_party.SetActive(false);
      banner_strangers.SetActive(false);
      banner.SetActive(false);
      txt_description.SetActive(false);
      
      // Runs again on each Friends activation, so only the main network's connect and community
      // buttons show.
      CheckSocButtons(GetChild("party/friends_tab/connect_btn"),
                      GetChild("party/friends_tab/facebook_btn"),
                      EnumSocialNetwork.FB);
      CheckSocButtons(GetChild("party/friends_tab/vk_btn"),
                      GetChild("party/friends_tab/vk_community_btn"),
                      EnumSocialNetwork.VK);
      
      RefreshFriends(GetChild("party/friends_tab/scroll_view_friends"), players_soc);      
      return;
    }
    if (st.content == EnumTab.STRANGERS) {
      banner_strangers.SetActive(Stranger.info.Count == 0);
      banner_friends.SetActive(false);
      banner_party.SetActive(false);
      banner.SetActive(false);
      // The hint about the internet connection shows only while there are no strangers.
      txt_description.SetActive(Stranger.info.Count == 0);
      txt_description.SetText(L.T("Strangers appear in town when your device is connected to the Internet. If you don't see them here, please check your Internet connection."));
      FillStrangers(tab);
    }
  }
  /// <summary>
  /// Shows connect and join only if cur_net is main_soc_net, and then makes them the buttons the
  /// other handlers use; for any other network both are hidden and the fields keep their values.
  /// </summary>
  void CheckSocButtons(GameObject connect, GameObject join, EnumSocialNetwork cur_net) {
    var answer = cur_net == main_soc_net;
    connect.SetActive(answer);
    join.SetActive(answer);
    if (answer) {
      connect_btn = connect;
      community_btn = join;
    }
  }
  void OnChangedScrollbar() {
    menu.SetActive(false);
  }
  /// <summary>
  /// Opens the info view for the row whose index ShowMenu stored in the menu's IdRef.
  /// </summary>
  void OnShow(GameObject go) {
    menu.SetActive(false);
    int index = (int)menu.GetComponent<IdRef>().id;
    var finfo = players[index];
    FriendInfoUI.Show(finfo, false, for_pvp);
  }

  void OnHireFromList(GameObject go) {
    // finfo was attached to the button by FillHireList or FillStrangers through FriendInfoRef.
    var finfo = go.GetComponent<FriendInfoRef>().finfo;

    if (CheckHireFromButton(finfo)) {
      FriendCtlUI.Hire(finfo, OnActuallyHired, for_pvp);
    }
  }

  void Hire(int idx) {
    var finfo = players[idx];
    menu.SetActive(false);
    FriendCtlUI.Hire(finfo, OnActuallyHired, for_pvp);
  }

  void OnHire(GameObject go) {
    var idx = menu.GetIndex();
    Hire(idx);
  }
	/// <summary>
	/// Blocks hiring only in PvP mode when CanHire fails; outside PvP this always returns true.
	/// </summary>
	bool CheckHireFromButton(FriendInfo finfo) {
		if (for_pvp && !CanHire(for_pvp, finfo)) {
			UI.ShowError(L.T("Error"), L.T("You can only hire heroes whose power is lower than yours"));
			return false;
		}
		return true;
	}
  /// <summary>
  /// go.GetIndex() is the row index RefreshFriends set on the hire button.
  /// </summary>
  void OnHireDirect(GameObject go) {
    var index = go.GetIndex();
    var finfo = players[index];
    if (CheckHireFromButton(finfo))
		Hire(index);
	}

  /// <summary>
  /// The hire callback can arrive after the window has closed; otherwise the current tab is rebuilt
  /// so the hired labels update.
  /// </summary>
  void OnActuallyHired() {
    if (UI.Find<FriendsUI>() == null) return;
    tabs.ActivateTab((int)current_tab);
		// pvp hire should close window
		if (for_pvp)
			CloseSelf();
  }

  /// <summary>
  /// The index is saved in pending_unfriend_idx so OnActuallyUnfriended can drop that entry from
  /// players.
  /// </summary>
  void OnUnfriend(GameObject go) {
    menu.SetActive(false);
    pending_unfriend_idx = menu.GetIndex();
    var finfo = players[pending_unfriend_idx];
    FriendCtlUI.Unfriend(finfo, OnActuallyUnfriended);
  }

  void OnChat(GameObject go) {
    menu.SetActive(false);
    int index = menu.GetIndex();
    var finfo = players[index];
    UI.Open<ChatUI>(delegate (ChatUI ui) {
        ui.InitPrivate(finfo.player_id, finfo.name);
      });
  }
  
  /// <summary>
  /// Row index waiting for an unfriend result; -1 means none has been started.
  /// </summary>
  int pending_unfriend_idx = -1;
  /// <summary>
  /// Wired to the Remove button on banned rows.
  /// </summary>
  void OnUnfriendBanned(GameObject go) {
    pending_unfriend_idx = go.GetIndex();
    var finfo = players[pending_unfriend_idx];
    FriendCtlUI.Unfriend(finfo, OnActuallyUnfriended);
  }

  void OnActuallyUnfriended() {
    if (UI.Find<FriendsUI>() == null) return;
    // Removal uses the index from the click, so players must still be the list those rows were
    // built from; the tab is then rebuilt.
    if (pending_unfriend_idx >= 0)
      players.RemoveAt(pending_unfriend_idx);
    tabs.ActivateTab((int)current_tab);
  }

  /// <summary>
  /// Toggles the action menu for a row. Clicking the player's own row just closes it, clicking the
  /// row whose menu is open closes it, and any other row opens it there. The menu is placed to the
  /// right of the row by 65% of the row width and raised if its y would fall below max_down_height.
  /// Its height then drops by one grid cell per hidden optional button; for example, an original
  /// 200 with cellHeight 40 and one hidden button gives 160.
  /// </summary>
  void ShowMenu(GameObject go) {
    var sprite = menu.GetComponent<UISprite>();
    // Reset first so earlier shrinking does not accumulate.
    sprite.height = original_height_menu;

    int index = go.GetIndex();
    FriendInfo finfo = players[index];
    if (finfo.is_me) {
      menu.SetActive(false);
      return;
    }

    var cur_menu = menu.GetComponent<IdRef>();
    if (menu.activeSelf && cur_menu != null && cur_menu.id == index) {
      // first close old menu - then open new one. or open same if its the same
      menu.SetActive(false);
      return;
    }

    menu.SetActive(true);
    // The row index is kept on the menu so OnShow can find the row.
    menu.AddComponentOnce<IdRef>().id = (uint)index;

    var matrix_bound = NGUIMath.CalculateRelativeWidgetBounds(go.transform);
    var menu_bound = NGUIMath.CalculateRelativeWidgetBounds(menu.transform);
    var pos = menu.transform.parent.InverseTransformPoint(go.transform.position);
    pos += new Vector3(0.65f * matrix_bound.size.x, 0, 0);
    var self_coord = transform.localPosition;
    var hud_height = UI.MakeRestrictionCoord (-0.5f*Screen.height, 0);
    var max_down_height = (hud_height - self_coord.y - menu_bound.min.y);
    if(pos.y < max_down_height){
      pos.y = max_down_height;
    } 
    menu.transform.localPosition = pos;

    menu.GetChild("txt_name").GetComponent<UILabel>().text = finfo.name.UnescapeName();
    GameObject action_grid = menu.GetChild("grid");
    var grid = action_grid.GetComponent<UIGrid>();
    InitMenuButtonsOnce(); // create unfound elements
    // InitMenuButtonsOnce creates Show, Hire, Chat and Kick Out in that order; these child indices
    // rely on that order.
    var hire_btn = action_grid.transform.GetChild(1).gameObject;
    hire_btn.Enable(!finfo.is_banned && CanHire(for_pvp, finfo));
    GameObject chat_btn = action_grid.transform.GetChild(2).gameObject;
    chat_btn.SetActive(true);
    GameObject hire_other_btn = action_grid.transform.GetChild(3).gameObject;
    // Child 3, the button wired to OnUnfriend, shows only for from_game rows.
    hire_other_btn.SetActive(finfo.from_game);

    grid.Reposition();
    uint hide_count = 0;
    if (!chat_btn.activeInHierarchy) hide_count++;
    if (!hire_other_btn.activeInHierarchy) hide_count++;
    sprite.height = (int)(original_height_menu - grid.cellHeight*(float)hide_count);
  }

  /// <summary>
  /// Builds the menu buttons from the menu_btn template the first time; after that the grid holds
  /// four children and the method returns at once.
  /// </summary>
  void InitMenuButtonsOnce() {
    GameObject action_grid = menu.GetChild("grid");
    if (action_grid.transform.childCount == 4) return;// already generated
    var show_btn = action_grid.GetChild("menu_btn");
    show_btn.GetChild("txt_label").GetComponent<UILabel>().text = L.T("Show");
    MakeButton(show_btn, OnShow);
    var hire_btn = CloneTpl(show_btn);
    hire_btn.GetChild("txt_label").GetComponent<UILabel>().text = L.T("Hire");
    MakeButton(hire_btn, OnHire);
    var chat_btn = CloneTpl(show_btn);
    chat_btn.GetChild("txt_label").GetComponent<UILabel>().text = L.T("Chat");
    MakeButton(chat_btn, OnChat);
    var unfriend_btn = CloneTpl(show_btn);
    unfriend_btn.GetChild("txt_label").GetComponent<UILabel>().text = L.T("Kick Out");
    MakeButton(unfriend_btn, OnUnfriend);
  }

  /// <summary>
  /// CONNECTED_WITH_FRIENDS has no case and gives an empty string; the failure case also logs
  /// remotely on each call.
  /// </summary>
  string GetStateDescription(State s) {
    switch (s) {
    case State.NOT_CONNECTED:
      if (main_soc_net == EnumSocialNetwork.VK) {
        return L.T("Connect to VK to play \"Guild of Heroes\" with your friends!");
      } else {
        return L.T("Connect to Facebook to play \"Guild of Heroes\" with your friends!");
      }
    case State.CONNECTING:
      if (main_soc_net == EnumSocialNetwork.VK) {
        return L.T("Connecting to VK...");
      } else {
        return L.T("Connecting to Facebook...");
      }
    case State.GETTING_FRIENDS:
      return L.T("Retrieving a list of friends...");
    case State.CONNECTED_NO_FRIENDS:
      return L.T("None of your friends are playing \"Guild of Heroes\" yet!\n Invite them to join you in battle!");
    case State.FAILED_TO_GET_FRIENDS:
      G.LogRemote("err:load friends");
      return L.T("Failed to get a list of friends. Check network connection and try again.");
    }
    return string.Empty;
  }

  /// <summary>
  /// Applies a state to the friends tab. The list and scrollbar show only with more than one
  /// player, the description shows while the social list has one entry or fewer or friends are
  /// loading, and the login state picks between the connect and invite buttons. It returns without
  /// changes if the window is destroyed or a needed reference is unassigned, which covers callbacks
  /// that arrive before Start finishes or after the window is gone.
  /// </summary>
  void SetState(State s) {
    if ((this == null) || (banner == null) || (scroll_view == null) || (scrollbar == null) || (txt_friends_description == null) || (connect_btn == null) || (invite_btn == null))
      return;

    scroll_view.SetActive(players != null && players.Count > 1);
    scrollbar.SetActive(players != null && players.Count > 1);
    txt_friends_description.SetActive(players_soc == null || players_soc.Count<=1 || s == State.GETTING_FRIENDS);
    txt_friends_description.GetComponent<UILabel>().text = GetStateDescription(s);

    bool logged_in = G.self.all_soc_nets.IsLoggedTo(main_soc_net);
    connect_btn.SetActive(!logged_in);
    invite_btn.SetActive(logged_in);
  }
  
  /// <summary>
  /// Starts as FRIENDS and is updated by FillTab; it is reactivated after hires, unfriends and new
  /// data.
  /// </summary>
  EnumTab current_tab=EnumTab.FRIENDS;
  
  enum EnumTab {
		PARTY,
		FRIENDS,
		STRANGERS
	}
	/// <summary>
	/// Ordered to match the EnumTab values, since FillTab indexes this array with them.
	/// </summary>
	string[] tabs_objects = new [] { 	"party/scroll_view_party",
                                    "party/friends_tab",
                                    "party/stranger_tab"};
																		
  /// <summary>
  /// Rebuilds the rows for players and replaces the players field with this list. It destroys the
  /// previous rows, then, for more than one player, sorts the list in place and clones one row per
  /// entry, where i is both the stored row index and the shown place i+1. Avatars are queued in
  /// photos for LateUpdate, and the grid is repositioned at the end of the frame.
  /// </summary>
  void RefreshFriends(GameObject scroll_view, List<FriendInfo> players) {
    this.players = players;
    
    for (int i = 0; i < slots.Count; i++) {
      Destroy(slots[i]);
    }
		slots.Clear();
    photos.Clear();

    var tpl = scroll_view.GetChild("grid_item/string");
    if (players != null && players.Count > 1) {
      tpl.SetActive(true);
      // Banned players go last, ordered by player_id descending; the others go by rating
      // descending, with ties broken by player_id descending. For example, ratings 120 and 90 give
      // 90-120 = -30, so the player with 120 comes first.
      players.Sort(delegate(FriendInfo p1, FriendInfo p2) {
          //BANNED always last
          if (p2.is_banned && p1.is_banned) {
            return (int)p2.player_id - (int)p1.player_id;
          } else if (p2.is_banned && !p1.is_banned) {
            return -1;
          } else if (!p2.is_banned && p1.is_banned) {
            return 1;
          }
          return (p2.rating != p1.rating) ? (int)p2.rating - (int)p1.rating : (int)p2.player_id - (int)p1.player_id;
        });
      
      for (int i = 0; i < players.Count; i++) {
        var finfo = players[i];
        var loot = CloneTpl(tpl);
        loot.SetIndex(i);
        var soc_icon = loot.GetChild("facebook_label");
        soc_icon.SetActive(!finfo.from_game);
        soc_icon.GetComponent<UISprite>().spriteName = finfo.from_vk ? "vk_label" : "facebook_label";
        
        loot.ChildText("txt_rating", finfo.rating.ToString());
        loot.ChildText("txt_place", (i + 1).ToString());

        var l = loot.FindChild("league_icon");
        if (l != null)
          l.SetActive(false);

        var namestring = finfo.name;
        if (finfo.soc_name != null && finfo.soc_name.Length > 0) {
          namestring += "(" + finfo.soc_name + ")";
        }
        loot.GetChild("banned_icon").SetActive(finfo.is_banned);
        loot.GetChild("txt_banned").SetActive(finfo.is_banned);
        loot.GetChild("txt_banned").SetText(L.T("BANNED"));
        loot.GetChild("txt_rating").SetActive(!finfo.is_banned);
        loot.GetChild("chat_icon").SetActive(!finfo.is_banned && !finfo.is_me);
        loot.GetChild("rating_icon").SetActive(!finfo.is_banned);

        var pvp_rating = finfo.pvp_rating;
        loot.GetChild("league_icon").SetActive(true);
        loot.GetChild("league_icon").SetSpriteName(ArenaUIUtils.LeaguePrefixByRating(pvp_rating) + "_league_icon");

        // A banned player never counts as hired; can_call decides whether the hire cost and the
        // gold icon show.
        var is_hired = !finfo.is_banned && IsHired(for_pvp, finfo);
        var can_hire = CanHire(for_pvp, finfo);
        var can_call = !is_hired && !finfo.is_me && can_hire && !finfo.is_banned;
        loot.GetChild("hired_label").SetActive(is_hired);
        loot.GetChild("txt_hired").SetActive(is_hired);
        if (for_pvp) {
          loot.GetChild("txt_hired").SetText(L.T("Enlisted"));
        } else {
          loot.GetChild("txt_hired").SetText(L.T("Hired"));
        }
        loot.GetChild("chat_icon").collider.enabled = false;

        var call_btn = loot.GetChild("hire_btn");
        call_btn.SetIndex(i);
        // The hire button is hidden for banned, hired and own rows, and disabled when CanHire
        // fails.
        call_btn.SetActive(!finfo.is_banned && !is_hired && !finfo.is_me);
        call_btn.Enable(can_hire);
        
        var txt_gold_amount = loot.GetChild("txt_gold_amount");
        txt_gold_amount.SetText(GetHireCost(for_pvp, finfo).ToString());
        txt_gold_amount.SetActive(can_call);
        loot.GetChild("gold_icon").SetActive(can_call);

        // Banned rows reuse the hire button as Remove, which unfriends.
        if (finfo.is_banned) {
          MakeButton(call_btn, OnUnfriendBanned);
          call_btn.ChildText("txt_hire", L.T("Remove"));
        } else {
          if (for_pvp && PvpArena.Friend.IsHired())
            call_btn.ChildText("txt_hire", L.T("Enlist"));
          else
            call_btn.ChildText("txt_hire", for_pvp ? L.T("Enlist") : L.T("Hire"));
          MakeButton(call_btn, OnHireDirect);
          var t = loot.FindChild("txt_not_available");
          if (t != null) {
            t.SetText(L.T("Not enough Power"));
            t.SetActive(!can_hire && !finfo.is_me && !is_hired);
          }
        }

        loot.GetChild("txt_name").GetComponent<UILabel>().text = namestring;
        loot.GetChild("txt_place").GetComponent<UILabel>().text = (i + 1).ToString();
        var txt_level = loot.GetChild("txt_level");
        txt_level.SetActive(!finfo.is_banned);
        
        if (!finfo.is_banned) {
          loot.GetChild("txt_level").SetText(string.Format(L.T("Lv. {0}"), finfo.level));
        }
        
        var bgr = loot.GetChild("bgr").GetComponent<UISprite>();
        if (finfo.is_me) {
          bgr.spriteName = "bgr_my";
        } else {
          bgr.spriteName = "bgr_hire";
        }
        // Clicking a row opens its action menu through ShowMenu.
        MakeButton(loot, ShowMenu);

        var photo = loot.GetChild("opponent_friend");
        photo.SetIndex(i);
        photos.Add(photo);
        slots.Add(loot);
      }
    }

    // The template stays hidden; clones made while it was active remain visible.
    tpl.SetActive(false);
    StartCoroutine(RepositionGrid(scroll_view));
  }

  /// <summary>
  /// Checks the PvP arena hire or the regular friend hire, depending on for_pvp.
  /// </summary>
  public static bool IsHired(bool for_pvp, FriendInfo fi) {
    if (for_pvp) {
      return PvpArena.Friend.IsHired(fi.player_id);
    } else {
      return FriendCharacter.IsHired(fi.player_id);
    }
  }

  /// <summary>
  /// A player with newer_version can never be hired; otherwise this is always true outside PvP, and
  /// in PvP the arena decides.
  /// </summary>
  public static bool CanHire(bool for_pvp, FriendInfo fi) {
    if (fi.newer_version) {
      return false;
    }

    if (!for_pvp) {// cant pay
      return true;
    } else {
      return PvpArena.Friend.CanHire(fi);
    }
  }

  /// <summary>
  /// Picks pvp_hire_cost in PvP mode and hire_cost otherwise.
  /// </summary>
  public static uint GetHireCost(bool for_pvp, FriendInfo fi) {
    if (!for_pvp) {
      return fi.hire_cost;
    } else {
      return fi.pvp_hire_cost;
    }
  }

  /// <summary>
  /// Waits until the end of the frame so the new rows exist before the grid lays them out and the
  /// scroll view resets its position.
  /// </summary>
  IEnumerator RepositionGrid(GameObject scroll_view) {
    yield return new WaitForEndOfFrame();
    scroll_view.GetChild("grid_item").GetComponent<UIGrid>().Reposition();
    scroll_view.GetComponent<UIScrollView>().ResetPosition();
  }

  /// <summary>
  /// Walks backwards because filled entries are removed during the loop. A photo is filled only
  /// when its texture is still empty and its position is visible in clip_panel, so off-screen
  /// avatars load only once scrolling reaches them; index is the row index RefreshFriends set on
  /// the photo.
  /// </summary>
  void LateUpdate() {
    for (int i = photos.Count - 1; i >= 0; i--) {
      var photo = photos[i];
      int index = (int)photo.GetComponent<IdRef>().id;
      UITexture t = photo.GetChild("photo").GetComponent<UITexture>();
      if (t.mainTexture == null && clip_panel.IsVisible(photo.transform.position)) {
        ArenaUIUtils.FillPvpAvatar(photos[i], players[index], "photo_bgr");
        photos[i].GetChild("type").SetActive(players[index].from_game);

        photos.RemoveAt(i);
      }
    }
  }

  /// <summary>
  /// Checked in order: not logged in, request running, players null (failed), more than one player,
  /// else no friends. For example, logged in with a finished request and a two-entry list gives
  /// CONNECTED_WITH_FRIENDS.
  /// </summary>
  State DecideState() {
    if (!G.self.all_soc_nets.IsLoggedTo(main_soc_net)) {
      return State.NOT_CONNECTED;
    }
    if (friend_request_in_progress) {
      return State.GETTING_FRIENDS;
    }
    if (players == null) {
      return State.FAILED_TO_GET_FRIENDS;
    }

    if (players.Count > 1) {
      return State.CONNECTED_WITH_FRIENDS;
    }
    return State.CONNECTED_NO_FRIENDS;
  }

  void RefreshState() {
    SetState(DecideState());
  }

  /// <summary>
  /// Appends without clearing, so results from both OnParty and OnFriends add to the same lists
  /// until GetFriends clears them; an entry with both from_game and from_soc goes into both lists.
  /// </summary>
  void FillFriendsAndParty(List<FriendInfo> friends) {
    for (int i = 0; friends != null && i < friends.Count; ++i) {
      if (friends[i].from_game) {
          players_in_game.Add(friends[i]); 
      }
      if(friends[i].from_soc) {
          players_soc.Add(friends[i]); 
        }
    }

    RefreshState();
    tabs.RefreshTab(tabs.active_tab);  
  }

  /// <summary>
  /// Runs from a coroutine on G.self that may outlive this window, so it acts on whichever
  /// FriendsUI is open, if any.
  /// </summary>
  void OnParty(List<FriendInfo> friends, int errors_count) {
    var fui = UI.Find<FriendsUI>();
    if (fui == null)
      return;
    fui.FillFriendsAndParty(friends);
  }

  void OnFriends(List<FriendInfo> friends, int errors_count) {
    var fui = UI.Find<FriendsUI>();
    if (fui == null) {
      return;
    }

    // players is set to null, which DecideState reports as a failure, when the list is missing or
    // when errors came back with one entry or fewer; for example, 2 errors with 5 entries keeps
    // the list.
    if (friends == null || (errors_count > 0) && friends.Count <= 1) {
      fui.players = null;
    } else {
      fui.players = friends;
    }


    fui.FillFriendsAndParty(friends);
  }

  /// <summary>
  /// Also used as the VK group join callback; success fetches friends again, and any other result
  /// just refreshes the state text.
  /// </summary>
  void OnLogin(SocNetResult res) {
    if (UI.Find<FriendsUI>() == null) {
      return;
    }

    if (res == SocNetResult.SUCCESS) {
      GetFriends();
    } else {
      RefreshState();
    }
  }

  /// <summary>
  /// Records invite statistics only on success, with the number of ids invited.
  /// </summary>
  void OnInvite(SocNetResult res, List<string> ids) {
    menu.SetActive(false);
    G.AndroidMakeImmersive();
    if (res == SocNetResult.SUCCESS) {
      NStats.Event("facebook/invite_friend");
      var fb_params = new FBParams();
      fb_params.Add("NumberInvited", ids.Count);
      FBStats.TrackEvent("Invite", null, fb_params);
    }
  }

  /// <summary>
  /// Shows the connecting text before the login call; OnLogin finishes the flow.
  /// </summary>
  void ConnectToSocNet(GameObject go = null) {
    menu.SetActive(false);
    SetState(State.CONNECTING);
    if (main_soc_net == EnumSocialNetwork.VK) {
      G.self.socnet.VkLogin(OnLogin);
    } else {
      G.self.socnet.FbLogin(OnLogin);
    }
  }

  /// <summary>
  /// Clears both lists first because FillFriendsAndParty appends; the coroutine runs on G.self, so
  /// it continues if this window closes.
  /// </summary>
  void GetFriends() {
    menu.SetActive(false);
    SetState(State.GETTING_FRIENDS);
    players_in_game.Clear();
    players_soc.Clear();
    G.self.StartCoroutine(RequestFriends());
  }

  /// <summary>
  /// The party is requested before the friends, each waiting for the previous request to finish;
  /// the static flag drops overlapping calls.
  /// </summary>
  IEnumerator RequestFriends() {
    if (friend_request_in_progress) {
      yield break;
    }
    friend_request_in_progress = true;
    yield return G.self.StartCoroutine(FriendsAPI.RequestParty(OnParty));
    yield return G.self.StartCoroutine(FriendsAPI.RequestFriends(OnFriends));
    friend_request_in_progress = false;
    // The lists came in while the request was still marked in progress.
    RefreshState();
  }

  void InviteFriends(GameObject go = null) {
    if (main_soc_net == EnumSocialNetwork.VK) {
      VkInviteUI.Show ();
    } else {
      G.self.socnet.ShowInviteDialog(
        L.T("Join The Good Fight!"),
        L.T("I want You for the Guild of Heroes! Together against the Armies of Darkness!"),
        OnInvite);
    }
  }

  /// <summary>
  /// The VK handler is created once and reused; for Facebook, a community URL is opened, chosen by
  /// language between Russian and English.
  /// </summary>
  void JoinCommunity(GameObject go = null) {
    menu.SetActive(false);
    if (main_soc_net == EnumSocialNetwork.VK) {
      if (join_handler == null)
        join_handler = new VkGroupJoinHandler(OnLogin);
        
      join_handler.JoinCommunity(Settings.VK_COMMUNITY_URL, Settings.VK_COMMUNITY_PAGE_ID, L.T("Guild Of Heroes Official Community"));
    } else {
      string url = Settings.FACEBOOK_COMMUNITY_URL_EN;
      if (L.language == EnumLanguage.ru)
        url = Settings.FACEBOOK_COMMUNITY_URL_RU;
      Application.OpenURL(url);
    }
  }

  /// <summary>
  /// Linear search over the current players list; returns false when the request failed and players
  /// is null.
  /// </summary>
  public bool IsInList(uint player_id) {
    if (players == null) {
      return false;
    }
    for (int i = 0; i < players.Count; ++i) {
      if (players[i].player_id == player_id) {
        return true;
      }
    }
    return false;
  }

  /// <summary>
  /// Opens the window and sets for_pvp on it through UI.Open's callback.
  /// </summary>
  public static void Show(bool for_pvp) {
    UI.Open<FriendsUI>(delegate(FriendsUI ui) {
        ui.for_pvp = for_pvp;
      });
  }

  /// <summary>
  /// Selects PvP arena rules for hire checks, costs and labels; a successful PvP hire also closes
  /// the window.
  /// </summary>
  bool for_pvp;
}

} // namespace game
