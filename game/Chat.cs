/*
 * Runs a chat connection over a WebSocket and exchanges MsgPack-encoded messages, each framed as a
 * two-element array of class id and body. Socket callbacks fire on library threads and only push
 * connection events or raw frames into a thread queue. The Run coroutine drains that queue on
 * Unity's main thread, decodes the frames and raises the public callbacks. Requests from Login,
 * Enter, Say and the rest are buffered in a list, serialized only once the connection is open,
 * then sent in order through a chain of tasks. reconnect_retry_timer holds the connection state
 * shared by these paths, and Init must run before Run so the uri and streams exist.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using WebSocketSharp;

namespace game
{
    public class Chat
    {
        /// <summary>
        /// Run counts this down by frame time after a close, so the next Connect comes about five
        /// seconds of frames later.
        /// </summary>
        const float AUTO_RECONNECT_TIME = 5f; // in seconds
        /// <summary>
        /// The current player's id is appended to this prefix, so each player keeps a separate
        /// saved room list.
        /// </summary>
        const string PREFS_KEY          = "chat_rooms_";

        public delegate void ChatEventCb(NetChatEvent ev);
        public delegate void OnRoomEnterCb(NetChatRoomId rid, List<NetChatMsg> hist);
        public delegate void ChatMessageCb(NetChatRoomId rid, NetChatMsg m);
        public delegate void ChatPrivatesCb(List<NetChatMsg> items);

        public ChatEventCb OnEvent;
        public OnRoomEnterCb OnRoomEnter;
        public ChatMessageCb OnMessage;
        public ChatPrivatesCb OnPrivates;

        bool quit;
        string uri = null;
        /// <summary>
        /// -1 while connecting or stopped, 0 while open (outgoing is flushed), above 0 as the
        /// seconds left before Run reconnects.
        /// </summary>
        float reconnect_retry_timer = -1;

        /// <summary>
        /// Reused for every send: WS_Send empties it and resets the writer each time, so the bytes
        /// are copied with ToArray before the background send.
        /// </summary>
        MemoryStream wstream;
        MsgPackDataWriter writer;

        /// <summary>
        /// Reused for every received frame; WS_Recv refills it and rewinds it before decoding.
        /// </summary>
        MemoryStream rstream;
        MsgPackDataReader reader;

        WebSocket ws = null;
        /// <summary>
        /// Tail of the send chain; each WS_Send appends a continuation, so frames go out one at a
        /// time in the order they were queued.
        /// </summary>
        System.Threading.Tasks.Task sending = System.Threading.Tasks.Task.CompletedTask;
        /// <summary>
        /// Requests wait here until the connection is open; Run removes them from the front.
        /// </summary>
        List<IMetaStruct> outgoing = new List<IMetaStruct>();

        /// <summary>
        /// One entry handed from socket threads to Run: null data means evt carries a connection
        /// event, otherwise data is a raw frame.
        /// </summary>
        struct WS_Data
        {
            public ChatEvent evt;
            public byte[] data;
        }

        /// <summary>
        /// Crosses from the socket's callback threads to the coroutine on the main thread.
        /// </summary>
        ThreadQueue<WS_Data> incoming = new ThreadQueue<WS_Data>();

        /// <summary>
        /// Must run before Run or Connect; it creates the reusable streams with their MsgPack
        /// writer and reader.
        /// </summary>
        public void Init(string uri)
        {
            this.uri = uri;

            wstream = new MemoryStream();
            writer  = new MsgPackDataWriter(wstream);

            rstream = new MemoryStream();
            reader  = new MsgPackDataReader(rstream);
        }

        #region Chat History

        /// <summary>
        /// Decodes the saved room list for the current player; an error result or any exception
        /// thrown while decoding, for example on malformed stored text, gives false.
        /// </summary>
        public static bool LoadRoomsHistory(ref DataChatLastRooms data)
        {
            string data_str = PlayerPrefs.GetString(PREFS_KEY + G.self.player.id);
            try
            {
                MetaIoError ret = StateHelper.LoadFromString(ref data, data_str);
                return ret.isOK();
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// When encoding fails, nothing is stored and false is returned.
        /// </summary>
        public static bool SaveRoomsHistory(DataChatLastRooms data)
        {
            string data_str;
            MetaIoError ret = StateHelper.SaveToString(data, out data_str);
            if (!ret.isOK()) return false;

            PlayerPrefs.SetString(PREFS_KEY + G.self.player.id, data_str);
            return true;
        }

        #endregion

        /// <summary>
        /// The timer is reset to -1 so that outgoing waits until WS_OnOpen reports the open socket.
        /// </summary>
        void Connect()
        {
            reconnect_retry_timer = -1f;
            ws = new WebSocket(uri);
            ws.Log.Level = global::WebSocketSharp.LogLevel.Trace;
            ws.OnOpen += WS_OnOpen;
            ws.OnMessage += WS_OnMessage;
            ws.OnError += WS_OnError;
            ws.OnClose += WS_OnClose;
            // The library's ...Async calls start their delegates with BeginInvoke, which .NET does not
            // run: they run on workers here, sends one after another.
            WebSocket w = ws;
            // The local copy keeps the lambda bound to this socket even if a later Connect
            // replaces ws.
            System.Threading.Tasks.Task.Run(() => w.Connect());
        }

        /// <summary>
        /// Unsubscribes the handlers before closing, so WS_OnClose cannot arm the reconnect timer,
        /// and setting quit ends Run's loop on its next pass. A call before any Connect does
        /// nothing, and so does a repeat call while quit is already set.
        /// </summary>
        public void Stop()
        {
            if (ws == null) return;
            if (quit) return;

            quit = true;
            reconnect_retry_timer = -1f;
            ws.OnOpen -= WS_OnOpen;
            ws.OnMessage -= WS_OnMessage;
            ws.OnError -= WS_OnError;
            ws.OnClose -= WS_OnClose;
            WebSocket w = ws;
            System.Threading.Tasks.Task.Run(() => w.Close());
        }

        /// <summary>
        /// Routes a decoded message to the matching callback by its runtime type; a type not listed
        /// here raises nothing.
        /// </summary>
        void DispatchIncoming(IMetaStruct m)
        {
            if (m is NetChatEvent)
            {
                NetChatEvent ev = m as NetChatEvent;
                if (OnEvent != null) OnEvent(ev);
            }
            else if (m is NetChatMsg)
            {
                NetChatMsg ev = m as NetChatMsg;
                if (OnMessage != null) OnMessage(ev.room, ev);
            }
            else if (m is NetChatPrivates)
            {
                NetChatPrivates ev = m as NetChatPrivates;
                if (OnPrivates != null) OnPrivates(ev.items);
            }
            else if (m is NetChatRoomInfo)
            {
                NetChatRoomInfo ev = m as NetChatRoomInfo;
                if (OnRoomEnter != null) OnRoomEnter(ev.room, ev.history);
            }
        }

        /// <summary>
        /// Coroutine that drives the connection, one pass per frame: it connects first, counts down
        /// reconnect delays, flushes queued requests only while the timer is 0, and turns queue
        /// entries into decoded messages or NetChatEvent callbacks.
        /// </summary>
        public IEnumerator Run()
        {
            Connect();
            // Cleared after Connect, so a restart after Stop runs the loop again.
            quit = false;

            for (; !quit;)
            {
                if (reconnect_retry_timer > 0f)
                {
                    reconnect_retry_timer -= Time.deltaTime;

                    // Example: the timer is 5 after a close; at 0.02 s per frame it reaches 0 or
                    // below after about 250 frames, and Connect then sets it to -1 until the
                    // socket opens.
                    if (reconnect_retry_timer <= 0f)
                    {
                        Connect();
                    }
                }

                // The timer is exactly 0 only after WS_OnOpen; while connecting (-1) or waiting
                // (above 0), requests stay queued.
                if (reconnect_retry_timer == 0f)
                {
                    // process out
                    while (outgoing.Count > 0)
                    {
                        var m = outgoing[0];
                        outgoing.RemoveAt(0);
                        WS_Send(m);
                    }
                }

                // process "in"
                {
                    WS_Data wd;
                    while (incoming.TryGet(out wd))
                    {
                        // A connection event arrives with null data and is reported as a
                        // NetChatEvent whose code is the ChatEvent value.
                        if (wd.data != null)
                            WS_Recv(wd.data);
                        else
                            if (OnEvent != null)
                            {
                                OnEvent(new NetChatEvent() { code = (int)wd.evt });
                            }
                    }
                }

                yield return null;
            }
        }

        public void Login(uint pid, string nick)
        {
            NetChatLogin m  = new NetChatLogin();
            m.pid = pid;
            m.nick = nick;
            outgoing.Add(m);
        }

        public void Logout()
        {
            NetChatLogout m = new NetChatLogout();
            outgoing.Add(m);
        }

        public void Enter(NetChatRoomId rid)
        {
            NetChatRoomEnter m = new NetChatRoomEnter();
            m.room = rid;
            outgoing.Add(m);
        }

        public void Exit(NetChatRoomId rid)
        {
            NetChatRoomExit m = new NetChatRoomExit();
            m.room = rid;
            outgoing.Add(m);
        }

        public void Say(NetChatRoomId rid, string msg)
        {
            NetChatMsg m = new NetChatMsg();
            m.room  = rid;
            m.msg   = msg;
            outgoing.Add(m);
        }

        public void CheckPrivates(bool extract)
        {
            NetChatCheckPrivates m = new NetChatCheckPrivates();
            // The mode byte is 2 when extract is true and 1 otherwise.
            m.mode = (byte) (extract ? 2 : 1);
            outgoing.Add(m);
        }

        /// <summary>
        /// Encodes m as [class id, body] into the shared stream; the chained ternaries skip every
        /// later write after the first error, and the method then returns false without sending.
        /// Otherwise the bytes are copied, the send is appended to the task chain, and completed
        /// gets true after that send.
        /// </summary>
        bool WS_Send(IMetaStruct m, Action<bool> completed = null)
        {
            wstream.SetLength(0);
            wstream.Position = 0;
            writer.reset(wstream);
            MetaIoError ret  = MetaIoError.OK;
            ret = (ret != MetaIoError.OK) ? ret : writer.BeginArray(2);
            ret = (ret != MetaIoError.OK) ? ret : writer.WriteU32(m.CLASS_ID());
            ret = (ret != MetaIoError.OK) ? ret : m.write(writer);
            ret = (ret != MetaIoError.OK) ? ret : writer.EndArray();

            if (ret != MetaIoError.OK)
                return false;

            var data = wstream.ToArray();
            WebSocket w = ws;
            sending = sending.ContinueWith(t => { w.Send(data); if (completed != null) completed(true); });
            return true;
        }

        /// <summary>
        /// Runs on a socket thread; setting the timer to 0 lets Run start flushing outgoing on its
        /// next pass.
        /// </summary>
        void WS_OnOpen(object a, EventArgs e)
        {
            reconnect_retry_timer = 0;
            WS_Data a_wd = new WS_Data();
            a_wd.evt = ChatEvent.Connected;
            a_wd.data = null;
            incoming.Add(a_wd);
        }

        void WS_OnError(object a, WebSocketSharp.ErrorEventArgs e)
        {
        }

        /// <summary>
        /// A frame with no raw data is ignored; any other frame is queued for decoding on the main
        /// thread.
        /// </summary>
        void WS_OnMessage(object a, MessageEventArgs e)
        {
            byte[] data = e.RawData;
            if (data == null) return;

            WS_Data a_wd = new WS_Data();
            a_wd.data = data;
            incoming.Add(a_wd);
        }

        /// <summary>
        /// Arms the reconnect countdown and queues a Disconnected event; Stop removes this handler
        /// first, so a deliberate close does not reconnect.
        /// </summary>
        void WS_OnClose(object a, CloseEventArgs e)
        {
            reconnect_retry_timer = AUTO_RECONNECT_TIME;
            WS_Data a_wd = new WS_Data();
            a_wd.evt = ChatEvent.Disconnected;
            a_wd.data = null;
            incoming.Add(a_wd);
        }

        /// <summary>
        /// Decodes one frame in the same [class id, body] layout that WS_Send writes. A bad header,
        /// an unknown class id or a body that fails to read drops the frame without any callback.
        /// </summary>
        void WS_Recv(byte[] data)
        {
            rstream.SetLength(0);
            rstream.Write(data, 0, data.Length);
            rstream.Position = 0;
            reader.reset(rstream);
            MetaIoError ret  = MetaIoError.OK;

            uint class_id    = 0;
            ret = (ret != MetaIoError.OK) ? ret : reader.BeginArray();
            ret = (ret != MetaIoError.OK) ? ret : reader.ReadU32(ref class_id);

            if (ret != MetaIoError.OK)
                return;

            IMetaStruct m = AutogenBundle.createById((int)class_id);
            if (m == null)
            {
                return;
            }

            ret = m.read(reader);
            if (ret != MetaIoError.OK)
            {
                return;
            }

            DispatchIncoming(m);
        }
    }
}
