/*
 * Indexes a msgpack stream of function records by id, then decodes single function declarations on
 * demand. Load reads the outer array and records, for each record, its format flag and the stream
 * position of its raw payload. Fetch looks up that position and has DecodeBin reread the payload,
 * LZ4-decompressing it when flagged. Fetch then parses an AST_FuncDecl from the shared fn_stream.
 * Readers, streams and the decoder are static and reused across calls, so Load must run before any
 * Fetch.
 */
using System.IO;
using bhl;
using UnityEngine;
using System.Collections.Generic;
using System;

namespace game
{
	public static class BHL_Registry
	{
		const int FMT_BIN = 0;
		const int FMT_LZ4 = 1;

		static Stream source;
		static MsgPackDataReader reader;
		static MsgPackDataReader fn_reader;
		static Lz4DecoderStream decoder = new Lz4DecoderStream();
		static MemoryStream fn_stream = new MemoryStream();
		static MemoryStream lz_stream = new MemoryStream();
		static MemoryStream lz_dst_stream = new MemoryStream();

		public class Entry
		{
			public long stream_pos;
			public int format; // 0 - bin, 1 - lz4
		}
		static Dictionary<uint, Entry> entries = new Dictionary<uint, Entry>();

		public static void Load(Stream source_)
		{
			source = source_;
			source.Position = 0;

			fn_reader = new MsgPackDataReader(fn_stream);
			reader = new MsgPackDataReader(source);
			Error.Verify(reader.BeginArray() == MetaIoError.OK);
			int size = 0;
			Error.Verify(reader.GetArraySize(ref size) == MetaIoError.OK);
			while (size-- > 0)
			{
				Error.Verify(reader.BeginArray() == MetaIoError.OK);
				uint id = 0;
				Error.Verify(reader.ReadU32(ref id) == MetaIoError.OK);
				int fmt = 0;
				Error.Verify(reader.ReadI32(ref fmt) == MetaIoError.OK);
				Entry ent = new Entry();
				ent.format = fmt;
				// The position is taken after the id and format are read, so it points at the raw
				// payload that DecodeBin later seeks back to.
				ent.stream_pos = source.Position;
				// Dictionary.Add throws if an id appears twice.
				entries.Add(id, ent);
				{
					// The payload is read here only to advance past it; its bytes are not kept.
					byte[] data = TempBuffer.Get();
					int data_len = 0;
					Error.Verify(reader.ReadRaw(ref data, ref data_len) == MetaIoError.OK);
					TempBuffer.Update(data);
				}
				Error.Verify(reader.EndArray() == MetaIoError.OK);
			}
		}

		public static AST_FuncDecl Fetch(uint id)
		{
			Entry ent;
			if (!entries.TryGetValue(id, out ent))
			{
				Error.Verify(false, "Func not found: " + id);
			}

			byte[] bin = null;
			int bin_len = 0;	
			DecodeBin(ent, ref bin, ref bin_len);

			// fn_stream and fn_reader are shared, so each Fetch overwrites the previous function's
			// bytes before parsing.
			fn_stream.SetData(bin, 0, bin_len);
			fn_reader.setPos(0);

			// The autogen factory is switched only for the duration of the read and restored right
			// after.
			Util.SetupAutogenFactory();
			AST_FuncDecl func = new AST_FuncDecl();
			Error.Verify(func.read(fn_reader) == MetaIoError.OK);
			Util.RestoreAutogenFactory();

			return func;
		}

		static void DecodeBin(Entry ent, ref byte[] res, ref int res_len)
		{
			if (ent.format == FMT_BIN)
			{
				byte[] data = TempBuffer.Get();
				int data_len = 0;
				reader.setPos(ent.stream_pos);
				Error.Verify(reader.ReadRaw(ref data, ref data_len) == MetaIoError.OK);
				TempBuffer.Update(data);
				res = data;
				res_len = data_len;
			}
			else if (ent.format == FMT_LZ4)
			{
				byte[] data = TempBuffer.Get();
				int data_len = 0;
				reader.setPos(ent.stream_pos);
				Error.Verify(reader.ReadRaw(ref data, ref data_len) == MetaIoError.OK);
				TempBuffer.Update(data);

				byte[] lz_dst = TempBuffer.Get();

				// An LZ4 payload starts with four bytes holding the decompressed size, and the
				// compressed data follows from offset 4. For example, a 100-byte payload whose
				// header says 400 grows lz_dst to 400 bytes if it is smaller, then decodes the
				// remaining 96 bytes.
				int size = (int)BitConverter.ToUInt32(data, 0);
				if (size > lz_dst.Length)
				{
					Array.Resize(ref lz_dst, size);
				}
				TempBuffer.Update(lz_dst);

				lz_dst_stream.SetData(lz_dst, 0, lz_dst.Length);
				lz_stream.SetData(data, 4, data_len - 4);
				decoder.Reset(lz_stream);
				decoder.CopyTo(lz_dst_stream);
				// The length comes from how far the decoder wrote into lz_dst_stream, not from the
				// stored size header.
				res = lz_dst_stream.GetBuffer();
				res_len = (int)lz_dst_stream.Position;
			}
		}
	}
}
