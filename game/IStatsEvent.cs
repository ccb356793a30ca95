using System.Collections.Generic;

namespace game
{
    /// <summary>
    /// An event for the stats server: the named fields ServerStats writes as one JSON record.
    /// </summary>
    public interface IStatsEvent
    {
        Dictionary<string, string> getFields();
    }
}
