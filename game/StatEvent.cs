/*
 * Holds one stats event, made of an id, a uint timestamp and two numeric arguments, and exposes it
 * as four string fields.
 */
using System.Collections.Generic;

namespace game
{
    public class StatEvent : IStatsEvent
    {
        public uint id;
        public uint stamp;
        public uint arg1;
        public uint arg2;
            
        public StatEvent(uint event_id_, uint stamp_, uint arg1_, uint arg2_) {
            id = event_id_;
            stamp = stamp_;
            arg1 = arg1_;
            arg2 = arg2_;
        }
        
        /// <summary>
        /// Returns a new dictionary on each call with keys id, stamp, arg1 and arg2 as decimal
        /// strings, which ServerStats serializes to JSON.
        /// </summary>
        public Dictionary<string, string> getFields() {
            Dictionary<string, string> fields = new Dictionary<string, string>();
            fields.Add("id", id.ToString());
            fields.Add("stamp", stamp.ToString());
            fields.Add("arg1", arg1.ToString());
            fields.Add("arg2", arg2.ToString());
            return fields;
        }
    }
}
