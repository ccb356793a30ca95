/*
 * Keeps the player's chat state on top of the Chat transport: a room list with the global room
 * first, the current room, login and room flags, and the current room's recent history. Enable
 * starts the transport coroutine, subscribes to its callbacks and loads the saved room list;
 * Disable saves the list, leaves the room and stops the transport. After a connect the client logs
 * in, and a LoginOk reply asks for private messages and enters the current or initial room. The
 * room info reply then marks the client as in the room and hands over its history. Later messages
 * update that history, the unread flags and the last global message time kept in lmemory.
 */
using System.Collections.Generic;

namespace game
{
    public class ChatClient
    {
        /// <summary>
        /// Entry in the room list: last_time orders private rooms newest first, and has_new marks a
        /// room updated while it was not current.
        /// </summary>
        public class ChatRoom
        {
            public NetChatRoomId id;
            public string label;
            public uint last_time;
            public bool has_new; // message flag :)
        }

        public delegate void NewMessageEventCb(ChatRoomType type);
        public delegate void LoadRoomHistoryEventCb(List<NetChatMsg> history);
        public delegate void ChatMessageEventCb(NetChatRoomId rid, NetChatMsg m);
        public delegate void SwitchRoomEventCb(string room_label);

        public NewMessageEventCb OnNewMessage;
        public LoadRoomHistoryEventCb OnLoadRoomHistory;
        public ChatMessageEventCb OnChatMessage;
        public SwitchRoomEventCb OnSwitchRoom;

        /// <summary>
        /// SortAndTrimRooms cuts the list once it holds more rooms than this.
        /// </summary>
        const int MAX_PRIVATE_ROOMS = 5;

        bool chat_state;

        // rooms
        List<ChatRoom> rooms = new List<ChatRoom>();
        ChatRoom curr_room;
        /// <summary>
        /// Set by InitPrivate; a nonzero value makes the first room entered after login a private
        /// room with this player.
        /// </summary>
        uint init_private_pid;
        string init_private_name;
        /// <summary>
        /// Holds the newest message at index 0, capped at MAX_MESSAGES by OnMessage.
        /// </summary>
        List<NetChatMsg> current_room_history = new List<NetChatMsg>();
        public readonly int MAX_MESSAGES = 50;
        /// <summary>
        /// The global room for the system locale, added in LoadRoomsHistory.
        /// </summary>
        ChatRoom curr_groom;
        /// <summary>
        /// Key in lmemory for the time of the newest global message seen.
        /// </summary>
        VarName var_LAST_CHAT_MSG_TIME = new VarName("LAST_CHAT_MSG_TIME");

        Chat chat_net = new Chat();
        Memory lmemory;
        bool banned_flag;

        public bool is_connected { get; private set; }
        public bool is_logged_in { get; private set; }
        public bool is_in_room   { get; private set; }

        public bool is_banned   { get { return false; } private set { banned_flag = value; } }
        public bool is_bad_auth { get; private set; }

        public void Init(Memory lmemory)
        {
            chat_net.Init(Settings.CHAT_WS);
            this.lmemory = lmemory;
        }

        public void InitPrivate(uint player_id, string name)
        {
            init_private_pid    = player_id;
            init_private_name   = name;
        }

        ChatRoom FindRoom(NetChatRoomId rid)
        {
            for (int i = 0; i < rooms.Count; ++i)
            {
                var r = rooms[i];
                if (r.id.IsEqual(rid) == false) continue;
                return r;
            }
            return null;
        }

        void SortAndTrimRooms()
        {
            // Global rooms sort ahead of all others, and the rest go newest last_time first; the
            // uint difference cast to int gives the sign, e.g. r1 at 7 and r2 at 10 give 3, so r1
            // goes after r2.
            rooms.Sort( (r1, r2) => { return (r1.id.Type() != ChatRoomType.Global) ? ((r2.id.Type() != ChatRoomType.Global) ? (int)(r2.last_time - r1.last_time) : 1) : -1; } );

            if (rooms.Count > MAX_PRIVATE_ROOMS)
            {
                rooms.RemoveRange(4, rooms.Count - MAX_PRIVATE_ROOMS);
            }
        }

        public List<ChatRoom> GetRooms()
        {
            return rooms;
        }

