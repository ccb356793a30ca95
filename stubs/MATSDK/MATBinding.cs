<<<<<<< HEAD
// Stands in for the MobileAppTracking (MAT) SDK binding: the events the game measures are kept
// in memory.
=======
// Stands in for the Mobile App Tracking SDK (MATSDK): the events the game measures are kept in
// memory in the order they were sent.
>>>>>>> units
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
