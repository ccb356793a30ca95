namespace game
{
    /// <summary>
    /// OK is 0, so a zero value means success.
    /// </summary>
    public enum StateError
    {
        OK = 0,
        NO_FILE,
        IO_ERR,
        IO_ERR_DISK_FULL,
        DATA_ERR,
    }
}
