<<<<<<< HEAD
// Stands in for the Adjust attribution SDK: the events the game tracks are kept in memory.
=======
// Stands in for the Adjust attribution SDK: the events the game tracks (by event token) are kept
// in memory in the order they were sent.
>>>>>>> units
using System.Collections.Generic;

public static class Adjust
{
    public static readonly List<string> tracked_events = new List<string>();

    public static void trackEvent(string event_token)
    {
        tracked_events.Add(event_token);
    }
}
