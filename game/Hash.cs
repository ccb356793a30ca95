using System.Text;

namespace game
{
    /// <summary>
    /// Name hashes: the CRC-32 of the string's UTF-8 bytes, cut to 20 or 28 bits where the callers
    /// keep ids that narrow (config strids are CRC28, script function and variable names CRC20).
    /// </summary>
    public static class Hash
    {
        public static uint CRC32(string s)
        {
            return CRC32(Encoding.UTF8.GetBytes(s));
        }

        public static uint CRC32(byte[] bytes)
        {
            return Crc32.Compute(bytes, bytes.Length);
        }

        public static uint CRC28(string s)
        {
            return CRC32(s) & 0xFFFFFFF;
        }

        public static uint CRC28(byte[] bytes)
        {
            return CRC32(bytes) & 0xFFFFFFF;
        }

        public static uint CRC20(string s)
        {
            return CRC32(s) & 0xFFFFF;
        }
    }
}
