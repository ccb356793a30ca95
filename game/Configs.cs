/*
 * Loads a MsgPack bundle of config entries and decodes them into ConfBase objects on demand. Load
 * reads each entry's header of format, id, string-id hash and class id. Format −1 entries are
 * decoded at once; raw, LZ4 and binary-patch entries are skipped, with their stream position
 * recorded. Find and Get later look an entry up by id or string hash, rebuild its bytes through
 * ResolveToBin and decode them with the class made from class_id. Release, MarkReleased and
 * PurgeMarkedToRelease drop decoded objects again, so the next lookup rebuilds them.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace game
{
	public class Configs
	{
		public Configs()
		{
		}

		/// <summary>
		/// Drops every entry and both lookup maps; next_id and the stats counters are kept.
		/// </summary>
		public void Clear()
		{
			source = null;
			ids.Clear();
			strids.Clear();
			data.Clear();
			resolved = 0;
		}

		public int Count { get { return data.Count; } }
		/// <summary>
		/// Counts entries decoded through ResolveEntry, minus those released since.
		/// </summary>
		public int Resolved { get { return resolved; } }

		public ConfEntry this[int i]
		{
			get
			{
				return data[i];
			}
		}

		/// <summary>
		/// Hashes the id without its first character, followed by ".conf.js": for "Xab" the bytes
		/// are "ab.conf.js", length 3+8−1 = 10. The CRC32 is masked to its low 28 bits. The id
		/// needs at least one character and at most 249, so the bytes fit the shared 256-byte
		/// hash_bytes buffer.
		/// </summary>
		public static uint ID(string id)
		{
			Encoding.ASCII.GetBytes(id, 1, id.Length - 1, hash_bytes, 0);
			Encoding.ASCII.GetBytes(".conf.js", 0, 8, hash_bytes, id.Length - 1);
			int len = id.Length + 8 - 1;
			uint res = Crc32.Compute(hash_bytes, len) & 0xfffffff;
			return res;
		}

		/// <summary>
		/// Returns 0 for an unknown string id if Error.Verify returns.
		/// </summary>
		public uint ValidID(string strid)
		{
			ConfEntry ce = Find(strid);
			if (ce != null)
			{
				return ce.id;
			}
			Error.Verify(false, "Invalid config: {0}", strid);
			return 0;
		}

		/// <summary>
		/// Looks the entry up through Get, so an unknown id goes through Error.Verify.
		/// </summary>
		public string StrID(uint id)
		{
			ConfBase cb = Get<ConfBase>(id);
			return cb.strid;
		}

		public void Foreach(ConfigCb cb)
		{
			for (int i = 0; i < Count; i++)
			{
				cb(this[i]);
			}
		}

		/// <summary>
		/// Ids given here start at 1, since 0 marks "no id yet"; an existing nonzero id is kept.
		/// </summary>
		public ConfBase EnsureID(ConfBase c)
		{
			if (c.id == 0)
			{
				c.id = ++next_id;
			}
			return c;
		}

		/// <summary>
		/// When true, a failed check goes through Error.Verify; when false, Load and ReadConf fail
		/// softly by returning false or null.
		/// </summary>
		public bool strict_loading_verification = true;

		/// <summary>
		/// The resource must load as a TextAsset; its bytes go through the byte-array overload.
		/// </summary>
		public static Stream GetStream(string res_file, bool compressed = false)
		{
			TextAsset res = Resources.Load(res_file) as TextAsset;
			Error.Verify(res != null, "No such resource file " + res_file);
			var stream = GetStream(res.bytes, compressed);
			return stream;
		}

		public static Stream GetStream(byte[] data, bool compressed = false)
		{
			var compressed_stream = new MemoryStream(data);
			if (compressed)
			{
				return DecompressStream(compressed_stream);
			}
			return compressed_stream;
		}

		/// <summary>
		/// The leading 4-byte size is read and ignored, and the rest is LZ4-decoded into a new
		/// MemoryStream. That stream is left at its end, which is why Load rewinds its source to 0.
		/// </summary>
		public static Stream DecompressStream(Stream compressed_stream)
		{
			var stream = new MemoryStream();
			ReadCompressedStreamSize(compressed_stream);
			var decoder = new Lz4DecoderStream(compressed_stream, long.MaxValue);
			decoder.CopyTo(stream);
			return stream;
		}

		private static uint ReadCompressedStreamSize(Stream compressed_stream)
		{
			compressed_stream.Read(size_buf, 0, sizeof(uint));
			return BitConverter.ToUInt32(size_buf, 0);
		}

		private bool Check(bool condition, string msg = "")
		{
			if (strict_loading_verification)
			{
				Error.Verify(condition, msg);
			}
			return condition;
		}

		/// <summary>
		/// Expects an outer array whose elements are each [format, id, strid, class_id, payload]. A
		/// failed check returns false, after Error.Verify when strict; entries added before the
		/// failure stay registered.
		/// </summary>
		public bool Load(Stream source_)
		{
			source = source_;
			source.Position = 0;
			entry_reader = new MsgPackDataReader(entry_stream);
			reader = new MsgPackDataReader(source);

			if (!Check(reader.BeginArray() == MetaIoError.OK))
			{
				return false;
			}

			int configs_count = 0;
			if (!Check(reader.GetArraySize(ref configs_count) == MetaIoError.OK))
			{
				return false;
			}

			Log.Info("Loading configs: " + configs_count);

			while (configs_count-- > 0)
			{
				if (!Check(reader.BeginArray() == MetaIoError.OK))
				{
					return false;
				}

				int format = 0;
				if (!Check(reader.ReadI32(ref format) == MetaIoError.OK))
				{
					return false;
				}

				uint id = 0;
				if (!Check(reader.ReadU32(ref id) == MetaIoError.OK))
				{
					return false;
				}

				uint strid = 0;
				if (!Check(reader.ReadU32(ref strid) == MetaIoError.OK))
				{
					return false;
				}

				int class_id = 0;
				if (!Check(reader.ReadI32(ref class_id) == MetaIoError.OK))
				{
					return false;
				}

				ConfEntry ce = new ConfEntry();
				ce.conf = null;
				ce.format = format;
				// Position before the payload, so ResolveEntry and ResolveToBin can seek back to
				// it.
				ce.stream_pos = source.Position;
				ce.id = id;
				ce.class_id = class_id;

				if (format == FMT_REGULAR)
				{
					FillConfigEntry(ce, reader, strict_loading_verification);
					stats_regular++;
				}
				else if (format == FMT_BIN || format == FMT_LZ4 || format > 0)
				{
					var res_buf = TempBuffer.Get();
					int res_len = 0;
					Error.Verify(reader.ReadRaw(ref res_buf, ref res_len) == MetaIoError.OK);
					TempBuffer.Update(res_buf);
					if (format == FMT_LZ4)
					{
						stats_lz4++;
					}
					else
					{
						stats_bin++;
					}
				}
				else
				{
					Check(false, "Unknown format: " + format);
					return false;
				}

				// Add rejects a duplicate id or a duplicate nonzero strid.
				bool res = Add(id, ce, strid);
				if (!Check(res))
				{
					return false;
				}

				if (!Check(reader.EndArray() == MetaIoError.OK))
				{
					return false;
				}
			}
			Log.Info("Loading configs done");
			return true;
		}

		public T Get<T>(string strid) where T : ConfBase
		{
			T res = Find<T>(strid);
			if (res == null)
			{
				Error.Verify(false, "Invalid config: {0}", strid);
			}
			return res;
		}

		public T Get<T>(uint id) where T : ConfBase
		{
			T res = Find<T>(id);
			if (res == null)
			{
				Error.Verify(false, "Invalid config: {0}", id);
			}
			return res;
		}

		public T Find<T>(string strid) where T : ConfBase
		{
			ConfEntry ce = Find(strid);
			if (ce == null)
			{
				return null;
			}
			// The cast gives null when the decoded class is not T, and Get then fails.
			return ResolveEntry (ce) as T;
		}

		public T Find<T>(uint id) where T : ConfBase
		{
			ConfEntry ce = Find(id);
			if (ce == null)
			{
				return null;
			}
			return ResolveEntry(ce) as T;
		}

		/// <summary>
		/// Drops the decoded object at once; the next lookup decodes it again.
		/// </summary>
		public void Release(ConfBase c)
		{
			if (c == null)
			{
				return;
			}
			ConfEntry ce = Find(c.id);
			if (ce == null || ce.conf == null)
			{
				return;
			}
			ce.conf = null;
			ce.status = 0;
			resolved--;
		}

		/// <summary>
		/// Only marks the entry with status 2; the object stays until PurgeMarkedToRelease.
		/// </summary>
		public void MarkReleased(ConfBase c)
		{
			if (c == null)
			{
				return;
			}
			ConfEntry ce = Find(c.id);
			if (ce == null || ce.conf == null)
			{
				return;
			}
			ce.status = 2;
		}

		public void PurgeMarkedToRelease()
		{
			for (int i = 0; i < data.Count; i++)
			{
				ConfEntry ce = data[i];
				if (ce.status != 2)
				{
					continue;
				}
				ce.conf = null;
				ce.status = 0;
				resolved--;
			}
		}

		public bool EntryExists(uint id)
		{
			return Find(id) != null;
		}

		public bool EntryExists<T>(uint id)
		{
			ConfEntry ce = Find(id);
			if (ce == null)
			{
				return false;
			}
			return ce.class_type == typeof(T);
		}

		/// <summary>
		/// Status 1 means decoded here. Every format other than regular is first turned into plain
		/// bytes by ResolveToBin and then decoded from entry_stream at position 0.
		/// </summary>
		private ConfBase ResolveEntry(ConfEntry ce)
		{
			if (ce.conf != null)
			{
				return ce.conf;
			}
			if (ce.format == FMT_REGULAR)
			{
				// Read with the bundle and released since: read again from its place in the bundle.
				reader.setPos(ce.stream_pos);
				FillConfigEntry(ce, reader, strict_loading_verification);
				ce.status = 1;
				resolved++;
				return ce.conf;
			}
			byte[] buf = null;
			int buflen = 0;
			ResolveToBin(ce, ref buf, ref buflen);
			entry_stream.SetData(buf, 0, buflen);
			entry_reader.setPos(0);
			FillConfigEntry(ce, entry_reader, strict_loading_verification);
			ce.status = 1;
			resolved++;
			return ce.conf;
		}

		/// <summary>
		/// Raw entries return their payload. For LZ4, the first 4 bytes give the uncompressed size,
		/// the scratch output buffer is grown to fit, the rest is decoded, and res_len is how far
		/// the decoder wrote. For a positive format, the referenced entry is resolved first,
		/// recursively, and this payload is applied to it with XDiff.Bpatch.
		/// </summary>
		private void ResolveToBin(ConfEntry ce, ref byte[] res, ref int res_len)
		{
			if (ce.format == FMT_BIN)
			{
				var buf = TempBuffer.Get();
				int buflen = 0;
				reader.setPos(ce.stream_pos);
				Error.Verify(reader.ReadRaw(ref buf, ref buflen) == MetaIoError.OK);
				TempBuffer.Update(buf);
				res = buf;
				res_len = buflen;
			}
			else if (ce.format == FMT_LZ4)
			{
				var buf = TempBuffer.Get();
				int buflen = 0;
				reader.setPos(ce.stream_pos);
				Error.Verify(reader.ReadRaw(ref buf, ref buflen) == MetaIoError.OK);
				TempBuffer.Update(buf);
				var res2 = TempBuffer.Get();
				uint uncompressed_size = BitConverter.ToUInt32(buf, 0);
				if (uncompressed_size > res2.Length)
				{
					Array.Resize(ref res2, (int)uncompressed_size);
				}
				TempBuffer.Update(res2);
				lz_dst_stream.SetData(res2, 0, res2.Length);
				lz_stream.SetData(buf, sizeof(uint), buflen - sizeof(uint));
				decoder.Reset(lz_stream, long.MaxValue);
				decoder.CopyTo(lz_dst_stream);
				res = lz_dst_stream.GetBuffer();
				res_len = (int)lz_dst_stream.Position;
			}
			else if (ce.format > 0)
			{
				uint ref_id = (uint)ce.format;
				ConfEntry ref_entry = Find(ref_id);
				if (ref_entry == null)
				{
					Error.Verify(false, "Bad ref id: " + ref_id);
				}
				byte[] buf = null;
				int buflen = 0;
				ResolveToBin(ref_entry, ref buf, ref buflen);
				var buf2 = TempBuffer.Get();
				int buflen2 = 0;
				reader.setPos(ce.stream_pos);
				Error.Verify(reader.ReadRaw(ref buf2, ref buflen2) == MetaIoError.OK);
				TempBuffer.Update(buf2);
				res = TempBuffer.Get();
				res_len = 0;
				int error_code = XDiff.Bpatch(buf, buflen, buf2, buflen2, ref res, ref res_len);
				TempBuffer.Update(res);
				Error.Verify(error_code == 0, "Binary patch error: " + error_code);
				Error.Verify(res_len > 0);
				Error.Verify(res.Length > 0);
			}
		}

		/// <summary>
		/// Creates the object for class_id through AutogenBundle and reads it; the entry's id then
		/// overwrites the object's id.
		/// </summary>
		private static void FillConfigEntry(ConfEntry ce, IDataReader reader, bool strict_verification)
		{
			var ms = AutogenBundle.createById(ce.class_id);
			Error.Verify(ms != null);
			ce.conf = ReadConf(ms, reader, strict_verification);
			if (ce.conf != null)
			{
				ce.conf.id = ce.id;
			}
		}

		/// <summary>
		/// With strict verification a failed read goes through Error.Verify; otherwise it returns
		/// null.
		/// </summary>
		private static ConfBase ReadConf(IMetaStruct mstruct, IDataReader reader, bool strict_verification)
		{
			bool res = mstruct.read(reader) == MetaIoError.OK;
			if (strict_verification)
			{
				Error.Verify(res);
			}
			else if (!res)
			{
				return null;
			}
			ConfBase c = mstruct as ConfBase;
			Error.Verify(c != null);
			return c;
		}

		/// <summary>
		/// A strid of 0 means no string key; both maps store the index into data.
		/// </summary>
		public bool Add(uint id, ConfEntry ce, uint strid = 0)
		{
			if (ids.ContainsKey(id))
			{
				return false;
			}
			if (strid != 0 && strids.ContainsKey(strid))
			{
				return false;
			}
			if (strid != 0)
			{
				strids.Add(strid, data.Count);
			}
			ids.Add(id, data.Count);
			data.Add(ce);
			return true;
		}

		private ConfEntry Find(uint id)
		{
			int index = -1;
			if (!ids.TryGetValue(id, out index))
			{
				return null;
			}
			return data[index];
		}

		private ConfEntry Find(string strid)
		{
			int index = -1;
			// String lookups use Hash.CRC28 of the name as the key into strids.
			if (!strids.TryGetValue(Hash.CRC28(strid), out index))
			{
				return null;
			}
			return data[index];
		}

		/// <summary>
		/// Swaps the entry at the same index; the id and string-key maps stay unchanged.
		/// </summary>
		public bool Replace(uint id, ConfEntry ce)
		{
			int index = -1;
			if (!ids.TryGetValue(id, out index))
			{
				return false;
			}
			data[index] = ce;
			return true;
		}

		/// <summary>
		/// Scratch buffer for ID; size_buf below is scratch for ReadCompressedStreamSize.
		/// </summary>
		static byte[] hash_bytes = new byte[256];
		static byte[] size_buf = new byte[sizeof(uint)];

		/// <summary>
		/// Format codes: 0 raw, −1 decoded at load, −2 LZ4; any positive value is the id of a base
		/// entry to patch.
		/// </summary>
		public const int FMT_BIN = 0;
		public const int FMT_REGULAR = -1;
		public const int FMT_LZ4 = -2;

		Stream source;
		MsgPackDataReader reader;
		MsgPackDataReader entry_reader;
		uint next_id;
		int resolved;
		public int stats_regular;
		public int stats_lz4;
		public int stats_bin;
		public int stats_max_buf;

		/// <summary>
		/// Decoder and streams reused by ResolveToBin and ResolveEntry for every lazy decode.
		/// </summary>
		Lz4DecoderStream decoder = new Lz4DecoderStream();
		MemoryStream lz_stream = new MemoryStream();
		MemoryStream lz_dst_stream = new MemoryStream();
		MemoryStream entry_stream = new MemoryStream();

		/// <summary>
		/// Both maps give an index into data; ids is keyed by entry id, strids by string-id hash.
		/// </summary>
		Dictionary<uint, int> ids = new Dictionary<uint, int>();
		Dictionary<uint, int> strids = new Dictionary<uint, int>();
		List<ConfEntry> data = new List<ConfEntry>();
    }
}
