/*
 * Manages one Tapjoy offerwall placement. TryInit sets the user id to G.RPC_TICKET and runs Init
 * once Tapjoy is connected; Init hooks the placement events, then creates and preloads the
 * placement. Show displays ready content at once, or requests it and lets the content-ready
 * handler show it. After a dismissal, content is requested again and G.self.RequestPendings runs.
 */
using System;

using TapjoyUnity;

namespace game
{
    public static class TapjoyOfferwall
    {
        private static readonly string OFFERWALL_NAME = "BillingWindowOfferwall";

        /// <summary>
        /// True once Init has created the placement.
        /// </summary>
        public static bool inited { get { return p != null; } }
        private static TJPlacement p;
        private static bool display_asap = false;
        private static bool loading = false;

        public static void TryInit()
        {
            // Skips when a placement exists, Tapjoy is not connected or there is no ticket.
            if (inited
                || !Tapjoy.IsConnected
                || String.IsNullOrEmpty(G.RPC_TICKET))
                return;

            Tapjoy.SetUserID(G.RPC_TICKET);
            Init();
        }

        public static void Init()
        {
            TJPlacement.OnRequestSuccess += HandlePlacementRequestSuccess;
            TJPlacement.OnRequestFailure += HandlePlacementRequestFailure;
            TJPlacement.OnContentReady += HandlePlacementContentReady;
            TJPlacement.OnContentShow += HandlePlacementContentShow;
            TJPlacement.OnContentDismiss += HandlePlacementContentDismiss;

            // Tapjoy is not initialized
            if (!Tapjoy.IsConnected) return;

            p = TJPlacement.CreatePlacement(OFFERWALL_NAME);

            LoadContent();
        }

        static void HandlePlacementRequestSuccess(TJPlacement placement)
        {
            loading = false;
        }

        static void HandlePlacementRequestFailure(TJPlacement placement, string error)
        {
            loading = false;
        }

        static void HandlePlacementContentReady(TJPlacement placement)
        {
            loading = false;
            // display_asap is cleared whether or not content was shown, so a request from Show
            // leads to at most one display.
            if (display_asap && placement.IsContentReady())
                placement.ShowContent();
            display_asap = false;
        }

        static void HandlePlacementContentShow(TJPlacement placement)
        {
        }

        static void HandlePlacementContentDismiss(TJPlacement placement)
        {
            LoadContent();
            G.self.RequestPendings();
        }

        public static void Show()
        {
            if (p == null)
            {
                UI.ShowError(L.T("Error"),
                    L.T("Failed to load the Offerwall. Please try again later."));
                return;
            }
            if (p.IsContentReady())
            {
                p.ShowContent();
            }
            else
            {
                display_asap = true;
                LoadContent();
            }
        }

        private static void LoadContent()
        {
            // The loading flag blocks another request until a success, failure or ready event
            // clears it. Init, Show and the dismiss handler call this only once a placement
            // exists.
            if (loading) return;
            p.RequestContent();
            loading = true;
        }
    }
}
