/*
 * Runs a chat window on top of the game's chat client. It loads room history and listens for room
 * switches, messages and unread notices. Every frame it copies the client's connection, login,
 * room, ban and auth state into ChatBlocker. Messages pass through AddMessage into msgs, which is
 * capped at the client's MAX_MESSAGES, and SyncMessagesWithUI redraws the grid from msgs. While
 * the view is off its zero scroll position, new messages wait in cached_msgs behind the tap label.
 * That label also serves as the prompt to start typing. The message menu and the room list find
 * their targets through IdRef ids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace game
{
  public class ChatUI : UIWindow<ChatUI>
  {
    public static readonly string[] PREFABS = new string[] {
      "chat_window"
    };

    /// <summary>
    /// MAX_CHARS caps the input field; the other two limit each message slot to two lines that
    /// shrink to fit, in grid rows 77 pixels high.
    /// </summary>
    const int MAX_CHARS = 60;
    const int MAX_MESSAGE_LINES = 2;
    const int MAX_MESSAGE_HEIGHT_PIX = 77;

    UIGrid messages_grid;
    UIScrollView scrollview;
    UIScrollBar scrollbar;
    GameObject msg_tpl;
    GameObject last_rooms;
    GameObject input;
    GameObject mark;
    GameObject blocker_msg;
    ChatBlocker blocker;
    GameObject msg_menu;
    /// <summary>
    /// msgs is oldest first. Each slot's IdRef id, and the id the menu copies from it, is an index
    /// into this list, so changing the list shifts what those ids point at.
    /// </summary>
    List<NetChatMsg> msgs = new List<NetChatMsg>();
    List<NetChatMsg> cached_msgs = new List<NetChatMsg>();
    GameObject tap;
    /// <summary>
    /// Set by InitPrivate; it only keeps Start from switching to the default room if it is set
    /// before Start runs.
    /// </summary>
    bool init_private = false;


    void OnChangedScrollbar()
    {
      CloseMessageMenu();
    }


    void Update()
    {
      // The old active state is read before the setters run, so the branch below can tell that the
      // blocker has just lifted.
      var was_blocker_active = blocker.active;
      blocker.is_logged_in = G.self.chat_client.is_logged_in;
      blocker.is_in_room = G.self.chat_client.is_in_room;
      blocker.is_connected = G.self.chat_client.is_connected;
      blocker.is_banned = G.self.chat_client.is_banned;
      blocker.is_bad_auth = G.self.chat_client.is_bad_auth;

      // When the user is banned and nothing is shown, a local warning is added directly, with no
      // caching, and the UI is redrawn at once.
      if(G.self.chat_client.is_banned && msgs.Count == 0)
      {
        var warn_msg = new NetChatMsg();
        warn_msg.nick = L.T("Chat access restricted");
        warn_msg.msg= L.T("You've been temporarily banned from chat due to frequent complaints from users. For additional info please contact our support service.");
        warn_msg.time = (uint)G.time_stamp;
        AddMessage(warn_msg, false, true);
      }
      else if((!blocker.active && was_blocker_active) || (IsScrolledDown() && !tap.activeSelf && !blocker.active)) {
        MakeTapForInput();
        tap.SetActive(true);
        input.SetActive(false);
      }
    }


    void Start()
    {
      UI.MarkExclusive(this);

      // first init our input
      input = GetChild("chat_panel/txt_text");
      input.GetComponent<UIInput>().characterLimit = MAX_CHARS;
      // add delegate for OnTextSubmit
      EventDelegate.Add(input.GetComponent<UIInput>().onSubmit, OnTextSubmit);

      // make tap
      tap = GetChild("chat_panel/txt_tap");
      tap.SetActive(true);
      MakeTapForInput();

      // message click interactions
      msg_menu = GetChild("chat_panel/menu");
      msg_menu.SetActive(false);

      mark = GetChild("chat_panel/mark");
      mark.SetActive(HasUnreadMessages());

      blocker_msg = GetChild("chat_panel/no_connection");
      blocker_msg.GetChild("txt_tap").SetText(L.T("No network connection"));
      // start without blocker on
      blocker_msg.SetActive(false);
      // ChatBlocker receives the tap and input it will hide, so both must be fetched first. Its
      // constructor runs with every state good, so it starts by showing the tap.
      blocker = new ChatBlocker(blocker_msg, tap, input);

      // open room list
      MakeButton("chat_panel/chat_btn", OnToggleLastRooms);

      // cancel and return
      MakeButton("chat_panel/close_btn", CloseSelf);

      last_rooms = GetChild("chat_panel/list");
      last_rooms.SetActive(false);

      scrollview = GetChild("chat_panel/scroll_view").GetComponent<UIScrollView>();
      scrollbar = GetChild("chat_panel/scrollbar").GetComponent<UIScrollBar>();

      EventDelegate.Add(scrollbar.onChange, OnChangedScrollbar);
      scrollview.verticalScrollBar = scrollbar;
      scrollbar.value = 0;

      messages_grid = GetChild("chat_panel/scroll_view/grid").GetComponent<UIGrid>();
      messages_grid.cellHeight = MAX_MESSAGE_HEIGHT_PIX;
      msg_tpl = messages_grid.gameObject.GetChild("message");
      msg_tpl.SetActive(false);
      messages_grid.Reposition();


      // Forcing logged_in off raises the connecting blocker until the next Update copies the
      // client's real state.
      blocker.is_logged_in = false;
      // Handlers are attached only after the grid, scrollbar and blocker exist, because
      // LoadHistory and the other callbacks use them.
      G.self.chat_client.LoadHistory(LoadHistory);
      G.self.chat_client.OnSwitchRoom += OnSwitchRoom;
      G.self.chat_client.OnChatMessage += OnChatMessage;
      G.self.chat_client.OnLoadRoomHistory += LoadHistory;
      G.self.chat_client.OnNewMessage += OnNewMessage;

      GetChild("chat_panel/txt_title").SetText(G.self.chat_client.GetRoomLabel());

      if (!init_private)
        G.self.chat_client.SwitchToDefaultRoom();
    }

    void OnNewMessage(ChatRoomType type)
    {
      if (type == ChatRoomType.Private)
        UpdateUnreadMessages();
    }

    void LoadHistory(List<NetChatMsg> history)
    {
      // Walks history from its last element to its first, so history[0] is appended last, where
      // msgs keeps its newest entry. Caching and per-message redraws are off, and one redraw
      // follows at the end.
      var pos = history.Count;
      while(pos-- > 0)
        AddMessage(history[pos], false, false);
      SyncMessagesWithUIAndUpdateScrollbar();
    }


    public override void OnRelease()
    {
       // remove delegate for OnTextSubmit
      EventDelegate.Remove(input.GetComponent<UIInput>().onSubmit, OnTextSubmit);

      G.self.chat_client.OnSwitchRoom -= OnSwitchRoom;
      G.self.chat_client.OnChatMessage -= OnChatMessage;
      G.self.chat_client.OnLoadRoomHistory -= LoadHistory;
      G.self.chat_client.OnNewMessage -= OnNewMessage;

      // History is saved and the client is sent back to the default room after the handlers are
      // removed, so that switch cannot call back into this window.
      G.self.chat_client.SaveRoomsHistory();
      G.self.chat_client.SwitchToDefaultRoom();

      G.AndroidMakeImmersive();

      base.OnRelease();
    }

    public void InitPrivate(uint player_id, string name)
    {
      init_private = true;
      G.self.chat_client.GoToPrivate(player_id, name);
    }

    void ToggleMessageMenu(GameObject msg)
    {
      if(msg_menu.activeSelf)
        CloseMessageMenu();
      else
        ShowMessageMenu(msg);
    }

    void ShowMessageMenu(GameObject msg)
    {
      // The menu copies the slot's msgs index so that its buttons, two parents below it, can find
      // the same message.
      var msg_id = (int)msg.GetComponent<IdRef>().id;
      var nmsg = msgs[msg_id];
      msg_menu.SetActive(true);
      var pos = msg_menu.transform.parent.InverseTransformPoint(msg.transform.position);
      msg_menu.transform.localPosition = pos + new Vector3(300,-30,0);
      msg_menu.AddComponentOnce<IdRef>().id = (uint)msg_id;

      msg_menu.GetChild("txt_name").SetText(nmsg.nick);

      var btns_grid = msg_menu.GetChild("grid");
      var prototype = btns_grid.GetChild("menu_btn");
      prototype.GetChild("txt_label").SetText(L.T("Private chat"));
      MakeButton(prototype, OnMenuPrivateChat);

      GameObject report_button = null;

      // The prototype becomes the private chat button. The report button is cloned on the first
      // opening only, and after that it is reused from child 1.
      if(btns_grid.transform.childCount == 1)
        report_button = CloneTpl(prototype);
      else
        report_button = btns_grid.transform.GetChild(1).gameObject;

      report_button.GetChild("txt_label").SetText(L.T("Report abuse"));
      MakeButton(report_button, OnMenuReportAbuse);
    }

    void OnMenuPrivateChat(GameObject go)
    {
      CloseMessageMenu();

      // The path goes from button to grid to menu, so this reads the id that ShowMessageMenu
      // stored on the menu.
      var msg_id = (int)go.transform.parent.parent.GetComponent<IdRef>().id;
      var nmsg = msgs[msg_id];

      G.self.chat_client.GoToPrivate(nmsg.pid, nmsg.nick);
    }

    void OnMenuReportAbuse(GameObject go)
    {
      var msg_id = (int)go.transform.parent.parent.GetComponent<IdRef>().id;
      var nmsg = msgs[msg_id];

      var rpc = new RPC_REPORT_ABUSE();
      rpc.req.ticket = G.RPC_TICKET;
      rpc.req.msg = nmsg;

      G.self.rpc.CallAsync(rpc);
      CloseMessageMenu();
    }

    void CloseMessageMenu()
    {
      msg_menu.SetActive(false);
    }

    void UpdateUnreadMessages()
    {
      mark.SetActive(HasUnreadMessages());
    }

    bool HasUnreadMessages()
    {
      return G.self.chat_client.HasUnreadMessages();
    }

    void OnChatMessage(NetChatRoomId rid, NetChatMsg nmsg)
    {
      AddMessage(nmsg, true, true);
    }


    void ClearMessages()
    {
      msgs.Clear();
      SyncMessagesWithUI();
    }


    bool IsScrolledDown()
    {
      // True only when the bar is visible and off zero; the small threshold counts values very
      // close to zero as zero.
      return scrollbar != null && scrollbar.alpha > 0 && scrollbar.value > 0.00001f;
    }

    bool CanCacheMessage()
    {
      // Once anything is cached, later messages keep queuing even after the view scrolls back, so
      // they stay behind the earlier cached ones in arrival order.
      return IsScrolledDown() || cached_msgs.Count > 0;
    }

    void MakeTapForNewMsgs()
    {
      MakeButton(tap, OnReadNewMsgs);
    }

    void MakeTapForInput()
    {
      tap.SetText(string.Format("<{0}>", L.T("Tap to enter text")));
      MakeButton(tap, OnStartEnteringText);
    }

    bool TryCacheMessage(NetChatMsg nmsg)
    {
      if(!CanCacheMessage())
        return false;
      // The tap is rewired to OnReadNewMsgs only when the first message is cached.
      if(cached_msgs.Count == 0) MakeTapForNewMsgs();
      cached_msgs.Add(nmsg);
      // Dropping the oldest when the count reaches MAX_MESSAGES keeps the cache one below that
      // limit: if the limit were 50, adding the 50th would leave 49.
      if(cached_msgs.Count == G.self.chat_client.MAX_MESSAGES)
        cached_msgs.RemoveAt(0);
      tap.SetActive(true);
      tap.SetText(L.T("Tap to read {0} new message(s)", cached_msgs.Count));
      return true;
    }

    void OnReadNewMsgs(GameObject _)
    {
      // Cached messages are added with caching off so they cannot be queued again; each one
      // triggers its own redraw.
      for(int i = 0; i < cached_msgs.Count; ++i)
        AddMessage(cached_msgs[i], false, true);
      cached_msgs.Clear();
      MakeTapForInput();
    }

    void AddMessage(NetChatMsg nmsg, bool cache_if_scrolled, bool sync_with_ui)
    {
      if(nmsg.Type() != ChatMsgType.Chat)
        return;

      // search for duplicates by id
      for(var i = 0; i < msgs.Count; ++i) {
        if(msgs[i].pid == nmsg.pid) {
          // if nick is different for the same id - replace with the newest one
          if(msgs[i].nick != nmsg.nick) {
            msgs[i].nick = nmsg.nick;
          }
        }
      }

      if(cache_if_scrolled && TryCacheMessage(nmsg))
        return;

      msgs.Add(nmsg);
      // Trimming from the front drops the oldest entries, so msgs never holds more than
      // MAX_MESSAGES.
      while(msgs.Count > G.self.chat_client.MAX_MESSAGES)
        msgs.RemoveAt(0);

      if(sync_with_ui)
        SyncMessagesWithUIAndUpdateScrollbar();
    }

    void SyncMessagesWithUIAndUpdateScrollbar()
    {
      // The view is reset before the rows are rebuilt, and again after the grid and scrollbar are
      // recomputed, so it lands at its start for the new content.
      scrollview.ResetPosition();
      SyncMessagesWithUI();
      messages_grid.Reposition();
      scrollbar.ForceUpdate();
      scrollview.ResetPosition();
      UpdateUnreadMessages();
    }

    void SyncMessagesWithUI()
    {
      // Every slot is hidden first; only the ones needed below are turned back on, and the rest
      // stay as hidden spares.
      FreeUIMessageSlots();

      for(var j = msgs.Count; j-->0; )
      {
        var nmsg = msgs[j];
        // The newest message goes to slot 1 and the oldest to the last slot. With three messages,
        // j=2 fills slot 1, j=1 fills slot 2 and j=0 fills slot 3. Slot 0 is never filled.
        var slot = GetUIMessageSlot(msgs.Count - j);

        slot.AddComponentOnce<IdRef>().id = (uint)j;

        var personal_btn = slot.GetChild("personal_chat_btn");
        personal_btn.SetActive(true);
        MakeButton(slot.GetChild("personal_chat_btn"), OnChatMsgInfo);
        personal_btn.GetComponent<BoxCollider>().enabled = true;

        MakeButton(slot, OnQuoteName);

        var nametip = slot.GetChild("txt_name");

        nametip.GetComponent<UILabel>().supportEncoding = false;
        var nametip_pos =  slot.GetChild("txt_name").transform.localPosition;

        // The player's own messages show the current player name in blue, sit further left, and
        // have the private chat button hidden. OnQuoteName also refuses to quote them.
        if(nmsg.pid == G.self.player.id)
        {
          nametip.SetText(G.self.player.name);
          nametip.GetComponent<UIWidget>().color = Color.blue;
          personal_btn.SetActive(false);
          nametip.transform.localPosition = nametip_pos.X(-180);
        }
        else
        {
          nametip.SetText(nmsg.nick);
          nametip.GetComponent<UIWidget>().color = msg_tpl.GetChild("txt_name").GetComponent<UIWidget>().color;
          nametip.transform.localPosition = nametip_pos.X(-143);
        }
        slot.GetChild("txt_time").SetText(nmsg.Time().ToString("t"));

        var msg_txt = slot.GetChild("txt_message").GetComponent<UILabel>();
        msg_txt.text = nmsg.msg;
        msg_txt.maxLineCount = MAX_MESSAGE_LINES;
        msg_txt.overflowMethod = UILabel.Overflow.ShrinkContent;
      }
    }

    GameObject GetUIMessageSlot(int idx)
    {
      var count = messages_grid.transform.childCount;
      // Clones msg_tpl until child idx exists; with two children and idx 3, to_add is 2. New
      // clones start hidden, and only the returned child is activated.
      var to_add = idx + 1 - count;

      while(to_add-->0)
        CloneTpl(msg_tpl).SetActive(false);

      var go = messages_grid.transform.GetChild(idx).gameObject;
      go.SetActive(true);
      return go;
    }

    void FreeUIMessageSlots()
    {
      for(var i = 0; i < messages_grid.transform.childCount; ++i)
      {
        var go = messages_grid.transform.GetChild(i).gameObject;
        go.SetActive(false);
      }
    }
    #region Handlers

    void OnChatMsgInfo(GameObject go)
    {
      CloseRoomsList();
      ToggleMessageMenu(go.transform.parent.gameObject);
    }

    void OnStartEnteringText(GameObject _)
    {
      // Typing cannot start while the room list is open or the blocker is up.
      if(last_rooms.activeSelf || blocker.active)
        return;
      // Going back to zero also means new messages stop being cached, unless some are already
      // waiting.
      scrollbar.value = 0;
      tap.SetActive(false);
      input.SetActive(true);
      input.GetComponent<UIInput>().isSelected = true;
      CloseMessageMenu();
    }

    void EnableInput(bool enable)
    {
      // Enabling is skipped while the tap is visible, so this path never shows the tap and the
      // input field together.
      if(enable && tap.activeSelf)
        return;
      input.SetActive(enable);
    }

    void OnTextSubmit()
    {
      var str = input.GetComponent<UIInput>().value;
      if(str.Length == 0 || !G.self.chat_client.ReadyToSay() || blocker.active)
        return;
      // Text is masked with the Crosstales bad word filter before sending; the field is cleared
      // only after Say.
      str = Crosstales.BadWord.MultiManager.ReplaceAll(str, Crosstales.BadWord.ManagerMask.All);

      G.self.chat_client.Say(str);
      // empty text input
      input.GetComponent<UIInput>().value = string.Empty;
      G.AndroidMakeImmersive();
    }

    void OnQuoteName(GameObject go)
    {
      IdRef id_ref = go.GetComponent<IdRef>();

      // Quoting needs an in-range msgs index and a message from someone else; the name goes in
      // front of any text already typed.
      if (id_ref && id_ref.id < msgs.Count && msgs[(int)id_ref.id].pid != G.self.player.id) {
        var input = this.input.GetComponent<UIInput>();
        input.value = go.GetChild("txt_name").GetText() + ", " + input.value;
        OnStartEnteringText(go);
      }
    }

    void OnToggleLastRooms(GameObject _)
    {
      CloseMessageMenu();
      if(last_rooms.activeSelf)
        CloseRoomsList();
      else
        ShowRoomsList();
    }

    void OnCancelRoom(GameObject go)
    {
      // The id sits on the room item, the parent of its cancel button. Item 0 gets no cancel
      // button, so the first room listed cannot be removed here.
      var idx = (int)go.transform.parent.GetComponent<IdRef>().id;
      G.self.chat_client.RemoveRoom(idx);
      ClearRoomsList();
      MakeRoomsList();
      G.self.chat_client.SwitchToDefaultRoom();
    }

    void OnSwitchRoom(string label)
    {
      // Both shown and cached messages are dropped so nothing from the old room carries over, and
      // ClearMessages also hides every slot.
      msgs.Clear();
      CloseMessageMenu();
      ClearMessages();
      GetChild("chat_panel/txt_title").SetText(label);
      cached_msgs.Clear();
      messages_grid.Reposition();
      scrollbar.ForceUpdate();
      scrollview.ResetPosition();
    }

    void OnSwitchRoomBtn(GameObject go)
    {
      int idx = (int)go.GetComponent<IdRef>().id;
      CloseRoomsList();
      G.self.chat_client.TrySwitchToRoom(idx);
    }

    void ShowRoomsList()
    {
      MakeRoomsList();
      last_rooms.SetActive(true);
      // The input is hidden while the list is open; CloseRoomsList re-enables it unless the tap is
      // showing.
      EnableInput(false);
    }

    void CloseRoomsList()
    {
      if(!last_rooms.activeSelf)
        return;
      ClearRoomsList();
      last_rooms.SetActive(false);
      EnableInput(true);
    }

    void ClearRoomsList()
    {
      // Child 0 is kept. Destroy only takes effect at the end of the frame, so childCount does not
      // shrink during this loop.
      for (int i=1; i<last_rooms.transform.childCount; ++i) {
        var last_room = last_rooms.transform.GetChild(i).gameObject;
        Destroy (last_room);
      }
    }
    void MakeRoomsList()
    {
      var tpl = last_rooms.GetChild("item_center");
      tpl.SetActive(false);
      var vert_offset = tpl.transform.localPosition.y;
      last_rooms.GetComponent<UIPanel>().depth = GetComponent<UIPanel>().depth + 20;
      var rooms = G.self.chat_client.GetRooms();
      for (var i = 0 ; i < rooms.Count ; ++i) {
        var room = rooms[i];
        var last_room = CloneTpl(tpl);
        last_room.SetActive(true);
        MakeButton(last_room, OnSwitchRoomBtn);

        last_room.AddComponent<IdRef>().id = (uint)i;
        last_room.GetChild("mark").SetActive(room.has_new);

        last_room.GetChild("txt_name").SetText(room.label);
        last_room.GetChild("txt_name").GetComponent<UILabel>().supportEncoding = false;

        if(i > 0)
        {
          MakeButton(last_room.GetChild("cancel_btn"), OnCancelRoom);
          last_room.GetChild("cancel_btn").GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
          last_room.GetChild("cancel_btn").SetActive(false);
        }

        // Rows step 44 units down from the template: with the template at y 100, room 2 is placed
        // at y 12.
        var pos = vert_offset - i*44;

        var tpos = last_room.transform.localPosition;
        tpos.y = pos;
        last_room.transform.localPosition = tpos;
      }
    }
    #endregion

    class ChatBlocker
    {
      /// <summary>
      /// need_update records only whether the most recent setter changed its own value; when it is
      /// false, SetBlocker and UnsetBlocker do nothing.
      /// </summary>
      private bool need_update = true;
      private bool _is_connected = true;
      private bool _is_in_room = true;
      private bool _is_logged_in = true;
      private bool _is_banned = false;
      private bool _is_bad_auth = false;
      private GameObject blocker_msg;
      private GameObject tap;
      private GameObject input;

      public ChatBlocker(GameObject blocker_msg_, GameObject tap_, GameObject input_)
      {
        blocker_msg = blocker_msg_;
        tap = tap_;
        input =input_;
        Update();
      }

      public bool active
      {
        get;
        private set;
      }

      public bool is_connected {
        set {
          need_update = _is_connected != value;
          _is_connected = value;
          Update();
        }
      }

      public bool is_in_room {
        set {
          need_update = _is_in_room != value;
          _is_in_room = value;
          Update();
        }
      }

      public bool is_logged_in {
        set {
          need_update = _is_logged_in != value;
          _is_logged_in = value;
          Update();
        }
      }

      public bool is_banned {
        set {
          need_update = _is_banned != value;
          _is_banned = value;
          Update();
        }
      }

      public bool is_bad_auth {
        set {
          need_update = _is_bad_auth != value;
          _is_bad_auth = value;
          Update();
        }
      }

      private void Update()
      {
        // Reasons are checked in priority order, so being offline and banned at the same time
        // shows only the network message.
        if(!_is_connected)
          SetBlocker(L.T("No network connection"));
        else if(_is_banned)
          SetBlocker(L.T("Access denied"));
        else if(_is_bad_auth)
          SetBlocker(L.T("Authentication error occurred"));
        else if(!_is_logged_in)
          SetBlocker(L.T("Connecting to chat..."));
        else if(!_is_in_room)
          SetBlocker(L.T("Connecting to room..."));
        else
          UnsetBlocker();
      }

      private void SetBlocker(string reason)
      {
        if(!need_update)
          return;
        active = true;
        blocker_msg.GetChild("txt_tap").SetText(reason);
        blocker_msg.SetActive(true);
        tap.SetActive(false);
        input.SetActive(false);
      }

      private void UnsetBlocker()
      {
        if(!need_update)
          return;
        active = false;
        blocker_msg.SetActive(false);
        tap.SetActive(true);
        // The input stays hidden when the blocker lifts; the tap is the way back into typing.
        input.SetActive(false);
      }
    }
  }
}
