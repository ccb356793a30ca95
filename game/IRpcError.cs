namespace game
{
    /// <summary>
    /// Outcome of one RPC: set on the call when it finishes; isOk tells success from failure.
    /// </summary>
    public interface IRpcError
    {
        bool isOk();
    }
}
