// Stands in for the MobileAppTracking (MAT) SDK binding: the events the game measures are kept
// in memory.
using System.Collections.Generic;

namespace MATSDK
{
    public static class MATBinding
    {
        public static readonly List<string> measured_events = new List<string>();

        public static void MeasureEvent(string event_name)
        {
            measured_events.Add(event_name);
        }
    }
}
