using System.IO;

namespace game
{
    /// <summary>
    /// General-purpose extension methods.
    /// </summary>
    public static class Extensions
    {
        /// <summary>
        /// Makes the stream hold count bytes of buf from offset, positioned at 0, so one stream
        /// object serves many payloads.
        /// </summary>
        public static void SetData(this MemoryStream ms, byte[] buf, int offset, int count)
        {
            ms.SetLength(0);
            ms.Write(buf, offset, count);
            ms.Position = 0;
        }
    }
}
