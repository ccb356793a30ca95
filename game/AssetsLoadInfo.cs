namespace game
{
    /// <summary>
    /// Progress of the current location load, as the loading screens show it: progress of the whole
    /// load (0..1), and while DLCs download their total size in bytes and the downloaded part (0..1).
    /// </summary>
    public struct AssetsLoadInfo
    {
        public float progress;
        public uint download_size;
        public float download_progress;

        public bool IsEqual(AssetsLoadInfo other)
        {
            return progress == other.progress && download_size == other.download_size && download_progress == other.download_progress;
        }
    }
}