        /// <summary>
        /// Returns the existing room for rid or adds a new one, then re-sorts the list. An existing
        /// room changes only when time is newer: its last_time moves up, and has_new is set unless
        /// it is the current room. A new room is marked new only when a nonzero time comes with it,
        /// so a room opened with the default 0 starts unmarked.
        /// </summary>
        ChatRoom TryAddRoom(NetChatRoomId rid, uint time = 0)
        {
            var r = FindRoom(rid);
            if (r != null)
            {
                r.id = rid;
                if (r.last_time < time)
                {
                    r.last_time = time;
                    if (curr_room != null)
                    {
                        r.has_new  = !curr_room.id.IsEqual(r.id);
                    }
                    else
                    {
                        r.has_new = true;
                    }
                }
            }
            else
            {
                r = new ChatRoom();
                r.id        = rid;
                r.last_time = time;
                r.has_new   = time != 0;
                rooms.Add(r);
            }

            SortAndTrimRooms();

            return r;
        }

        /// <summary>
        /// Rebuilds the rooms from PlayerPrefs and restores saved labels and unread flags over the
        /// ones TryAddRoom set. Then it adds the global room for the system locale with a localized
        /// label, even when loading fails.
        /// </summary>
        void LoadRoomsHistory()
        {
            rooms.Clear();
            DataChatLastRooms d = new DataChatLastRooms();
            if (Chat.LoadRoomsHistory(ref d))
            {
                for (int i = 0; i < d.rooms.Count; ++i)
                {
                    var rd = d.rooms[i];
                    var new_r = TryAddRoom(rd.id, rd.time);
                    new_r.label = rd.label;
                    new_r.has_new = rd.has_new == 1;
                }
            }

            NetChatRoomId groom_rid = new NetChatRoomId().InitGlobal(L.SystemLocaleId());
            curr_groom = TryAddRoom(groom_rid);
            curr_groom.label = L.T("Global chat");
        }

        /// <summary>
        /// Writes every room in the list, the global one included, to PlayerPrefs under the current
        /// player's key.
        /// </summary>
        public void SaveRoomsHistory()
        {
            DataChatLastRooms d = new DataChatLastRooms();
            for (int i = 0; i < rooms.Count; ++i)
            {
                var r = rooms[i];
                var rd = new DataChatRoom();
                rd.id    = r.id;
                rd.label = r.label;
                rd.time  = r.last_time;
                rd.has_new = r.has_new ? (byte)1 : (byte)0;
                d.rooms.Add(rd);
            }
            Chat.SaveRoomsHistory(d);
        }

        /// <summary>
        /// Does nothing while already enabled. SwitchToDefaultRoom here has no effect before login,
        /// because SwitchToRoom checks is_logged_in; with curr_room null, EnterCurrentRoom picks
        /// the room later on LoginOk.
        /// </summary>
        public void Enable()
        {
            if (chat_state) return;
            chat_state = true;
            is_in_room = false;
            curr_room  = null;

            G.self.StartCoroutine(chat_net.Run());
            chat_net.OnEvent        += OnEvent;
            chat_net.OnRoomEnter    += OnRoomEnter;
            chat_net.OnMessage      += OnMessage;
            chat_net.OnPrivates     += OnPrivates;

            // rooms
            LoadRoomsHistory();
            SwitchToDefaultRoom(true);
        }

        public void Disable()
        {
            if (chat_state == false) return;
            chat_state = false;
            SaveRoomsHistory();
            ExitCurrentRoom();
            chat_net.OnEvent        -= OnEvent;
            chat_net.OnRoomEnter    -= OnRoomEnter;
            chat_net.OnMessage      -= OnMessage;
            chat_net.OnPrivates     -= OnPrivates;
            chat_net.Stop();
        }

        /// <summary>
        /// Calls handler at once with the stored history, or does nothing and never calls it unless
        /// logged in and in a room.
        /// </summary>
        public void LoadHistory(System.Action<List<NetChatMsg>> handler)
        {
            if (is_logged_in == false) return;
            if (is_in_room == false) return;

            handler(current_room_history);
        }

        public bool HasUnreadMessages()
        {
            // Starts at index 1 because sorting keeps the global room at index 0, so only the
            // other rooms count as unread.
            for (int i = 1; i < rooms.Count; ++i)
            {
                var r = rooms[i];
                if (r.has_new) return true;
            }
            return false;
        }

        public void GoToPrivate(uint pid, string nick)
        {
            // The private room id is built from this player's id and pid; the room is added or
            // reused, labeled with nick and entered.
            NetChatRoomId pm_rid = new NetChatRoomId().InitPrivate((uint)G.self.player.id, pid);
            var r = TryAddRoom(pm_rid);
            r.label = nick;
            SwitchToRoom(r);
        }

