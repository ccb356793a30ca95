// Stands in for the Adjust attribution SDK: there is no attribution server here, so the events the
// game tracks go nowhere.
public static class Adjust
{
    public static void trackEvent(string event_token)
    {
    }
}
