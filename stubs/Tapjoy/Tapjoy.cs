// Stands in for the Tapjoy SDK (TapjoyUnity): the SDK connects at start; a placement's request
// loads the offerwall, and the user shown it closes it on the next frame without completing an
// offer (currency earned on the wall reaches the game through its server, as pendings).
using System;

namespace TapjoyUnity
{
    public static class Tapjoy
    {
        /// <summary>
        /// Always true in this stub; the real SDK reports false until its connect call has
        /// succeeded.
        /// </summary>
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
        bool ready;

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
                if (OnRequestSuccess != null)
                    OnRequestSuccess(this);
                ready = true;
                if (OnContentReady != null)
                    OnContentReady(this);
            });
        }

        public bool IsContentReady()
        {
            return ready;
        }

        public void ShowContent()
        {
            if (!ready)
                return;
            ready = false;
            NativeBridge.Answer(delegate {
                if (OnContentShow != null)
                    OnContentShow(this);
                NativeBridge.Answer(delegate {
                    if (OnContentDismiss != null)
                        OnContentDismiss(this);
                });
            });
        }
    }
}