        public bool ReadyToSay()
        {
            return curr_room != null;
        }

        public void RemoveRoom(int idx)
        {
            rooms.RemoveAt(idx);
        }

        public void Say(string text)
        {
            // Empty text sends nothing, and neither does a missing current room.
            if (text.Length == 0) return;
            if (curr_room == null) return;
            chat_net.Say(curr_room.id, text);
        }

        /// <summary>
        /// The chat server keeps the nick given at login, so a renamed hero logs in again.
        /// </summary>
        public void Relogin()
        {
            chat_net.Login((uint)G.self.player.id, G.self.player.name);
        }

        public string GetRoomLabel()
        {
            // With no current room, the first room's label is shown, which after sorting is the
            // global room.
            if (rooms.Count == 0) return "...";
            return curr_room != null ? curr_room.label : rooms[0].label;
        }

        /// <summary>
        /// Before login this returns and leaves curr_room as it is; otherwise it queues the exit
        /// and clears the current room.
        /// </summary>
        public void ExitCurrentRoom()
        {
            if (is_logged_in == false) return;
            if (curr_room != null)
            {
                chat_net.Exit(curr_room.id);
            }
            curr_room = null;
        }

        public void SwitchToDefaultRoom(bool force = false)
        {
            TrySwitchToRoom(0, force);
        }

        /// <summary>
        /// Switches when a different room is current or force is set; with no current room and no
        /// force, nothing happens.
        /// </summary>
        public void TrySwitchToRoom(int idx, bool force = false)
        {
            var r = rooms[idx];
            if (((curr_room != null) && (!curr_room.id.IsEqual(r.id))) || force)
            {
                SwitchToRoom(r);
            }
        }

        /// <summary>
        /// Before login this returns with nothing changed. Otherwise it leaves the old room, marks
        /// the new one read and queues Enter; is_in_room stays false until OnRoomEnter confirms the
        /// entry. Bumping last_time above rooms[1] sorts the room right after the global one: if
        /// rooms[1].last_time is 100, the room gets 101.
        /// </summary>
        void SwitchToRoom(ChatRoom room)
        {
            if (is_logged_in == false) return;
            ExitCurrentRoom();
            is_in_room = false;
            curr_room = room;
            curr_room.has_new = false;
            chat_net.Enter(room.id);
            if ((rooms.Count > 1) && (rooms[1] != room))
            {
                room.last_time = rooms[1].last_time + 1;
                SortAndTrimRooms();
            }

            if (OnSwitchRoom != null)
            {
                OnSwitchRoom(room.label);
            }
        }

        /// <summary>
        /// Connected leads to a login, LoginOk requests private messages and enters a room, and a
        /// new-private notification requests them again. BadAuth sets is_banned or is_bad_auth
        /// depending on its argument.
        /// </summary>
        void OnEvent(NetChatEvent ev)
        {
            if (ev.Type() == ChatEvent.Disconnected)
            {
                is_connected = false;
            }
            else if (ev.Type() == ChatEvent.Connected)
            {
                is_connected = true;
                chat_net.Login((uint)G.self.player.id, G.self.player.name);
            }
            else if (ev.Type() == ChatEvent.LoginOk)
            {
                is_logged_in = true;
                is_banned = false;
                is_bad_auth = false;
                chat_net.CheckPrivates(true);
                EnterCurrentRoom();
            }
            else if (ev.Type() == ChatEvent.NewPrivateNotification)
            {
                chat_net.CheckPrivates(true);
            }
            else if (ev.Type() == ChatEvent.BadAuth)
            {
                is_banned   = (ev.Arg() == ChatArg.IsBanned);
                is_bad_auth = !(ev.Arg() == ChatArg.IsBanned);
            }
        }

        void EnterInitialRoom()
        {
            // A private player set by InitPrivate takes precedence; otherwise the room at index 0
            // is entered with force.
            if (init_private_pid != 0)
            {
                GoToPrivate(init_private_pid, init_private_name);
            }
            else
            {
                SwitchToDefaultRoom(true);
            }
        }

        /// <summary>
        /// After a fresh login this re-enters the room already chosen, or picks the initial one
        /// when none is set.
        /// </summary>
        public void EnterCurrentRoom()
        {
            if (is_logged_in == false) return;
            if (curr_room == null)
            {
                EnterInitialRoom();
            }
            else
            {
                SwitchToRoom(curr_room);
            }
        }

