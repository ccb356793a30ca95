namespace game
{
    /// <summary>
    /// A component that drops its state when its entity is released to a pool or destroyed
    /// (see EntityComponent.Release and Destruct).
    /// </summary>
    public interface IReleasable
    {
        void OnRelease();
    }
}
