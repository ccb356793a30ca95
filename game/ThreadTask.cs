namespace game
{
    /// <summary>
    /// Work split in two: Exec runs on a pool thread, then Merge runs on the main thread, where it
    /// may touch game state (see ThreadPoolHelper).
    /// </summary>
    public abstract class ThreadTask
    {
        public abstract void Exec();
        public virtual void Merge() {}
    }
}