        /// <summary>
        /// Skips messages sent by this player; each other sender adds or refreshes a room at the
        /// message time, labeled with the sender's nick, and one OnNewMessage is raised for the
        /// whole batch.
        /// </summary>
        void OnPrivates(List<NetChatMsg> msgs)
        {
            bool new_pm = false;
            for (int i = 0; i < msgs.Count; ++i)
            {
                var m = msgs[i];
                if (m.pid != (uint)G.self.player.id)
                {
                    var r = TryAddRoom(m.room, m.time);
                    r.label = m.nick;
                    new_pm = true;
                }
            }
            if (new_pm)
            {
                if (OnNewMessage != null)
                {
                    OnNewMessage(ChatRoomType.Private);
                }
            }
        }

        /// <summary>
        /// Runs only for global rooms and compares other players' messages with the stored time.
        /// Example: stored 100 and messages at 90, 120, 110 in that order: 90 is skipped, 120 sets
        /// last_time and has_new, 110 is no longer newer than 120, and 120 is stored. The value is
        /// written back even when unchanged.
        /// </summary>
        void CheckNewMessagesInHistory(NetChatRoomId rid, List<NetChatMsg> history)
        {
            if (rid.Type() != ChatRoomType.Global) return;
            uint last_time  = 0;
            last_time       = (uint)lmemory.GetOr(var_LAST_CHAT_MSG_TIME, (DynVal)0);

            bool has_new = false;
            for (int i = 0; i < history.Count; ++i)
            {
                if (history[i].pid == (uint)G.self.player.id) continue;
                if (history[i].time <= last_time) continue;
                last_time = history[i].time;
                has_new = true;
            }

            if (has_new)
            {
                if (OnNewMessage != null)
                {
                    OnNewMessage(rid.Type());
                }
            }

            lmemory.Set(var_LAST_CHAT_MSG_TIME, (DynVal)last_time);
        }

        /// <summary>
        /// A reply for any room but the current one is ignored, for example after a further switch.
        /// For a global room the server's id replaces curr_room's, so the check below and later
        /// message checks match it.
        /// </summary>
        void OnRoomEnter(NetChatRoomId rid, List<NetChatMsg> history)
        {
            if (curr_room == null) return;

            if ((rid.Type() == ChatRoomType.Global) && (curr_room.id.Type() == rid.Type()))
            {
                curr_room.id = rid;
            }

            if (curr_room.id.IsEqual(rid) == false) return;

            is_in_room = true;

            if (OnLoadRoomHistory != null)
            {
                OnLoadRoomHistory(history);
            }

            // The same list object that OnMessage later inserts into.
            current_room_history = history;

            CheckNewMessagesInHistory(rid, history);
        }

        /// <summary>
        /// Stores the larger of the saved time and the message time; unlike the history check, this
        /// counts the player's own messages too.
        /// </summary>
        void SaveLastMsgTimeIfIsGlobalRoom(NetChatRoomId rid, NetChatMsg nmsg)
        {
            if (rid.Type() != ChatRoomType.Global) return;

            uint last_time = 0;
            last_time = (uint)lmemory.GetOr(var_LAST_CHAT_MSG_TIME, (DynVal)0);

            if (nmsg.time > last_time)
            {
                last_time = nmsg.time;
            }

            lmemory.Set(var_LAST_CHAT_MSG_TIME, (DynVal)last_time);
        }

        /// <summary>
        /// Every Chat-type message, in any room, raises OnNewMessage before the room filter; only
        /// messages for the current room reach OnChatMessage and the history.
        /// </summary>
        void OnMessage(NetChatRoomId rid, NetChatMsg nmsg)
        {
            if (nmsg.Type() == ChatMsgType.Chat)
            {
                if (OnNewMessage != null)
                {
                    OnNewMessage(rid.Type());
                }
            }

            if (curr_room == null) return;
            if (curr_room.id.IsEqual(rid) == false) return;

            if (OnChatMessage != null)
            {
                OnChatMessage(rid, nmsg);
            }

            if (nmsg.Type() == ChatMsgType.Chat)
            {
                // The newest message goes first and the oldest falls off the end: with 50 stored,
                // inserting a 51st drops the last entry.
                current_room_history.Insert(0, nmsg);
                while (current_room_history.Count > MAX_MESSAGES)
                {
                    current_room_history.RemoveAt(current_room_history.Count - 1);
                }
            }
            curr_room.has_new = false;

            SaveLastMsgTimeIfIsGlobalRoom(rid, nmsg);
        }
    }
}
