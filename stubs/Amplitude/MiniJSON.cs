// Stands in for the MiniJSON serializer shipped inside the Amplitude SDK.
using System.Text.Json;

namespace AmplitudeNS.MiniJSON
{
    public static class Json
    {
        public static string Serialize(object obj)
        {
            return JsonSerializer.Serialize(obj);
        }
    }
}
