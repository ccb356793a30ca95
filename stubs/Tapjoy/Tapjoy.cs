// Stands in for the Tapjoy SDK (TapjoyUnity): the SDK connects at start, and the network has no
// offerwall content: a placement's request succeeds with nothing to show.
using System;

namespace TapjoyUnity
{
    public static class Tapjoy
    {
        public static bool IsConnected { get { return true; } }
        public static string user_id { get; private set; }

        public static void SetUserID(string id)
        {
            user_id = id;
        }
    }

    public class TJPlacement
    {
        public delegate void OnRequestSuccessHandler(TJPlacement placement);
        public delegate void OnRequestFailureHandler(TJPlacement placement, string error);
        public delegate void OnContentReadyHandler(TJPlacement placement);
        public delegate void OnContentShowHandler(TJPlacement placement);
        public delegate void OnContentDismissHandler(TJPlacement placement);

        public static event OnRequestSuccessHandler OnRequestSuccess;
        public static event OnRequestFailureHandler OnRequestFailure;
        public static event OnContentReadyHandler OnContentReady;
        public static event OnContentShowHandler OnContentShow;
        public static event OnContentDismissHandler OnContentDismiss;

        public string name { get; private set; }

        TJPlacement(string name)
        {
            this.name = name;
        }

        public static TJPlacement CreatePlacement(string name)
        {
            return new TJPlacement(name);
        }

        public void RequestContent()
        {
            NativeBridge.Answer(delegate {
                if (!Tapjoy.IsConnected)
                {
                    if (OnRequestFailure != null)
                        OnRequestFailure(this, "Tapjoy is not connected");
                    return;
                }
                // No fill: the request succeeds, no content becomes ready.
                if (OnRequestSuccess != null)
                    OnRequestSuccess(this);
            });
        }

        public bool IsContentAvailable()
        {
            return false;
        }

        public bool IsContentReady()
        {
            return false;
        }

        public void ShowContent()
        {
        }
    }
}
