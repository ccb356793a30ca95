/*
 * Wraps an Android Java Google Analytics plugin through static calls and tracks sessions. Each
 * tracking method calls the plugin only when the Java class object exists. LoadSessionData must
 * run before TrackSession does anything: it restores the saved session stamp and count and sets
 * the level, lifetime and language dimensions. OnPause stamps the time, and OnResume counts a new
 * session when more than SESSION_INTERVAL seconds have passed, sending the SESSION dimension only
 * when the count changed.
 */
using UnityEngine;
using Prime31;

namespace game
{
    public static class GAStats
    {
        /// <summary>
        /// After 1800 seconds of absence, the next TrackSession counts a new session; the same
        /// value is also passed to the plugin's init.
        /// </summary>
        public static readonly uint SESSION_INTERVAL = 30 * 60; // 30m

        public enum CustomDimension
        {
            LEVEL = 1,
            LIFETIME = 2,
            SESSION = 3,
            SYSTEM_LANGUAGE = 4
        }

        private static readonly string PLUGIN_CLASS = "com.lorvonix.utils.gabh.GoogleAnalyticsPlugin";

        private static AndroidJavaClass gabh = new AndroidJavaClass(PLUGIN_CLASS);
        private static readonly uint SECONDS_PER_DAY = 24 * 3600;

        private static bool session_data_loaded = false;
        private static uint last_tracked_session = 0;
        private static bool is_debug { get { return false; } }

        /// <summary>
        /// Amazon is checked before iOS and Google; any other platform gets the dev tracker id.
        /// </summary>
        private static string GetTrackerId ()
        {
            if (Platform.IsAmazon())
                return Settings.GA_TRACKING_ID_AMAZON;
            else if (Platform.IsiOS())
                return Settings.GA_TRACKING_ID_IOS;
            else if (Platform.IsGoogle())
                return Settings.GA_TRACKING_ID_ANDROID;
            else
                return Settings.GA_TRACKING_ID_DEV;
        }

        private static bool CheckGABH ()
        {
            if (gabh != null)
                return true;
            return false;
        }

        #region Public API

        public static void Init ()
        {
            if (gabh != null)
                gabh.CallStatic("init", GetTrackerId(), (int)SESSION_INTERVAL, is_debug);
        }

        public static void SetCustomDimensionValue (CustomDimension dimension, uint value)
        {
            SetCustomDimensionValue(dimension, value.ToString());
        }

        public static void SetCustomDimensionValue (CustomDimension dimension, string value)
        {
            if (CheckGABH())
                gabh.CallStatic("setCustomDimensionValue", (int)dimension, value);
        }

        public static void SetScreen (string screen)
        {
            if (CheckGABH())
                gabh.CallStatic("trackScreen", screen);
        }

        public static void TrackTiming (string category, string name, long value_ms)
        {
            if (CheckGABH())
                gabh.CallStatic("trackTiming", category, name, value_ms);
        }

        public static void TrackEvent (string category, string action, string label = "")
        {
            if (CheckGABH())
                gabh.CallStatic("trackEvent", category, action, label);
        }

        public static void TrackPayment (ConfBillingItem item, string order_id)
        {
            if (!CheckGABH()) return;

            // usd_price is cast to long, so any fraction of a dollar is dropped; the item id
            // serves as both name and sku, with quantity 1.
            gabh.CallStatic(
                "trackPayment",
                order_id /*txn_id*/,
                item.id /*name*/,
                item.id /*sku*/,
                "gems" /*category*/,
                (long)item.usd_price /*dollars*/,
                1L /*quantity*/
            );
        }

        public static uint last_session_stamp { get; private set; }
        public static uint total_sessions { get; private set; }

        public static void LoadSessionData (DataPlayer dp)
        {
            last_session_stamp = dp.last_session_stamp;
            total_sessions = dp.total_sessions;

            SetCustomDimensionValue(CustomDimension.LEVEL, dp.level);

            // A zero registration time is replaced by now, which gives lifetime 0. Otherwise the
            // lifetime is whole days: registered 200000 seconds ago gives 200000 / 86400 = 2.
            uint reg_time = (dp.reg_time <= 0) ? (uint)G.time_stamp : dp.reg_time;
            uint lifetime = (uint)((G.time_stamp - reg_time) / SECONDS_PER_DAY);
            SetCustomDimensionValue(CustomDimension.LIFETIME, lifetime);

            SetCustomDimensionValue(CustomDimension.SYSTEM_LANGUAGE, Application.systemLanguage.ToString());

            session_data_loaded = true;
        }

        public static void UpdateSessionStamp ()
        {
            last_session_stamp = (uint)G.time_stamp;
        }

        public static void TrackSession ()
        {
            if (!session_data_loaded) return;

            // For example, stamp 1000 and now 3000 give 2000 > 1800, so total_sessions grows. Now
            // 2500 gives 1500 and no new session, but the stamp still moves to now.
            uint time_passed = (uint)(G.time_stamp - last_session_stamp);
            UpdateSessionStamp();
            if (time_passed > SESSION_INTERVAL)
                ++total_sessions;

            // last_tracked_session starts at 0, so the first call with a non-zero count sends the
            // dimension; later calls send only changes.
            if (total_sessions != last_tracked_session)
            {
                SetCustomDimensionValue(CustomDimension.SESSION, total_sessions);
                last_tracked_session = total_sessions;
            }
        }

        public static void OpenGameBillWindow()
        {
            TrackEvent("billing", "open_game_win", string.Empty);
        }

        public static void OpenSocBillWindow()
        {
            TrackEvent("billing", "open_soc_win", string.Empty);
        }

        public static void CloseSocBillWindow()
        {
            TrackEvent("billing", "close_soc_win", string.Empty);
        }

        /// <summary>
        /// Stamping on pause makes the length of the pause the gap that OnResume measures when it
        /// calls TrackSession.
        /// </summary>
        public static void OnPause ()
        {
            UpdateSessionStamp();
        }

        public static void OnResume ()
        {
            TrackSession();
        }

        #endregion
	}
}
