// Stands in for the MobileAppTracking (MAT) SDK binding: there is no tracking server here, so the
// events the game measures go nowhere.
namespace MATSDK
{
    public static class MATBinding
    {
        public static void MeasureEvent(string event_name)
        {
        }
    }
}
