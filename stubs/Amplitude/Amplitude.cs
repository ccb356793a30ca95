// Stands in for the Amplitude analytics SDK: sessions, the user id, and the events and revenue the
// game logs are kept in memory (the user's properties go nowhere).
using System;
using System.Collections.Generic;

public class Amplitude
{
    public class LoggedEvent
    {
        public string name;
        public string user_id;
        public Dictionary<string, object> properties;
        public double revenue;
    }

    static Amplitude _instance;
    public static Amplitude Instance { get { return _instance ?? (_instance = new Amplitude()); } }

    public bool logging;
    public string api_key { get; private set; }
    public string user_id { get; private set; }
    public bool in_session { get; private set; }
    public int sessions { get; private set; }
    public readonly List<LoggedEvent> events = new List<LoggedEvent>();

    public void init(string api_key)
    {
        this.api_key = api_key;
    }

    public void startSession()
    {
        if (!in_session)
            sessions += 1;
        in_session = true;
    }

    public void endSession()
    {
        in_session = false;
    }

    public void setUserId(string id)
    {
        user_id = id;
    }

    public void setUserProperties(IDictionary<string, object> properties)
    {
    }

    public void logEvent(string name)
    {
        logEvent(name, null);
    }

    public void logEvent(string name, IDictionary<string, object> properties)
    {
        if (api_key == null)
            return;
        events.Add(new LoggedEvent {
            name = name,
            user_id = user_id,
            properties = properties == null ? null : new Dictionary<string, object>(properties)
        });
    }

    public void logRevenue(double amount)
    {
        if (api_key == null)
            return;
        events.Add(new LoggedEvent { name = "revenue_amount", user_id = user_id, revenue = amount });
    }
}
