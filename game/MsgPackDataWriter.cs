using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace game
{
    /// <summary>
    /// Writes the meta structs to a stream as msgpack: each struct is an array of its fields.
    /// </summary>
    public class MsgPackDataWriter : IDataWriter
    {
        Stream stream;
        // Each open array collects its values here; EndArray writes its header with the number of
        // values it really got, then the values, into the enclosing array or the stream.
        readonly Stack<MemoryStream> arrays = new Stack<MemoryStream>();
        readonly Stack<int> counts = new Stack<int>();
        readonly byte[] buf = new byte[9];

        public MsgPackDataWriter(Stream stream)
        {
            this.stream = stream;
        }

        public void reset(Stream stream)
        {
            this.stream = stream;
            arrays.Clear();
            counts.Clear();
        }

        Stream Out()
        {
            if (arrays.Count == 0)
                return stream;
            counts.Push(counts.Pop() + 1);
            return arrays.Peek();
        }

        MetaIoError Put(int len, byte[] data = null, int data_len = 0)
        {
            Stream s = Out();
            s.Write(buf, 0, len);
            if (data != null)
                s.Write(data, 0, data_len);
            return MetaIoError.OK;
        }

        MetaIoError PutBE(byte code, ulong v, int size, byte[] data = null, int data_len = 0)
        {
            buf[0] = code;
            for (int i = 0; i < size; i++)
                buf[1 + i] = (byte)(v >> (8 * (size - 1 - i)));
            return Put(1 + size, data, data_len);
        }

        MetaIoError PutUInt(ulong v)
        {
            if (v < 0x80) { buf[0] = (byte)v; return Put(1); }
            if (v <= byte.MaxValue) return PutBE(0xcc, v, 1);
            if (v <= ushort.MaxValue) return PutBE(0xcd, v, 2);
            if (v <= uint.MaxValue) return PutBE(0xce, v, 4);
            return PutBE(0xcf, v, 8);
        }

        MetaIoError PutInt(long v)
        {
            if (v >= 0) return PutUInt((ulong)v);
            if (v >= -32) { buf[0] = (byte)(sbyte)v; return Put(1); }
            if (v >= sbyte.MinValue) return PutBE(0xd0, (ulong)v, 1);
            if (v >= short.MinValue) return PutBE(0xd1, (ulong)v, 2);
            if (v >= int.MinValue) return PutBE(0xd2, (ulong)v, 4);
            return PutBE(0xd3, (ulong)v, 8);
        }

        public MetaIoError WriteI8(sbyte v) { return PutInt(v); }
        public MetaIoError WriteU8(byte v) { return PutUInt(v); }
        public MetaIoError WriteI16(short v) { return PutInt(v); }
        public MetaIoError WriteU16(ushort v) { return PutUInt(v); }
        public MetaIoError WriteI32(int v) { return PutInt(v); }
        public MetaIoError WriteU32(uint v) { return PutUInt(v); }
        public MetaIoError WriteFloat(float v) { return PutBE(0xca, (uint)BitConverter.SingleToInt32Bits(v), 4); }
        public MetaIoError WriteDouble(double v) { return PutBE(0xcb, (ulong)BitConverter.DoubleToInt64Bits(v), 8); }

        public MetaIoError WriteString(string v)
        {
            if (v == null)
            {
                buf[0] = 0xc0;
                return Put(1);
            }
            byte[] bytes = Encoding.UTF8.GetBytes(v);
            if (bytes.Length < 32)
            {
                buf[0] = (byte)(0xa0 | bytes.Length);
                return Put(1, bytes, bytes.Length);
            }
            if (bytes.Length <= byte.MaxValue) return PutBE(0xd9, (ulong)bytes.Length, 1, bytes, bytes.Length);
            if (bytes.Length <= ushort.MaxValue) return PutBE(0xda, (ulong)bytes.Length, 2, bytes, bytes.Length);
            return PutBE(0xdb, (ulong)bytes.Length, 4, bytes, bytes.Length);
        }

        /// <summary>
        /// len is what the struct expects to write; the header written at EndArray carries the
        /// number of values actually written.
        /// </summary>
        public MetaIoError BeginArray(int len)
        {
            if (len < 0)
                return MetaIoError.ArraySizeMismatch;
            arrays.Push(new MemoryStream());
            counts.Push(0);
            return MetaIoError.OK;
        }

        public MetaIoError EndArray()
        {
            if (arrays.Count == 0)
                return MetaIoError.NoContainerOpened;
            MemoryStream body = arrays.Pop();
            int len = counts.Pop();
            byte[] data = body.GetBuffer();
            if (len < 16)
            {
                buf[0] = (byte)(0x90 | len);
                return Put(1, data, (int)body.Length);
            }
            if (len <= ushort.MaxValue) return PutBE(0xdc, (ulong)len, 2, data, (int)body.Length);
            return PutBE(0xdd, (ulong)len, 4, data, (int)body.Length);
        }

        public MetaIoError End()
        {
            if (arrays.Count != 0)
                return MetaIoError.ArraySizeMismatch;
            stream.Flush();
            return MetaIoError.OK;
        }
    }
}
