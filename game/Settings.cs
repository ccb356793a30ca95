/*
 * Holds the game's build-wide constants as static readonly fields: version, feature switches,
 * server and content endpoints, file names, bot options, external service keys and PvP limits,
 * plus the event names in AdjustEvent. Most values are fixed literals. SERVER_PORT, every endpoint
 * built from it, and BOT_AUTOSTART are read from environment variables when the class is first
 * initialized.
 */
using UnityEngine;

namespace game {
    /// <summary>
    /// Fields are static readonly rather than const, so values such as SERVER_PORT can be computed
    /// at type initialization.
    /// </summary>
    public class Settings {
        public static readonly string VERSION = "1.37.13";
        public static readonly uint VERSION_CODE = 1003713;
        public static readonly string GAME_HTTP_ROOT = "";
        public static readonly bool USE_SERVER = true;
        public static readonly bool USE_SERVER_STATE = false;
        public static readonly bool USE_OBJ_POOL = true;
        public static readonly bool USE_SOCNET = true;
        public static readonly bool USE_TIME_SYNC = true;
        public static readonly bool USE_LZ4_CONFIGS = true;
        
        // The game server's and chat server's stand-ins (stubs/GameServer) listen on this port
        // (GAME_SERVER_PORT names another, e.g. for test runs side by side).
        public static readonly int SERVER_PORT = ServerPort(18766);

        /// <summary>
        /// Returns the GAME_SERVER_PORT value when it parses as an int and def otherwise, so an
        /// unset or non-numeric variable gives 18766, while GAME_SERVER_PORT=19000 moves every
        /// endpoint built from SERVER_PORT to 19000.
        /// </summary>
        static int ServerPort(int def)
        {
            int port;
            return int.TryParse(System.Environment.GetEnvironmentVariable("GAME_SERVER_PORT"), out port) ? port : def;
        }
        /// <summary>
        /// Static readonly fields initialize in text order, so these endpoint strings must stay
        /// below SERVER_PORT; placed above it they would be built with port 0.
        /// </summary>
        public static readonly string RPC_GATEWAY = "http://127.0.0.1:" + SERVER_PORT + "/gateway";
        // The content server (config extension, dictionaries, DLC packs) and the error log: the
        // game server's stand-in serves them too.
        public static readonly string HTTP_EXT_CONFIG_ROOT = "http://127.0.0.1:" + SERVER_PORT + "/cdn/ext_config/";
        public static readonly string DLC_HTTP_ROOT = "http://127.0.0.1:" + SERVER_PORT + "/cdn/dlc/";
        public static readonly string URL_LOG_ERR = "http://127.0.0.1:" + SERVER_PORT + "/log/err";
        /// <summary>
        /// Unlike the endpoints above, the stats and info-log URLs are fixed and do not follow
        /// SERVER_PORT; ServerStats posts its files to URL_STAT.
        /// </summary>
        public static readonly string URL_STAT = "http://rpggp.example/rpggp/stat.php";
        public static readonly string URL_LOG_INFO = "http://rpggp.example/rpggp/log_info.php";
        /// <summary>
        /// A bare path with no scheme or host, unlike the other URL fields.
        /// </summary>
        public static readonly string URL_FUPLOAD = "/server/www/fupload.php";
        /// <summary>
        /// Salt appended by ServerStats._createSig before hashing, so changing it changes every
        /// stats signature.
        /// </summary>
        public static readonly string SERVER_STAT_PASS = "<server-stat-pass>";
        /// <summary>
        /// Chat uses a WebSocket scheme on the same port as the HTTP endpoints.
        /// </summary>
        public static readonly string CHAT_WS = "ws://127.0.0.1:" + SERVER_PORT + "/chat";
        public static readonly string TIME_SERVER = "http://127.0.0.1:" + SERVER_PORT;
        
        public static readonly string TUTORIAL_LOCATION = "@location/fields/00_tutorial/start";
        public static readonly string START_LOCATION = "@location/town";
        public static readonly string INITIAL_DATA_METHOD = "MakeDefault";
        public static readonly string BUILD_CLIENT_OPTS = "None";
        public static readonly string DATA_FILE = "game.dat";
        public static readonly string LANG_FILE = "lang.dat";
        public static readonly string LANG_COUNT_FILE = "count_lang.dat";

