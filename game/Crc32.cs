namespace game
{
    /// <summary>
    /// CRC-32 (IEEE 802.3, reflected polynomial 0xEDB88320), as used by zip and png.
    /// </summary>
    public static class Crc32
    {
        static readonly uint[] table = MakeTable();

        static uint[] MakeTable()
        {
            var t = new uint[256];
            for (uint i = 0; i < 256; ++i)
            {
                uint c = i;
                for (int k = 0; k < 8; ++k)
                    c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1;
                t[i] = c;
            }
            return t;
        }

        public static uint Compute(byte[] buf, int len)
        {
            return Compute(buf, 0, len);
        }

        /// <summary>
        /// offset + len must lie within buf, or indexing throws IndexOutOfRangeException.
        /// </summary>
        public static uint Compute(byte[] buf, int offset, int len)
        {
            // The register starts at all ones and is inverted on return, so empty input gives 0
            // and "123456789" gives 0xCBF43926.
            uint crc = 0xFFFFFFFFu;
            for (int i = offset, end = offset + len; i < end; ++i)
                crc = table[(crc ^ buf[i]) & 0xFF] ^ (crc >> 8);
            return crc ^ 0xFFFFFFFFu;
        }
    }
}
