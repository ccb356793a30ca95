namespace game
{
    /// <summary>
    /// Marks a component that, once released, may be handed out again by
    /// EntityComponent.ReuseComponent instead of a new one being added. Purge sets it back to its
    /// defaults: Entity.Reuse calls it on the entity it hands out, new or pooled.
    /// </summary>
    public interface IReusable
    {
        void Purge();
    }
}