        public static readonly bool SKIP_TUTORIAL = false;
        public static readonly bool USE_ASSETS_FROM_EDITOR = false;

        public static readonly string BOT_SCRIPT = "@script/bot_ai_v2";
        // GAME_BOT=1 starts the QA bot (BOT_SCRIPT) with the game.
        public static readonly bool BOT_AUTOSTART = System.Environment.GetEnvironmentVariable("GAME_BOT") == "1";
        public static readonly bool BOT_TEST_MODE = false;
        public static readonly bool RUN_IN_BACKGROUND = false;
        public static readonly bool ADJUST_SANDBOX = false;
        public static readonly bool FIT_CAMERA = true;

        public static readonly string FACEBOOK_COMMUNITY_URL_RU = "https://www.facebook.com/pages/example-community-ru";
        public static readonly string FACEBOOK_COMMUNITY_URL_EN = "https://www.facebook.com/example-community-en";
        public static readonly string VK_COMMUNITY_URL = "https://vk.com/example_community";
        public static readonly string VK_COMMUNITY_PAGE_ID = "<vk-community-page-id>";
        public static readonly string STORE_URL = "https://play.google.com/store/apps/details?id=com.example.rpg";
        public static readonly string SUPPORT_EMAIL = "support@mail.example";

        public static readonly bool IS_AMAZON_BUILD = false;
        public static readonly string FORCE_AES_SEKRET = "";
    	public static readonly float ATTACK_DIST_THRESHOLD = 0.1f;
        public static readonly float CONTROLLER_RADIUS_MULT = 1.1f;
        /// <summary>
        /// Keys and ids for external analytics, advertising and crash-report services; these are
        /// fixed at build time, unlike the port and bot settings read from the environment.
        /// </summary>
        public static readonly string AMPLITUDE_API_KEY = "<amplitude-api-key>";
        public static readonly string BITSTATS_API_KEY = "<bitstats-api-key>";
        public static readonly string ADJUST_APP_TOKEN = "<adjust-app-token>";
        public static readonly string GA_TRACKING_ID_ANDROID = "<ga-tracking-id-android>";
        public static readonly string GA_TRACKING_ID_IOS = "<ga-tracking-id-ios>";
        public static readonly string GA_TRACKING_ID_DEV = "<ga-tracking-id-dev>";
        public static readonly string GA_TRACKING_ID_AMAZON = "<ga-tracking-id-amazon>";
        public static readonly string UNITY_CRASH_REPORT_ID = "<unity-crash-report-id>";
        public static readonly string BOT_LOG_DIR = "run/bot";

        /// <summary>
        /// Comma-separated currency codes with no spaces, four entries here.
        /// </summary>
        public static readonly string EDITOR_BILLING_CURRENCIES_LIST = "RUB,CAD,USD,EUR";

        public static readonly bool USE_AMPLITUDE_EVENTS = false;
        public static readonly bool USE_AMPLITUDE = true;
        public static readonly string ADCOLONY_APP_ID = "<adcolony-app-id>"; 
        public static readonly string ADCOLONY_ZONE_ID = "<adcolony-zone-id>";
        public static readonly int PVP_ATTACK_ATTEMPTS_MAX = 5;
        public static readonly int PVP_DEFENCE_ATTEMPTS_MAX = 2;
        public static readonly int PVP_LOG_MAX_ENTRIES = 10;
        public static readonly string MAT_ADVERTISER_ID = "<mat-advertiser-id>";
        public static readonly string MAT_CONVERSION_KEY = "<mat-conversion-key>";
    }

    // adjust event names
    // WARNING! These names should be consistent with adjust server
    public static class AdjustEvent {
        public static readonly string PAYMENT = "<adjust-event-payment>";
        public static readonly string SEND_INSTALL_ID = "<adjust-event-send-install-id>";
        public static readonly string TUTORIAL_COMPLETE = "<adjust-event-tutorial-complete>";
        public static readonly string FIRST_TIME_IN_TOWN = "<adjust-event-first-time-in-town>";
    }
}
