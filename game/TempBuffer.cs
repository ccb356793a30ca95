namespace game
{
    //3 temp buffers initially of size 512, does not require recreation
    //always free, must be copied locally if used to store something
    public static class TempBuffer
    {
        /// <summary>
        /// Get hands the three buffers out in rotation, so a fourth call returns the first buffer
        /// again and overwrites whatever a caller still holds in it.
        /// </summary>
        static byte[][] tmp_bufs = new byte[][] { new byte[512], new byte[512], new byte[512] };
        static int tmp_buf_counter = 0;

        public static int stats_max_buf = 0;

        public static byte[] Get()
        {
            var ret_val = tmp_bufs[tmp_buf_counter % 3];
             
            ++tmp_buf_counter;
            return ret_val;
        }

        /// <summary>
        /// Update replaces the buffer returned by the latest Get, which lets a caller store a grown
        /// buffer for reuse.
        /// </summary>
        public static void Update(byte[] buf)
        {
            // This must run after Get, or the index is minus one and the lookup throws.
            int idx = (tmp_buf_counter - 1) % 3;
            tmp_bufs[idx] = buf;

            stats_max_buf = (stats_max_buf >= buf.Length ? stats_max_buf : buf.Length);
        }
    }
}
