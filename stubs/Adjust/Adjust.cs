// Stands in for the Adjust attribution SDK: the events the game tracks are kept in memory.
using System.Collections.Generic;

public static class Adjust
{
    public static readonly List<string> tracked_events = new List<string>();

    public static void trackEvent(string event_token)
    {
        tracked_events.Add(event_token);
    }
}
