namespace game
{
    /// <summary>
    /// Marks a component that, once released, may be handed out again by
    /// EntityComponent.ReuseComponent instead of a new one being added.
    /// </summary>
    public interface IReusable
    {
    }
}
