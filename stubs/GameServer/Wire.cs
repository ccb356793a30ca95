// Stands in for the servers' wire format: msgpack through the game's own MsgPackDataReader/Writer.
using System;
using System.IO;
using game;

namespace GameServer
{
	public static class Wire
	{
		public static byte[] Pack(IMetaStruct s)
		{
			MemoryStream ms = new MemoryStream();
			Check(s.write(new MsgPackDataWriter(ms)), s);
			return ms.ToArray();
		}

		public static void Unpack(byte[] bytes, IMetaStruct s)
		{
			Check(s.read(new MsgPackDataReader(new MemoryStream(bytes))), s);
		}

		// A frame [head, struct]: the RPC code or the chat message's class id, then the struct.
		public static byte[] Frame(int head, bool unsigned, IMetaStruct s)
		{
			MemoryStream ms = new MemoryStream();
			MsgPackDataWriter w = new MsgPackDataWriter(ms);
			w.BeginArray(2);
			if(unsigned) w.WriteU32((uint)head); else w.WriteI32(head);
			Check(s.write(w), s);
			w.EndArray();
			return ms.ToArray();
		}

		public static void Check(MetaIoError err, IMetaStruct s)
		{
			if(err != MetaIoError.NO_ERROR)
				throw new Fault(s.CLASS_NAME() + ": " + err);
		}
	}

	// A request the server refuses: answered with a negative code and this description.
	public class Fault : Exception
	{
		public Fault(string msg) : base(msg) {}
	}
}
