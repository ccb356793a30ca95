using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace game
{
    /// <summary>
    /// Reads the meta structs from a msgpack stream. Inside an array, a read past its last value
    /// reports EOF (so a struct can treat trailing fields as optional), and EndArray skips the
    /// values a newer writer added. It reads no byte ahead, so the stream's Position always
    /// stands right after the last value read.
    /// </summary>
    public class MsgPackDataReader : IDataReader
    {
        Stream stream;
        readonly Stack<int[]> arrays = new Stack<int[]>(); // { size, left }
        readonly byte[] buf = new byte[8];

        public MsgPackDataReader(Stream stream)
        {
            this.stream = stream;
        }

        public void reset(Stream stream)
        {
            this.stream = stream;
            arrays.Clear();
        }

        public void setPos(long pos)
        {
            stream.Position = pos;
            arrays.Clear();
        }

        bool Fill(int len)
        {
            int got = 0;
            while (got < len)
            {
                int n = stream.Read(buf, got, len - got);
                if (n <= 0) return false;
                got += n;
            }
            return true;
        }

        ulong BE(int len)
        {
            ulong v = 0;
            for (int i = 0; i < len; i++)
                v = (v << 8) | buf[i];
            return v;
        }

        // Starts the next value of the current array and returns its type byte (or -1 with err set).
        int Next(out MetaIoError err)
        {
            err = MetaIoError.OK;
            if (arrays.Count > 0)
            {
                int[] top = arrays.Peek();
                if (top[1] == 0) { err = MetaIoError.EOF; return -1; }
                top[1]--;
            }
            int b = stream.ReadByte();
            if (b < 0) err = MetaIoError.EOF;
            return b;
        }

        // The length that follows a type byte, read in len big-endian bytes. Each element or byte
        // it counts takes at least one byte, so a length past the stream's end reports EOF before
        // a caller sizes a list or a buffer by it.
        MetaIoError Length(int len, out int v)
        {
            v = 0;
            if (!Fill(len)) return MetaIoError.EOF;
            v = (int)BE(len);
            if (v >= 0 && stream.CanSeek && v > stream.Length - stream.Position) return MetaIoError.EOF;
            return v < 0 ? MetaIoError.CORRUPTED : MetaIoError.OK;
        }

        enum Kind { Int, UInt, Float, Other }

        MetaIoError Number(out Kind kind, out long i, out double d)
        {
            kind = Kind.Other; i = 0; d = 0;
            MetaIoError err;
            int b = Next(out err);
            if (err != MetaIoError.OK) return err;
            if (b <= 0x7f) { kind = Kind.Int; i = b; return err; }
            if (b >= 0xe0) { kind = Kind.Int; i = (sbyte)b; return err; }
            int len;
            switch (b)
            {
                case 0xcc: len = 1; kind = Kind.UInt; break;
                case 0xcd: len = 2; kind = Kind.UInt; break;
                case 0xce: len = 4; kind = Kind.UInt; break;
                case 0xcf: len = 8; kind = Kind.UInt; break;
                case 0xd0: len = 1; kind = Kind.Int; break;
                case 0xd1: len = 2; kind = Kind.Int; break;
                case 0xd2: len = 4; kind = Kind.Int; break;
                case 0xd3: len = 8; kind = Kind.Int; break;
                case 0xca: len = 4; kind = Kind.Float; break;
                case 0xcb: len = 8; kind = Kind.Float; break;
                case 0xc2: kind = Kind.Int; i = 0; return err;
                case 0xc3: kind = Kind.Int; i = 1; return err;
                default: return MetaIoError.TYPE_MISMATCH;
            }
            if (!Fill(len)) return MetaIoError.EOF;
            ulong v = BE(len);
            if (kind == Kind.UInt)
            {
                if (v > long.MaxValue) return MetaIoError.TYPE_MISMATCH;
                i = (long)v;
                kind = Kind.Int;
            }
            else if (kind == Kind.Int)
                i = len == 1 ? (sbyte)v : len == 2 ? (short)v : len == 4 ? (int)v : (long)v;
            else
                d = len == 4 ? BitConverter.Int32BitsToSingle((int)v) : BitConverter.Int64BitsToDouble((long)v);
            return err;
        }

        MetaIoError Integer(long min, long max, out long v)
        {
            Kind kind; double d;
            MetaIoError err = Number(out kind, out v, out d);
            if (err != MetaIoError.OK) return err;
            if (kind != Kind.Int || v < min || v > max) return MetaIoError.TYPE_MISMATCH;
            return err;
        }

        public MetaIoError ReadI8(ref sbyte v) { long x; MetaIoError e = Integer(sbyte.MinValue, sbyte.MaxValue, out x); if (e == MetaIoError.OK) v = (sbyte)x; return e; }
        public MetaIoError ReadU8(ref byte v) { long x; MetaIoError e = Integer(byte.MinValue, byte.MaxValue, out x); if (e == MetaIoError.OK) v = (byte)x; return e; }
        public MetaIoError ReadI16(ref short v) { long x; MetaIoError e = Integer(short.MinValue, short.MaxValue, out x); if (e == MetaIoError.OK) v = (short)x; return e; }
        public MetaIoError ReadU16(ref ushort v) { long x; MetaIoError e = Integer(ushort.MinValue, ushort.MaxValue, out x); if (e == MetaIoError.OK) v = (ushort)x; return e; }
        public MetaIoError ReadI32(ref int v) { long x; MetaIoError e = Integer(int.MinValue, int.MaxValue, out x); if (e == MetaIoError.OK) v = (int)x; return e; }
        public MetaIoError ReadU32(ref uint v) { long x; MetaIoError e = Integer(uint.MinValue, uint.MaxValue, out x); if (e == MetaIoError.OK) v = (uint)x; return e; }

        public MetaIoError ReadDouble(ref double v)
        {
            Kind kind; long i; double d;
            MetaIoError err = Number(out kind, out i, out d);
            if (err != MetaIoError.OK) return err;
            if (kind == Kind.Other) return MetaIoError.TYPE_MISMATCH;
            v = kind == Kind.Float ? d : i;
            return err;
        }

        public MetaIoError ReadFloat(ref float v)
        {
            double d = 0;
            MetaIoError err = ReadDouble(ref d);
            if (err == MetaIoError.OK) v = (float)d;
            return err;
        }

        // The bytes of a str or bin value; nil gives null.
        MetaIoError Bytes(ref byte[] v, ref int vlen, bool is_nil_ok, out bool is_nil)
        {
            is_nil = false;
            MetaIoError err;
            int b = Next(out err);
            if (err != MetaIoError.OK) return err;
            int len;
            if (b >= 0xa0 && b <= 0xbf) len = b & 0x1f;
            else if (b == 0xd9 || b == 0xc4) err = Length(1, out len);
            else if (b == 0xda || b == 0xc5) err = Length(2, out len);
            else if (b == 0xdb || b == 0xc6) err = Length(4, out len);
            else if (b == 0xc0 && is_nil_ok) { is_nil = true; return err; }
            else return MetaIoError.TYPE_MISMATCH;
            if (err != MetaIoError.OK) return err;
            if (v == null || v.Length < len) v = new byte[len];
            int got = 0;
            while (got < len)
            {
                int n = stream.Read(v, got, len - got);
                if (n <= 0) return MetaIoError.EOF;
                got += n;
            }
            vlen = len;
            return err;
        }

        public MetaIoError ReadString(ref string v)
        {
            byte[] bytes = null;
            int len = 0;
            bool is_nil;
            MetaIoError err = Bytes(ref bytes, ref len, true, out is_nil);
            // A null string is written as nil; it reads as empty, as the generated structs keep no
            // string null (their reset() gives string.Empty).
            if (err == MetaIoError.OK) v = is_nil ? string.Empty : Encoding.UTF8.GetString(bytes, 0, len);
            return err;
        }

        public MetaIoError ReadRaw(ref byte[] v, ref int vlen)
        {
            bool is_nil;
            return Bytes(ref v, ref vlen, false, out is_nil);
        }

        public MetaIoError BeginArray()
        {
            MetaIoError err;
            int b = Next(out err);
            if (err != MetaIoError.OK) return err;
            int len;
            if (b >= 0x90 && b <= 0x9f) len = b & 0x0f;
            else if (b == 0xdc) err = Length(2, out len);
            else if (b == 0xdd) err = Length(4, out len);
            else return MetaIoError.TYPE_MISMATCH;
            if (err == MetaIoError.OK) arrays.Push(new int[] { len, len });
            return err;
        }

        public MetaIoError GetArraySize(ref int v)
        {
            if (arrays.Count == 0) return MetaIoError.NoContainerOpened;
            v = arrays.Peek()[0];
            return MetaIoError.OK;
        }

        public MetaIoError EndArray()
        {
            if (arrays.Count == 0) return MetaIoError.NoContainerOpened;
            MetaIoError err = MetaIoError.OK;
            while (err == MetaIoError.OK && arrays.Peek()[1] > 0)
                err = Skip();
            arrays.Pop();
            return err;
        }

        // Skips the next value of the current array, whatever its type.
        MetaIoError Skip()
        {
            MetaIoError err;
            int b = Next(out err);
            if (err != MetaIoError.OK) return err;
            long items = 0, bytes = 0;
            int len = 0;
            if (b <= 0x7f || b >= 0xe0 || b == 0xc0 || b == 0xc2 || b == 0xc3) return err;
            else if (b >= 0x80 && b <= 0x8f) items = 2 * (b & 0x0f);
            else if (b >= 0x90 && b <= 0x9f) items = b & 0x0f;
            else if (b >= 0xa0 && b <= 0xbf) bytes = b & 0x1f;
            else if (b == 0xcc || b == 0xd0) bytes = 1;
            else if (b == 0xcd || b == 0xd1) bytes = 2;
            else if (b == 0xce || b == 0xd2 || b == 0xca) bytes = 4;
            else if (b == 0xcf || b == 0xd3 || b == 0xcb) bytes = 8;
            else if (b == 0xd4 || b == 0xd5 || b == 0xd6 || b == 0xd7 || b == 0xd8) bytes = 1 + (1 << (b - 0xd4));
            else if (b == 0xc4 || b == 0xd9) { err = Length(1, out len); bytes = len; }
            else if (b == 0xc5 || b == 0xda) { err = Length(2, out len); bytes = len; }
            else if (b == 0xc6 || b == 0xdb) { err = Length(4, out len); bytes = len; }
            else if (b == 0xc7 || b == 0xc8 || b == 0xc9) { err = Length(b == 0xc7 ? 1 : b == 0xc8 ? 2 : 4, out len); bytes = len + 1; }
            else if (b == 0xdc || b == 0xde) { err = Length(2, out len); items = b == 0xde ? 2L * len : len; }
            else if (b == 0xdd || b == 0xdf) { err = Length(4, out len); items = b == 0xdf ? 2L * len : len; }
            else return MetaIoError.CORRUPTED;
            for (; err == MetaIoError.OK && bytes > 0; bytes--)
                if (stream.ReadByte() < 0) err = MetaIoError.EOF;
            if (err == MetaIoError.OK && items > 0)
            {
                arrays.Push(new int[] { (int)items, (int)items });
                err = EndArray();
            }
            return err;
        }
    }
}
