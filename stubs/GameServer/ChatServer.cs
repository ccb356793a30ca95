// Stands in for the chat server: WebSocket clients send and receive frames [class id, NetChat*]
// (the game's own classes). It logs players in (known to the game server, not banned), keeps rooms
// and their history, lets clients enter and leave them, relays messages to the room's clients and
// keeps private messages for the other player until he extracts them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.WebSockets;
using System.Threading;
using System.Threading.Tasks;
using game;

namespace GameServer
{
	public class ChatServer
	{
		public const int HISTORY = 50;

		class Client
		{
			public WebSocket ws;
			public uint pid;
			public string nick = "";
			public List<string> rooms = new List<string>();
			public readonly SemaphoreSlim send_lock = new SemaphoreSlim(1, 1);
		}

		class Room
		{
			public NetChatRoomId id;
			// Newest first.
			public List<NetChatMsg> history = new List<NetChatMsg>();
		}

		readonly State state;
		readonly List<Client> clients = new List<Client>();
		readonly Dictionary<string, Room> rooms = new Dictionary<string, Room>();
		readonly Dictionary<uint, List<NetChatMsg>> privates = new Dictionary<uint, List<NetChatMsg>>();
		readonly Dictionary<uint, Func<IMetaStruct>> kinds = new Dictionary<uint, Func<IMetaStruct>>();

		public ChatServer(State state)
		{
			this.state = state;
			foreach(Func<IMetaStruct> f in new Func<IMetaStruct>[] { () => new NetChatLogin(), () => new NetChatLogout(), () => new NetChatRoomEnter(),
				() => new NetChatRoomExit(), () => new NetChatMsg(), () => new NetChatCheckPrivates() })
				kinds[f().CLASS_ID()] = f;
		}

		public async Task Serve(WebSocket ws)
		{
			Client c = new Client { ws = ws };
			lock(this) clients.Add(c);
			byte[] buf = new byte[64 * 1024];
			try
			{
				while(ws.State == WebSocketState.Open)
				{
					MemoryStream frame = new MemoryStream();
					WebSocketReceiveResult r;
					do
					{
						r = await ws.ReceiveAsync(new ArraySegment<byte>(buf), CancellationToken.None);
						frame.Write(buf, 0, r.Count);
					}
					while(!r.EndOfMessage && r.MessageType != WebSocketMessageType.Close);
					if(r.MessageType == WebSocketMessageType.Close)
						break;
					List<KeyValuePair<Client, byte[]>> outgoing;
					lock(this) outgoing = Receive(c, frame.ToArray());
					foreach(KeyValuePair<Client, byte[]> o in outgoing)
						await Send(o.Key, o.Value);
				}
				if(ws.State == WebSocketState.CloseReceived)
					await ws.CloseAsync(WebSocketCloseStatus.NormalClosure, "", CancellationToken.None);
			}
			catch(WebSocketException) {}
			finally
			{
				lock(this) clients.Remove(c);
				ws.Dispose();
			}
		}

		static async Task Send(Client to, byte[] data)
		{
			await to.send_lock.WaitAsync();
			try
			{
				if(to.ws.State == WebSocketState.Open)
					await to.ws.SendAsync(new ArraySegment<byte>(data), WebSocketMessageType.Binary, true, CancellationToken.None);
			}
			catch(WebSocketException) {}
			finally { to.send_lock.Release(); }
		}

		static string Key(NetChatRoomId r)
		{
			return r.type + "," + r.id + "," + r.id2;
		}

		// Decodes one frame and returns the frames to send, to whom.
		List<KeyValuePair<Client, byte[]>> Receive(Client c, byte[] data)
		{
			List<KeyValuePair<Client, byte[]>> o = new List<KeyValuePair<Client, byte[]>>();
			MsgPackDataReader r = new MsgPackDataReader(new MemoryStream(data));
			uint class_id = 0;
			Func<IMetaStruct> make;
			if(r.BeginArray() != MetaIoError.NO_ERROR || r.ReadU32(ref class_id) != MetaIoError.NO_ERROR || !kinds.TryGetValue(class_id, out make))
				return o;
			IMetaStruct m = make();
			if(m.read(r) != MetaIoError.NO_ERROR)
				return o;
			Action<Client, IMetaStruct> to = (who, msg) => o.Add(new KeyValuePair<Client, byte[]>(who, Wire.Frame((int)msg.CLASS_ID(), true, msg)));

			if(m is NetChatLogin login)
			{
				Player p;
				lock(state) p = state.ById(login.pid);
				if(p == null || p.banned)
				{
					to(c, new NetChatEvent { code = (int)ChatEvent.BadAuth, arg = (uint)(p == null ? ChatArg.None : ChatArg.IsBanned) });
					return o;
				}
				c.pid = login.pid;
				c.nick = login.nick ?? "";
				to(c, new NetChatEvent { code = (int)ChatEvent.LoginOk });
				return o;
			}
			if(c.pid == 0)
				return o;
			if(m is NetChatLogout)
			{
				c.pid = 0;
				c.rooms.Clear();
			}
			else if(m is NetChatRoomEnter enter)
			{
				NetChatRoomId rid = enter.room;
				if(rid.type == (int)ChatRoomType.Private && rid.id != c.pid && rid.id2 != c.pid)
					return o;
				Room room;
				if(!rooms.TryGetValue(Key(rid), out room))
					rooms[Key(rid)] = room = new Room { id = rid };
				if(!c.rooms.Contains(Key(rid)))
					c.rooms.Add(Key(rid));
				NetChatRoomInfo info = new NetChatRoomInfo();
				info.room = rid;
				info.history.AddRange(room.history);
				to(c, info);
			}
			else if(m is NetChatRoomExit exit)
				c.rooms.Remove(Key(exit.room));
			else if(m is NetChatMsg say)
			{
				string key = Key(say.room);
				Room room;
				if(!c.rooms.Contains(key) || !rooms.TryGetValue(key, out room) || string.IsNullOrEmpty(say.msg))
					return o;
				NetChatMsg msg = new NetChatMsg();
				msg.type = (byte)ChatMsgType.Chat;
				msg.room = room.id;
				msg.pid = c.pid;
				msg.nick = c.nick;
				msg.msg = say.msg;
				lock(state) msg.time = state.Now();
				room.history.Insert(0, msg);
				if(room.history.Count > HISTORY)
					room.history.RemoveAt(HISTORY);
				foreach(Client x in clients)
					if(x.pid != 0 && x.rooms.Contains(key))
						to(x, msg);
				if(room.id.type == (int)ChatRoomType.Private)
				{
					uint other = room.id.id == c.pid ? room.id.id2 : room.id.id;
					if(!privates.ContainsKey(other))
						privates[other] = new List<NetChatMsg>();
					privates[other].Add(msg);
					foreach(Client x in clients)
						if(x.pid == other && !x.rooms.Contains(key))
							to(x, new NetChatEvent { code = (int)ChatEvent.NewPrivateNotification });
				}
			}
			else if(m is NetChatCheckPrivates check)
			{
				List<NetChatMsg> mine;
				if(!privates.TryGetValue(c.pid, out mine))
					mine = new List<NetChatMsg>();
				// Mode 2 extracts the messages, mode 1 only tells whether there are any.
				if(check.mode == 2)
				{
					NetChatPrivates p = new NetChatPrivates();
					p.items.AddRange(mine);
					privates.Remove(c.pid);
					to(c, p);
				}
				else if(mine.Count > 0)
					to(c, new NetChatEvent { code = (int)ChatEvent.NewPrivateNotification });
			}
			return o;
		}
	}
}
