using System;

namespace game
{
    /// <summary>
    /// Binary patches in the libxdiff bdiff layout. A patch is an 8-byte header (little-endian
    /// Adler-32 of the source, then the size of the result) followed by operations:
    /// INS (1, one size byte, data), CPY (2, 4-byte source offset, 4-byte size) and
    /// INSB (3, 4-byte size, data). Sizes and offsets are little-endian.
    /// </summary>
    public static class XDiff
    {
        public const int OK = 0;
        public const int ERR_HEADER = 1;
        public const int ERR_SOURCE_MISMATCH = 2;
        public const int ERR_BAD_OP = 3;
        public const int ERR_RANGE = 4;
        public const int ERR_SIZE = 5;

        const byte OP_INS = 1;
        const byte OP_CPY = 2;
        const byte OP_INSB = 3;
        const int HDR_SIZE = 8;

        /// <summary>
        /// Applies patch to src. The result goes to res (grown when too small) and its length to
        /// res_len. Returns OK or one of the ERR_ codes.
        /// </summary>
        public static int Bpatch(byte[] src, int src_len, byte[] patch, int patch_len, ref byte[] res, ref int res_len)
        {
            res_len = 0;
            if (patch_len < HDR_SIZE)
                return ERR_HEADER;
            if (ReadU32(patch, 0) != Adler32(src, src_len))
                return ERR_SOURCE_MISMATCH;
            uint size = ReadU32(patch, 4);
            if (res == null || res.Length < size)
                Array.Resize(ref res, (int)size);

            int pos = HDR_SIZE;
            while (pos < patch_len)
            {
                byte op = patch[pos++];
                long off, len;
                if (op == OP_CPY)
                {
                    if (pos + 8 > patch_len)
                        return ERR_BAD_OP;
                    off = ReadU32(patch, pos);
                    len = ReadU32(patch, pos + 4);
                    pos += 8;
                    if (off + len > src_len || res_len + len > size)
                        return ERR_RANGE;
                    Buffer.BlockCopy(src, (int)off, res, res_len, (int)len);
                }
                else if (op == OP_INS || op == OP_INSB)
                {
                    int hdr = op == OP_INS ? 1 : 4;
                    if (pos + hdr > patch_len)
                        return ERR_BAD_OP;
                    len = op == OP_INS ? patch[pos] : ReadU32(patch, pos);
                    pos += hdr;
                    if (pos + len > patch_len || res_len + len > size)
                        return ERR_RANGE;
                    Buffer.BlockCopy(patch, pos, res, res_len, (int)len);
                    pos += (int)len;
                }
                else
                    return ERR_BAD_OP;
                res_len += (int)len;
            }
            return res_len == size ? OK : ERR_SIZE;
        }

        public static uint Adler32(byte[] buf, int len)
        {
            uint a = 1, b = 0;
            for (int i = 0; i < len; ++i)
            {
                a = (a + buf[i]) % 65521;
                b = (b + a) % 65521;
            }
            return (b << 16) | a;
        }

        static uint ReadU32(byte[] buf, int pos)
        {
            return (uint)(buf[pos] | buf[pos + 1] << 8 | buf[pos + 2] << 16 | buf[pos + 3] << 24);
        }
    }
}
