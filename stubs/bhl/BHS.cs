// Stand-in for the bhl runtime's node status: what a behaviour-tree node reports after a tick.
namespace bhl
{
    public enum BHS
    {
        FRESH = 0,
        RUNNING = 1,
        SUCCESS = 2,
        FAILURE = 3,
    }
}
