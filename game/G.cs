using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using Pathfinding;
using Rotorz.Tile;
using UnityEngine;

namespace game
{
    /// <summary>
    /// The game: the component Unity finds in the first scene. Awake and Start boot every system
    /// (configs, language, UI, scripts, sound, combat, the server session, billing, social
    /// networks, push, chat), load the player's data (the local file, the server's copy, or a new
    /// player's) and bring the hero into the town; Update drives what the systems leave to the
    /// frame. It keeps the world of the current location (units, loot, effects, chests) and saves
    /// the player locally and to the server.
    /// </summary>
    public class G : MonoBehaviour
    {
        public static G self;
        public static ExtensibleConfigs conf;

        // -- session
        public static uint PLAYER_ID;
        public static string RPC_TICKET = string.Empty;
        /// <summary>
        /// Version of the player's data the server holds, as of the last save or restore.
        /// </summary>
        public static uint REMOTE_STATE_VERSION;

        public static readonly uint TOWN_ID = Configs.ID(Settings.START_LOCATION);
        public static readonly uint TUTORIAL_ID = Configs.ID(Settings.TUTORIAL_LOCATION);

        public static bool is_quit;
        public static bool BOT_RUNNING = Settings.BOT_AUTOSTART;

        // -- layers
        public static readonly int DEFAULT_LAYER = (int)Layer.Default;
        public static readonly int CUSTOM_LAYER = LayerMask.NameToLayer("Custom");
        public static readonly int CUSTOM_LAYER_MASK = 1 << CUSTOM_LAYER;
        public static readonly Plane GROUND_PLANE = new Plane(Vector3.up, Vector3.zero);

        public static readonly VarName FB_LOGIN_REWARD_GIVEN = new VarName("FB_LOGIN_REWARD_GIVEN");
        public static readonly VarName VK_LOGIN_REWARD_GIVEN = new VarName("VK_LOGIN_REWARD_GIVEN");
        // The diamonds the first login to each social network gives (the Options window's price).
        public const uint SOC_LOGIN_REWARD = 10;
        static readonly VarName PLAYER_NAME = new VarName("PLAYER_NAME");
        static readonly VarName IAP_COUNT = new VarName("IAP_COUNT");

        // The prefabs G and the systems it starts instantiate before any window or location
        // loads its own ("health_bar": ProtoUnit's default health bar, of any unit without its own).
        static readonly string[] CORE_PREFABS = { "ui_root", "event_sounds", "temp_audio", "player_name", "effects/selection_ring", "health_bar", "tutorial_arrow" };

        // -- time: the server's clock (seconds since the epoch), advanced by the real time since
        // the last sync
        static double time_base;
        static float time_base_real;

        public static double time_stamp
        {
            get { return time_base + (Time.realtimeSinceStartup - time_base_real); }
        }

        public static float time_scale
        {
            get { return Time.timeScale; }
            set { Time.timeScale = value; }
        }

        static void SetTimeStamp(double stamp)
        {
            time_base = stamp;
            time_base_real = Time.realtimeSinceStartup;
        }

        // -- the world
        public Character player;
        public WorldCamera wcamera;
        /// <summary>
        /// The player's variables, saved with the world (DataWorld.env_vars).
        /// </summary>
        public Memory pmemory;
        /// <summary>
        /// The session's variables (scripts' gmem).
        /// </summary>
        public Memory memory;
        /// <summary>
        /// Variables kept only on this device (DataGame.lmemory), e.g. the chat's.
        /// </summary>
        Memory lmemory;
        public BaseAI ai;
        public HttpRPC rpc;
        public SocNet socnet;
        public SocCombiner all_soc_nets;
        public ChatClient chat_client;
        public AdColonyVideo adcolony;
        public DlcTask dlc_task = new DlcTask();
        public AstarPath astar;
        public GridGraph grid_graph;

        public Location curr_loc;
        public uint curr_loc_id;
        public int arena_num;
        public bool in_tutorial;
        public bool lighting = true;
        public AssetsLoadInfo load_info;
        public LevelStats level_stats = new LevelStats();
        public PlayerPowerCalculator player_power;
        public UserSettings user_settings = new UserSettings();
        public UserInputRequest user_input_req = new UserInputRequest();
        public UserInteractiveObject user_interaction_trigger;
        public UserInteractiveObject forced_user_interaction_trigger;
        public GameCompletionInfo completion;

        public List<Unit> units = new List<Unit>();
        public List<Loot> loots = new List<Loot>();
        public List<VFX> vfxs = new List<VFX>();
        public List<Projectile> projectiles = new List<Projectile>();
        public List<Chest> chests = new List<Chest>();
        public List<ScriptTarget> script_targets = new List<ScriptTarget>();
        public List<WorldRegion> regions = new List<WorldRegion>();
        public List<BaseDungeon> dungeons = new List<BaseDungeon>();
        public List<RegionGate> gates = new List<RegionGate>();

        public AttacksIntentionsManager attacks_intentions = new AttacksIntentionsManager();
        public LootGenerator unit_loot_generator = new LootGenerator();
        public LootGenerator chest_loot_generator = new LootGenerator();
        public LootGenerator chest_coop_loot_generator = new LootGenerator();
        public LootGenerator boss_loot_generator = new LootGenerator();

        public event Action<UserInteraction> OnUserInteraction;
        public event Action OnRemoteSaveComplete;
        public event Action<Loot> OnLootClick;

        bool battle_mode;
        bool changing_location;
        bool is_new_player;
        bool banned;
        string curr_music = string.Empty;
        List<string> location_assets = new List<string>();
        DataWorld server_world;
        // The world as the server last took it (the base of a diff save); null until then.
        DataWorld remote_world;
        DataWorld loaded_world;
        PerfStats perf_stats;

        float save_local_stamp = -1f;
        const float SAVE_LOCAL_INTERVAL = 5f;
        bool saving_remote;
        bool save_again;
        bool save_again_force;

        // -- boot

        void Awake()
        {
            self = this;
            is_quit = false;
            SetTimeStamp(DateTime.UtcNow.ToStamp());

            conf = new ExtensibleConfigs();
            conf.OnExtensionLoaded = OnExtensionLoaded;
            conf.LoadAll();
            // Rewards rolled from now on turn gold weapons and mana stones into gold and mana.
            CostCalc.SubscribeForRewards();
            // Each arena login's fight log pops up the defences fought while the player was away.
            PvpArena.OnEvent += e => { if (e == PvpArena.Event.FIGHT_LOG_UPDATED) ArenaDefenceNotification.CheckNew(); };

            Platform.Init(Settings.IS_AMAZON_BUILD);
            // A saved player's language comes with his data (Character.Load); a new player's is
            // the system's.
            if (!L.TrySwitchToNewlyAddedLanguage() && !FS.FileExists(Settings.DATA_FILE))
                L.SwitchToSystemLanguage();
            FS.FilePutContents(Settings.LANG_COUNT_FILE, new byte[] { (byte)L.GetLangsCount() });

            memory = gameObject.AddComponent<Memory>();
            memory.Init();
            pmemory = gameObject.AddComponent<Memory>();
            pmemory.Init();
            lmemory = gameObject.AddComponent<Memory>();
            lmemory.Init();
            ai = gameObject.AddComponent<BaseAI>();
            astar = gameObject.AddComponent<AstarPath>();
            perf_stats = gameObject.AddComponent<PerfStats>();
            Application.logMessageReceived += OnLog;

            Assets.Init();
            ConfDlcSummary dlc = conf.Find<ConfDlcSummary>("@config/dlc");
            if (dlc != null)
            {
                Assets.conf_dlc = new List<ConfDlcItem>();
                for (int i = 0; i < dlc.groups.Count; ++i)
                    Assets.conf_dlc.AddRange(dlc.groups[i].items);
            }
            Assets.LoadSync(CORE_PREFABS);

            UI.Init(gameObject);
            // The windows opened as already loaded (UI.OpenLoaded): their prefabs stay loaded from
            // the start.
            Assets.LoadSync(UI.GetPrefabDeps<ConnectingScreen>());
            Assets.LoadSync(UI.GetPrefabDeps<CountersUI>());
            Assets.LoadSync(UI.GetPrefabDeps<RegularItemInfoUI>());
            Assets.LoadSync(UI.GetPrefabDeps<AbilityItemInfoUI>());
            Assets.LoadSync(UI.GetPrefabDeps<BoosterItemInfoUI>());
            Assets.LoadSync(UI.GetPrefabDeps<BoosterIconInfoUI>());

            Script.RegisterAll();
            bhl.BHL_Bindings.Register(bhl.Interpreter.instance.globs);

            Sound.Init();
        }

        void Start()
        {
            StartCoroutine(Boot());
        }

        IEnumerator Boot()
        {
            yield return StartCoroutine(UI.OpenWait<LoadingUI>());
            // The window starts on the next frame.
            yield return null;
            SetLoadingMilestone(L.T("Connecting..."), 0.2f);

            rpc = new HttpRPC();
            rpc.Init(Settings.RPC_GATEWAY);
            StartCoroutine(rpc.Thread());

            NStats.Init();
            AmpStats.Init();
            AmpStats.StartSession();
            GAStats.Init();

            socnet = new SocNet();
            all_soc_nets = new SocCombiner(socnet);
            socnet.ON_LOGIN += OnSocNetLogin;
            // A VK login is announced on its own delegate (SocNet.VkLogin keeps such subscribers).
            socnet.vk_on_login += OnSocNetLogin;
            socnet.Init();
            // A VK session kept from the last run may have been revoked: the player is told and
            // signed out.
            socnet.VkCheckToken();

            Billing.OnSuccess = OnBillingSuccess;
            Billing.OnError = OnBillingError;
            Billing.OnCancel = FBStats.TrackPurchaseCancelled;
            Billing.OnSysCheckoutWindowOpen = FBStats.TrackInitiatedCheckout;
            Billing.Init(this, rpc);

            chat_client = new ChatClient();
            chat_client.Init(lmemory);

            adcolony = gameObject.AddComponent<AdColonyVideo>();
            adcolony.Initialize();

            DataGame local = LoadLocal();
            if (local != null)
            {
                RPC_TICKET = local.login.ext_id;
                PLAYER_ID = local.world.player.id;
                REMOTE_STATE_VERSION = local.version;
            }
            is_new_player = local == null;

            yield return StartCoroutine(StartSession());
            if (banned)
                yield break;

            SetLoadingMilestone(L.T("Loading..."), 0.5f);
            if (local != null)
            {
                Notify.Load(local.notifications);
                GoldLog.Load(local.gold_log);
                GameTrack.Load(local.game_track);
                lmemory.Load(local.lmemory);
                LoadWall(local.wall);
            }

            DataWorld world;
            if (server_world != null)
                world = server_world;
            else if (local != null)
                world = local.world;
            else
                world = (DataWorld)typeof(G).GetMethod(Settings.INITIAL_DATA_METHOD, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(this, null);
            server_world = null;
            LoadWorld(world, is_new_player);
            // The price table again, now for this player (his A/B test group).
            Billing.RefreshTable();

            NStats.UpdatePlayerInfo(world.player);
            NStats.TrackMemory();
            GAStats.TrackSession();
            // The frame rate's grade goes to the stats as the memory's does (device/...).
            perf_stats.MeasureFPS(fps => NStats.Event("device/fps/" + PerfStats.GetFPSGradeStr(fps)));
            OnReturn();
            Push.Init();
            TapjoyOfferwall.TryInit();
            chat_client.Enable();

            SetLoadingMilestone(L.T("Loading..."), 0.8f);
            uint start_loc = is_new_player && !Settings.SKIP_TUTORIAL && conf.EntryExists(TUTORIAL_ID) ? TUTORIAL_ID : TOWN_ID;
            yield return StartCoroutine(GoToLocation(start_loc));

            // A new player's start is committed here unless the tutorial's script commits it.
            if (is_new_player && !in_tutorial)
                CommitNewPlayer();
            else
                SaveLocal();
            RequestPendings();
            StartCoroutine(SyncWall());
            EnsureSocnetServiceUniqueId(false);
        }

        void SetLoadingMilestone(string caption, float progress)
        {
            LoadingUI loading = UI.Find<LoadingUI>();
            if (loading != null)
                loading.SetLoadingMilestone(caption, progress);
        }

        /// <summary>
        /// A new config extension replaced some configs: the offers, built from configs, are
        /// registered again.
        /// </summary>
        void OnExtensionLoaded(bool changed)
        {
            if (!changed)
                return;
            Log.Info("Config extension changed: " + conf.GetExtensionSummary());
            if (player != null)
                SpecialOffers.AutoRegisterAll(true);
        }

        /// <summary>
        /// A new player's world, as Settings.INITIAL_DATA_METHOD names it: the player's record
        /// with the sound and music options on; the town and its scripts give the rest.
        /// </summary>
        DataWorld MakeDefault()
        {
            DataWorld w = new DataWorld();
            w.reset();
            w.player.id = PLAYER_ID;
            w.player.level = 1;
            w.player.version = Settings.VERSION;
            w.player.reg_time = (uint)time_stamp;
            w.player.login_time = (uint)time_stamp;
            w.player.lang = (uint)L.language;
            w.player.platform = (uint)GetPlatform();
            UserSettings defaults = new UserSettings();
            defaults.SetBool((uint)EnumUserSetting.ENABLE_SOUNDS, true);
            defaults.SetBool((uint)EnumUserSetting.ENABLE_MUSIC, true);
            defaults.Save(w.settings);
            return w;
        }

        // -- the server session

        IEnumerator StartSession()
        {
            if (!Settings.USE_SERVER)
                yield break;

            ConnectingScreen.Push();
            if (Settings.USE_TIME_SYNC)
                yield return StartCoroutine(SyncTime());

            if (string.IsNullOrEmpty(RPC_TICKET))
            {
                // A new player gets an id and a ticket from the server before anything else.
                RPC_CREATE_PLAYER create;
                while (true)
                {
                    create = new RPC_CREATE_PLAYER();
                    create.req.client_version = Settings.VERSION;
                    create.req.platform = (uint)GetPlatform();
                    create.req.lang = (uint)L.language;
                    yield return StartCoroutine(rpc.Call(create));
                    if (create.isSuccess())
                        break;
                    yield return StartCoroutine(WaitRetry());
                }
                PLAYER_ID = create.rsp.player_id;
                RPC_TICKET = create.rsp.ext_id;
                REMOTE_STATE_VERSION = 0;
                if (create.rsp.stamp > 0 && !Settings.USE_TIME_SYNC)
                    SetTimeStamp(create.rsp.stamp);
                NStats.SetInstallId(RPC_TICKET);
            }
            else
            {
                var ban = new RPC_IS_MY_WORLD_BANNED();
                ban.req.ticket = RPC_TICKET;
                yield return StartCoroutine(rpc.Call(ban));
                if (ban.isSuccess() && ban.rsp.banned > 0)
                {
                    OnBanned();
                    ConnectingScreen.Pop();
                    yield break;
                }

                // The server keeps a newer copy (played on another device, or restored): it wins.
                var ver = new RPC_GET_DATA_VERSION();
                ver.req.ticket = RPC_TICKET;
                yield return StartCoroutine(rpc.Call(ver));
                if (ver.isSuccess() && ver.rsp.version > 0 && ver.rsp.version != REMOTE_STATE_VERSION)
                    yield return StartCoroutine(RestoreWorld());
            }

            var game_ver = new RPC_GET_GAME_VERSION();
            game_ver.req.ticket = RPC_TICKET;
            yield return StartCoroutine(rpc.Call(game_ver));
            if (game_ver.isSuccess() && (float)game_ver.rsp.version > ClientVersion() + 0.001f)
                UI.ShowChoice(L.T("A new version of the game is available."), L.T("Update"), delegate (GameObject go) { Application.OpenURL(Settings.STORE_URL); });

            ConnectingScreen.Pop();
        }

        /// <summary>
        /// The version as the server compares it: major + minor / 100 ("1.37.13" gives 1.37).
        /// </summary>
        static float ClientVersion()
        {
            string[] v = Settings.VERSION.Split('.');
            float major, minor;
            if (v.Length < 2 || !float.TryParse(v[0], out major) || !float.TryParse(v[1], out minor))
                return 0f;
            return major + minor / 100f;
        }

        IEnumerator SyncTime()
        {
            WWW www = new WWW(GameExtensions.MakeNoCacheUrl(Settings.TIME_SERVER));
            yield return www;
            double stamp;
            if (GameExtensions.isSuccess(www) && double.TryParse(www.text.Trim(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out stamp) && stamp > 0)
                SetTimeStamp(stamp);
            else
                Log.Error("Time sync failed: " + www.error);
        }

        IEnumerator WaitRetry()
        {
            bool retry = false;
            UI.ShowError(L.T("Error"), L.T("Couldn't connect to server. Check network connection and try again."),
                delegate (GameObject go) { retry = true; }, L.T("Retry"), false);
            while (!retry)
                yield return null;
        }

        IEnumerator RestoreWorld()
        {
            var p = new RPC_RESTORE_WORLD();
            p.req.ticket = RPC_TICKET;
            yield return StartCoroutine(rpc.Call(p));
            if (!p.isSuccess())
                yield break;
            if (p.rsp.error == EnumRpcError.BANNED)
            {
                OnBanned();
                yield break;
            }
            if (p.rsp.error != EnumRpcError.SUCCESS)
                yield break;
            server_world = p.rsp.data;
            REMOTE_STATE_VERSION = p.rsp.version;
        }

        void OnBanned()
        {
            banned = true;
            BannedMessageUI.Show();
            rpc.Cancel();
            rpc.ignore_requests = true;
        }

        public static EnumPlatform GetPlatform()
        {
            if (Platform.IsAmazon())
                return EnumPlatform.AMAZON;
            if (Platform.IsGoogle())
                return EnumPlatform.ANDROID;
            if (Platform.IsiOS())
                return EnumPlatform.IOS;
            return EnumPlatform.NONE;
        }

        // -- the player's data

        static string Sekret()
        {
            return Settings.FORCE_AES_SEKRET.Length > 0 ? Settings.FORCE_AES_SEKRET : SystemInfo.deviceUniqueIdentifier;
        }

        DataGame LoadLocal()
        {
            DataGame game = new DataGame();
            StateError err = StateHelper.LoadFromFile(ref game, Settings.DATA_FILE, Sekret());
            if (err == StateError.OK)
                return game;
            if (err != StateError.NO_FILE)
                Log.Error("Local save unreadable: " + err);
            return null;
        }

        /// <summary>
        /// Gives each system its part of the world, the hero first, then the map.
        /// </summary>
        void LoadWorld(DataWorld w, bool is_new)
        {
            loaded_world = w;
            remote_world = null;
            if (w.player.id != 0)
                PLAYER_ID = w.player.id;
            w.player.id = PLAYER_ID;

            pmemory.Load(w.env_vars);
            Migration.user_is_new = is_new;
            Migration.Migrate(w);

            Limits.Init(conf.Get<ConfLimits>("@config/limits"), (uint)time_stamp);
            Limits.Load(w.limits);
            user_settings.Load(w.settings);
            ApplySoundSettings();
            ManaLimit.Load(w.mana_limit_level);
            PotionCraftRecipesList.Load(w.potion_craft_level);
            Billing.Load(w.client_billing);
            FriendsList.Load(w.friend_ids);
            Loot.LoadDroppedGems(w.dropped_gems);
            PvpArena.Load(w.player);
            WorldNavigator.last_dungeon = w.player.last_dungeon;
            GAStats.LoadSessionData(w.player);

            List<DataItem> items = w.collections.items;
            ProtoUnit proto = Character.conf;
            List<string> hero_assets = new List<string> { proto.prefab };
            if (proto.health_bar_prefab.Length > 0)
                hero_assets.Add(proto.health_bar_prefab);
            Assets.LoadSync(hero_assets);
            for (int i = 0; i < items.Count; ++i)
                Assets.LoadSyncForResource(items[i].proto_id);
            player = Entity.Reuse<Character>(proto.prefab);
            player.Init(proto, w.player);
            player.inventory.Load(items, w.collections.inventories, EnumItemList.INVENTORY);
            player.chest.Load(items, w.collections.inventories, EnumItemList.STORAGE);
            player.equipment.Load(items);
            player.abilities.Load(items);
            player.boosters.Load(w.collections.boosters);
            player.craft_prod.Load(items);
            player.ability_upgrade_prod.Load(items);
            player.mana_drain_prod.Load(items);
            player.potion_prod.Load(items);
            DailyRewards.Load(items);
            LockboxRewards.Load(items);
            // A lockbox put into the bag has its rewards rolled and kept at once.
            player.inventory.OnChange += LockboxRewards.OnInventoryChanged;
            // Loot on the ground marks again whether it beats what the hero now wears.
            player.equipment.OnChange += e => Loot.UpdateOnEquipmentChanged();
            // The abilities follow what he wears: the weapon's gem set, a potion's draught (a
            // potion used up one at a time keeps its running ability).
            player.equipment.OnChange += e => { if (e.type != EquipmentEventType.CONSUME) player.abilities.Refresh(); };
            player.combat.Refresh();
            player.combat.MaxHP();
            player.SnapshotItems();
            player.Sleep();
            player_power = PlayerPowerCalculator.Open(player);
            PlayerName2Mem();

            regions.Clear();
            dungeons.Clear();
            gates.Clear();
            for (int i = 0; i < w.collections.regions.Count; ++i)
            {
                WorldRegion r = new WorldRegion();
                r.Load(w.collections.regions[i]);
                regions.Add(r);
            }
            for (int i = 0; i < w.collections.dungeons.Count; ++i)
            {
                Dungeon d = new Dungeon();
                d.Load(w.collections.dungeons[i]);
                dungeons.Add(d);
            }
            for (int i = 0; i < w.collections.ts_dungeons.Count; ++i)
            {
                TreasureSearchDungeon d = new TreasureSearchDungeon();
                d.Load(w.collections.ts_dungeons[i]);
                dungeons.Add(d);
            }
            for (int i = 0; i < w.collections.gates.Count; ++i)
            {
                RegionGate g = new RegionGate();
                g.Load(w.collections.gates[i]);
                gates.Add(g);
            }
            WorldNavigator.AutoOpenSpots();
            for (int i = 0; i < gates.Count; ++i)
                gates[i].Init();
            RefreshCompletion();

            FriendHelper.LoadCompanions(w.collections.companions, items, w.collections.boosters);
            FriendCharacter.OldFashionedLoad(w);
            // The offers' scripts start with the saved promos.
            SpecialOffers.LoadData(w.promos);
        }

        /// <summary>
        /// The world as the systems hold it now; the hero's items as of the last commit (loot
        /// picked up in a level is the player's only once the level is won).
        /// </summary>
        public DataWorld SaveWorld()
        {
            // Outside a level all the hero holds is his (as CommitOwnedItems makes it there).
            if (!IsInLocation())
                player.CommitAndSaveItems();
            DataWorld w = new DataWorld();
            w.reset();
            DataPlayer dp = w.player;
            player.Save(ref dp);
            PvpArena.Save(ref dp);
            dp.last_dungeon = WorldNavigator.last_dungeon;
            dp.last_session_stamp = GAStats.last_session_stamp;
            dp.total_sessions = GAStats.total_sessions;
            dp.platform = (uint)GetPlatform();
            dp.ext_bundle_state = conf.GetExtensionSummary();
            dp.gplay_id = socnet != null ? socnet.game_service_id : string.Empty;
            dp.utc_delta = (int)Math.Round((DateTime.Now - DateTime.UtcNow).TotalSeconds);
            w.player = dp;

            DataCollections c = w.collections;
            player.CopyItemsSnapshot(c.items, c.inventories);
            player.chest.Save(c.items, c.inventories, EnumItemList.STORAGE);
            player.boosters.Save(c.boosters);
            player.craft_prod.Save(ref c.items);
            player.ability_upgrade_prod.Save(ref c.items);
            player.mana_drain_prod.Save(ref c.items);
            player.potion_prod.Save(ref c.items);
            DailyRewards.Save(c.items);
            LockboxRewards.Save(c.items);
            FriendHelper.SaveCompanions(c.companions, c.items, c.boosters);

            for (int i = 0; i < regions.Count; ++i)
            {
                DataRegion d = new DataRegion();
                regions[i].Save(ref d);
                c.regions.Add(d);
            }
            for (int i = 0; i < dungeons.Count; ++i)
            {
                Dungeon dungeon = dungeons[i] as Dungeon;
                if (dungeon != null)
                {
                    DataDungeon d = new DataDungeon();
                    dungeon.Save(ref d);
                    c.dungeons.Add(d);
                }
                TreasureSearchDungeon ts = dungeons[i] as TreasureSearchDungeon;
                if (ts != null)
                {
                    DataTreasureSearchDungeon d = new DataTreasureSearchDungeon();
                    d.reset();
                    ts.Save(ref d);
                    c.ts_dungeons.Add(d);
                }
            }
            for (int i = 0; i < gates.Count; ++i)
            {
                DataGate d = new DataGate();
                gates[i].Save(ref d);
                c.gates.Add(d);
            }
            if (loaded_world != null)
                c.migrations.AddRange(loaded_world.collections.migrations);

            Limits.Save(ref w.limits);
            user_settings.Save(w.settings);
            pmemory.Save(ref w.env_vars);
            DataManaLimit mana = w.mana_limit_level;
            ManaLimit.Save(ref mana);
            w.mana_limit_level = mana;
            DataPotionCraftLevel potions = w.potion_craft_level;
            PotionCraftRecipesList.Save(ref potions);
            w.potion_craft_level = potions;
            FriendsList.Save(ref w.friend_ids);
            Billing.Save(ref w.client_billing);
            Loot.SaveDroppedGems(ref w.dropped_gems);
            SpecialOffers.SaveData(w.promos);
            if (loaded_world != null)
                w.hired_ids.AddRange(loaded_world.hired_ids);
            return w;
        }

        DataGame SaveGame()
        {
            DataGame game = new DataGame();
            game.version = REMOTE_STATE_VERSION;
            game.client_version = Settings.VERSION;
            game.login.ext_id = RPC_TICKET;
            game.world = SaveWorld();
            Notify.Save(ref game.notifications);
            GoldLog.Save(ref game.gold_log);
            GameTrack.Save(ref game.game_track);
            lmemory.Save(ref game.lmemory);
            game.wall.incoming.AddRange(Wall.incoming);
            game.wall.outgoing.AddRange(Wall.outgoing);
            return game;
        }

        static void LoadWall(DataWallState wall)
        {
            Wall.Clear();
            Wall.incoming.AddRange(wall.incoming);
            Wall.outgoing.AddRange(wall.outgoing);
        }

        public void SaveLocal()
        {
            // A new player is kept only once committed (CommitNewPlayer).
            if (player == null || is_new_player)
                return;
            save_local_stamp = Time.realtimeSinceStartup;
            StateHelper.SaveToFile(SaveGame(), Settings.DATA_FILE, Sekret());
        }

        /// <summary>
        /// Saves on a worker thread, at most once every few seconds.
        /// </summary>
        public void TrySaveLocal()
        {
            if (player == null || changing_location || is_new_player)
                return;
            if (save_local_stamp >= 0f && Time.realtimeSinceStartup - save_local_stamp < SAVE_LOCAL_INTERVAL)
                return;
            save_local_stamp = Time.realtimeSinceStartup;
            StateHelper.SaveToFileAsync(SaveGame(), Settings.DATA_FILE, Sekret());
        }

        /// <summary>
        /// Sends the world to the server; force overwrites the server's copy even when it is
        /// newer than the one this client started from.
        /// </summary>
        public void TrySave(bool force)
        {
            if (!Settings.USE_SERVER || player == null || banned || string.IsNullOrEmpty(RPC_TICKET))
                return;
            // A save asked for while one is on its way follows it.
            if (saving_remote)
            {
                save_again = true;
                save_again_force |= force;
                return;
            }
            StartCoroutine(SaveRemote(force));
        }

        /// <summary>
        /// A save after one the server took sends only what changed since (RPC_SAVE_WORLD_DIFF);
        /// the first one, or a forced one, sends the whole world.
        /// </summary>
        IEnumerator SaveRemote(bool force)
        {
            saving_remote = true;
            DataWorld w = SaveWorld();
            EnumRpcError error = EnumRpcError.NONE;
            uint version = 0;
            bool sent;
            if (!force && remote_world != null)
            {
                var p = new RPC_SAVE_WORLD_DIFF();
                p.req.ticket = RPC_TICKET;
                p.req.data.prev_version = REMOTE_STATE_VERSION;
                w.getDiff(remote_world, ref p.req.data.world);
                yield return StartCoroutine(rpc.Call(p));
                sent = p.isSuccess();
                error = p.rsp.error;
                version = p.rsp.version;
            }
            else
            {
                var p = new RPC_SAVE_WORLD();
                p.req.ticket = RPC_TICKET;
                p.req.data = w;
                p.req.force = force ? 1u : 0u;
                p.req.prev_version = REMOTE_STATE_VERSION;
                yield return StartCoroutine(rpc.Call(p));
                sent = p.isSuccess();
                error = p.rsp.error;
                version = p.rsp.version;
            }
            saving_remote = false;
            if (sent)
                OnRemoteSaved(error, version, w);
            if (save_again)
            {
                save_again = false;
                bool again_force = save_again_force;
                save_again_force = false;
                TrySave(again_force);
            }
        }

        void OnRemoteSaved(EnumRpcError error, uint version, DataWorld w)
        {
            if (error == EnumRpcError.BANNED)
            {
                OnBanned();
                return;
            }
            if (error != EnumRpcError.SUCCESS)
            {
                LogRemote("err:save world " + error);
                return;
            }
            remote_world = w;
            REMOTE_STATE_VERSION = version;
            SaveLocal();
            if (OnRemoteSaveComplete != null)
                OnRemoteSaveComplete();
            StartCoroutine(SendLogs());
        }

        /// <summary>
        /// The queued game-track and gold-log entries go to the server after a save; the sent ones
        /// are dropped.
        /// </summary>
        IEnumerator SendLogs()
        {
            DataGameTrackState track = new DataGameTrackState();
            GameTrack.Save(ref track);
            if (track.items.Count > 0)
            {
                var p = new RPC_SAVE_GAME_TRACK();
                p.req.ticket = RPC_TICKET;
                p.req.items.AddRange(track.items);
                yield return StartCoroutine(rpc.Call(p));
                if (p.isSuccess() && p.rsp.error == 0)
                    GameTrack.RemoveLessOrEqual(track.items[track.items.Count - 1].id);
            }
            DataGoldLogState gold = new DataGoldLogState();
            GoldLog.Save(ref gold);
            if (gold.items.Count > 0)
            {
                var p = new RPC_SAVE_GOLD_LOG();
                p.req.ticket = RPC_TICKET;
                p.req.items.AddRange(gold.items);
                yield return StartCoroutine(rpc.Call(p));
                if (p.isSuccess() && p.rsp.error == 0)
                    GoldLog.RemoveLessOrEqual(gold.items[gold.items.Count - 1].id);
            }
        }

        /// <summary>
        /// The items the player holds now become the saved ones; in a level the loot picked up
        /// there stays new (lost unless the level is won or the hero revived) until the level
        /// commits it.
        /// </summary>
        public static void CommitOwnedItems()
        {
            if (self == null || self.player == null)
                return;
            if (!self.IsInLocation())
                self.player.CommitAndSaveItems();
            else
                // Boosters drunk and potions spent here stay spent in the save (a booster's
                // effect is saved live).
                self.player.SnapshotConsumableItems();
            self.TrySaveLocal();
        }

        /// <summary>
        /// A new player's start is complete: the items become saved, locally and on the server.
        /// </summary>
        public static void CommitNewPlayer()
        {
            if (self == null || self.player == null)
                return;
            self.is_new_player = false;
            self.player.CommitAndSaveItems();
            self.SaveLocal();
            self.TrySave(true);
        }

        public void RequestPendings()
        {
            if (Settings.USE_SERVER && !string.IsNullOrEmpty(RPC_TICKET))
                StartCoroutine(GetPendings());
        }

        IEnumerator GetPendings()
        {
            var p = new RPC_GET_PENDINGS();
            p.req.ticket = RPC_TICKET;
            yield return StartCoroutine(rpc.Call(p));
            if (p.isSuccess() && p.rsp.error == EnumRpcError.SUCCESS && p.rsp.items.Count > 0)
                PendingsUIBase.Enqueue(p.rsp.items);
        }

        /// <summary>
        /// Sends the mailbox's outgoing letters and takes the new incoming ones.
        /// </summary>
        public IEnumerator SyncWall()
        {
            if (!Settings.USE_SERVER || string.IsNullOrEmpty(RPC_TICKET))
                yield break;
            var p = new RPC_SYNC_WALL();
            p.req.ticket = RPC_TICKET;
            p.req.outgoing.AddRange(Wall.outgoing);
            yield return StartCoroutine(rpc.Call(p));
            if (!p.isSuccess())
                yield break;
            Wall.OnSynced(p.rsp.incoming);
            MailboxUpdateShining();
            TrySaveLocal();
        }

        public void MailboxUpdateShining()
        {
            MainUI main = UI.Find<MainUI>();
            if (main != null)
                main.SetMailShining(WallHelper.CountNewAndValid((uint)time_stamp) > 0);
        }

        /// <summary>
        /// Keeps the game service's id with the server; when another player already has it, the
        /// user may take that player's progress.
        /// </summary>
        public void EnsureSocnetServiceUniqueId(bool ask_restore)
        {
            if (socnet == null || string.IsNullOrEmpty(socnet.game_service_id) || string.IsNullOrEmpty(RPC_TICKET))
                return;
            StartCoroutine(SaveGameServiceId(socnet.game_service_id, ask_restore));
        }

        IEnumerator SaveGameServiceId(string id, bool ask_restore)
        {
            var p = new RPC_SAVE_GPLUS();
            p.req.ticket = RPC_TICKET;
            p.req.gplus = id;
            yield return StartCoroutine(rpc.Call(p));
            if (!p.isSuccess() || p.rsp.error == 0 || p.rsp.old_player_id == 0 || !ask_restore)
                yield break;
            uint old_id = p.rsp.old_player_id;
            UI.ShowChoice(L.T("This account already has a saved game. Load it?"), L.T("Load"),
                delegate (GameObject go) { StartCoroutine(RestoreGameByPlayerId(old_id, id)); });
        }

        IEnumerator RestoreGameByPlayerId(uint old_id, string gplus)
        {
            ConnectingScreen.Push();
            var p = new RPC_RESTORE_GAME_BY_PLR_ID();
            p.req.ticket = RPC_TICKET;
            p.req.restore_plr_id = old_id;
            yield return StartCoroutine(rpc.Call(p));
            ConnectingScreen.Pop();
            if (!p.isSuccess() || p.rsp.error != EnumRpcError.SUCCESS)
            {
                UI.ShowError(L.T("Error"), L.T("Couldn't connect to server. Check network connection and try again."));
                yield break;
            }
            // That player's world and ticket replace this one's; the game starts over with them.
            DataGame game = new DataGame();
            game.version = p.rsp.version;
            game.client_version = Settings.VERSION;
            game.login.ext_id = p.rsp.ext_id;
            game.world = p.rsp.world;
            StateHelper.SaveToFile(game, Settings.DATA_FILE, Sekret());
            Restart();
        }

        void OnSocNetLogin(SocNetResult result)
        {
            if (result != SocNetResult.SUCCESS)
                return;
            if (socnet.IsFBLoggedIn())
            {
                SaveSocId(FB.UserId, EnumSocialNetwork.FB);
                GiveSocLoginReward(FB_LOGIN_REWARD_GIVEN);
            }
            if (socnet.IsVkLoggedIn())
            {
                SaveSocId(socnet.vk_id, EnumSocialNetwork.VK);
                GiveSocLoginReward(VK_LOGIN_REWARD_GIVEN);
            }
        }

        void GiveSocLoginReward(VarName given)
        {
            if (pmemory.IsSet(given))
                return;
            Economics.Reward(EnumEventContext.SOC_LOGIN_REWARD, EnumStock.GEMS, SOC_LOGIN_REWARD);
            pmemory.Set(given, 1);
            CommitOwnedItems();
            SaveLocal();
        }

        void SaveSocId(string soc_id, EnumSocialNetwork kind)
        {
            if (string.IsNullOrEmpty(soc_id) || string.IsNullOrEmpty(RPC_TICKET))
                return;
            if (kind == EnumSocialNetwork.FB)
                player.fb_id = soc_id;
            else
                player.vk_id = soc_id;
            var p = new RPC_SAVE_SOC_ID();
            p.req.ticket = RPC_TICKET;
            p.req.soc_id = soc_id;
            p.req.id_kind = (uint)kind;
            rpc.CallAsync(p);
        }

        void OnBillingSuccess(string sku, string order_id, ConfBillingItem item)
        {
            NStats.EventBegin("payment/" + sku);
            for (int i = 0; i < item.reward.Count; ++i)
                Economics.Reward(EnumEventContext.PURCHASE, item.reward[i].proto_id, item.reward[i].amount);
            NStats.EventCommit();
            NStats.Payment(item, order_id);
            GAStats.TrackPayment(item, order_id);
            pmemory.Set(IAP_COUNT, (uint)pmemory.GetOr(IAP_COUNT, 0) + 1);
            UI.Open<BillingSuccessUI>(delegate (BillingSuccessUI w) { w.bi = item; w.multiplier = 1f; });
            CommitOwnedItems();
            SaveLocal();
            TrySave(true);
        }

        void OnBillingError(int error)
        {
            if (error == Billing.ERR_INET)
                UI.ShowError(L.T("Error"), L.T("Couldn't connect to server. Check network connection and try again."));
            else
                UI.ShowError(L.T("Error"), L.T("Purchase failed. Please try again later."));
        }

        // -- locations

        public bool IsInTown()
        {
            return curr_loc != null && curr_loc_id == TOWN_ID;
        }

        public bool IsInLocation()
        {
            return curr_loc != null && curr_loc_id != TOWN_ID;
        }

        public bool IsInBattleMode()
        {
            return battle_mode;
        }

        public void StartBattleMode()
        {
            if (battle_mode)
                return;
            battle_mode = true;
            ++arena_num;
            PlayActualMusic();
        }

        public void StartIdleMode()
        {
            if (!battle_mode)
                return;
            battle_mode = false;
            PlayActualMusic();
        }

        static void AddLocationAssets(ProtoLocation proto, List<string> assets)
        {
            if (proto.prefab.Length > 0)
                assets.Add(proto.prefab);
            assets.AddRange(proto.parts);
            assets.AddRange(proto.prefab_deps);
        }

        /// <summary>
        /// Goes to the location when its content is here; otherwise offers to download it first.
        /// </summary>
        public void TryGoToLocation(uint id, uint level = 0)
        {
            List<string> assets = new List<string>();
            AddLocationAssets(conf.Get<ProtoLocation>(id), assets);
            List<ConfDlcItem> to_download = Assets.GetNonCachedAssetsDLCs(assets);
            if (to_download.Count > 0)
            {
                UI.Open<DownloadUI>(delegate (DownloadUI w) { w.loc_id = id; w.to_download = to_download; });
                return;
            }
            StartCoroutine(GoToLocation(id, level));
        }

        /// <summary>
        /// Leaves a level for the town; unless forced, a player who would lose the loot picked up
        /// here is asked first.
        /// </summary>
        public IEnumerator TryReturnToTown(bool force)
        {
            if (!force && IsInLocation())
            {
                List<InventoryItem> new_items = new List<InventoryItem>();
                player.inventory.GetNewItems(new_items);
                player.equipment.GetNewItems(new_items);
                player.abilities.GetNewItems(new_items);
                if (new_items.Count > 0)
                {
                    UI.Open<ReturnToTownUI>();
                    yield break;
                }
            }
            if (curr_loc != null)
                curr_loc.LogLeave("return");
            yield return StartCoroutine(GoToLocation(TOWN_ID));
        }

        public void RestartLocation()
        {
            StartCoroutine(GoToLocation(curr_loc_id, curr_loc != null ? curr_loc.level : 0));
        }

        /// <summary>
        /// Leaves the current location and enters the one with this id at this monster level: its
        /// assets load behind the loading screen, its script starts (and spawns the hero), and the
        /// HUD opens. Back from an arena fight, the arena window opens again in the town.
        /// </summary>
        public IEnumerator GoToLocation(uint id, uint level = 0, bool from_arena = false)
        {
            // Not before the player is loaded (the start goes to the town itself), nor during another
            // travel.
            if (changing_location || player == null)
                yield break;
            changing_location = true;
            // An error on the way ends the travel, and the next one can start.
            try
            {
                ProtoLocation proto = conf.Get<ProtoLocation>(id);

                if (curr_loc != null)
                {
                    UI.CloseAll();
                    yield return StartCoroutine(UI.OpenWait<ChangeLevelWithInfoUI>());
                    LeaveLocation();
                }

                load_info = new AssetsLoadInfo();
                location_assets.Clear();
                AddLocationAssets(proto, location_assets);
                int total = location_assets.Count;
                string load_error = null;
                int loaded = 0;
                yield return StartCoroutine(Assets.Load(this, delegate (Assets.LoadStatus st)
                {
                    if (st.status == Assets.LoadStatus.ERROR)
                    {
                        load_error = st.error;
                        loaded = st.idx;
                        return;
                    }
                    AssetsLoadInfo info = load_info;
                    info.progress = total > 0 ? (float)(st.idx + 1) / total : 1f;
                    info.download_progress = st.download_progress;
                    info.download_size = st.dlc_info != null && !st.dlc_cached ? st.dlc_info.size : 0;
                    load_info = info;
                }, location_assets, true));
                load_info.progress = 1f;
                if (load_error != null)
                {
                    // The location can't be entered (its content pack failed): what loaded is let
                    // go, the player is told why and goes back to the town.
                    Assets.Unload(location_assets.GetRange(0, loaded));
                    location_assets.Clear();
                    UI.Close<ChangeLevelWithInfoUI>();
                    // The loading screen, which tracks the download's progress, also counts its failure.
                    LoadingUI loading = UI.Find<LoadingUI>();
                    if (loading != null)
                        loading.TrackError(DLCErrorMessage.Resolve(load_error));
                    UI.Close<LoadingUI>();
                    DLCErrorMessage.Show(load_error);
                    changing_location = false;
                    if (id != TOWN_ID)
                        yield return StartCoroutine(GoToLocation(TOWN_ID));
                    yield break;
                }

                curr_loc = Location.Assemble(proto, level);
                curr_loc_id = id;
                // Away from the arena its fight is over (ended, or left): another can start.
                PvpArena.CheckRetreat();
                bool was_tutorial = in_tutorial;
                in_tutorial = id == TUTORIAL_ID;
                arena_num = 0;
                battle_mode = false;
                level_stats.Reset();
                // Each location brings its camera rig.
                wcamera = curr_loc.gameObject.GetChild("camera").GetComponent<WorldCamera>();
                wcamera.Init();
                Combat.Init(wcamera);
                TileSystem ts = curr_loc.GetComponentInChildren<TileSystem>();
                if (ts != null)
                {
                    RotorzGraph.Init(astar, ts);
                    grid_graph = astar.astarData.graphs[0] as GridGraph;
                }
                InitLootGenerators(id);
                // A dungeon's first level starts the dungeon.
                BaseDungeon started = WorldNavigator.FindDungeonForLocation(id);
                if (started != null && started.GetCurrentLevelIndex() == 0)
                    NStats.StartDungeon(started.GetStrId().Substring(1));
                curr_loc.SetLighting(lighting);
                player.boosters.OnGoToLocation();
                if (IsInTown())
                {
                    player.combat.MaxHP();
                    PromoEvents.RemoveRegionModifiers();
                }
                else
                {
                    PromoEvents.ApplyRegionModifiers();
                }

                yield return StartCoroutine(UI.OpenWait<MainUI>());
                // A treasure room's level draws from the room's seed from its start, so a replay repeats it.
                (WorldNavigator.CurrentDungeon() as TreasureSearchDungeon)?.ResetRandomSeed();
                curr_loc.Enter();
                curr_loc.LogEnter();
                if (!IsInTown())
                    UI.Open<StartLevelUI>();
                if (from_arena)
                    ArenaUI.Show(true);
                else if (IsInTown())
                    PvpArena.Login();
                // The strangers offered in the tavern and the arena are the players online now.
                if (IsInTown())
                    StartCoroutine(Stranger.Request());
                // A hired stranger who fell in the level is offered an invite to the party, once.
                if (IsInTown() && FriendCharacter.CanSendInvite())
                    FriendCharacter.SendInvite();
                if (BOT_RUNNING)
                {
                    // Leaving a location reboots the hero's brain: the bot goes on in the new one.
                    Cheats.SetBotRunning(true);
                    if (was_tutorial && !in_tutorial)
                        Bot.EndTutorial(PLAYER_ID);
                    if (in_tutorial)
                        Bot.StartTutorial(PLAYER_ID);
                    Bot.StartLocation(PLAYER_ID, curr_loc.short_name);
                }
                PlayActualMusic();
                MailboxUpdateShining();

                UI.Close<ChangeLevelWithInfoUI>();
                UI.Close<LoadingUI>();
                DownloadBackgroundUI.ShowIfNeeded();
                changing_location = false;
                TrySaveLocal();
            }
            finally
            {
                changing_location = false;
            }
        }

        void LeaveLocation()
        {
            curr_loc.Leave();
            // Its music played on its own source: the next location's starts anew, the same track too.
            curr_music = string.Empty;
            FriendCharacter.Sleep();
            for (int i = units.Count; i-- > 0;)
            {
                Unit u = units[i];
                if (u == null || u == player || u.GetComponent<Character>() != null && FriendCharacter.Get() == u)
                    continue;
                u.combat.Unregister();
                Entity.Release(u);
            }
            units.Clear();
            player.Sleep();
            VFX.DestroyAll();
            Projectile.DestroyAll();
            attacks_intentions.Reset();
            Loot.DestroyAll();
            // (made by Entity.New, not from the pool: destroyed, not left in the scene)
            for (int i = 0; i < chests.Count; ++i)
                Entity.Destruct(chests[i]);
            chests.Clear();
            for (int i = 0; i < script_targets.Count; ++i)
                Entity.Release(script_targets[i]);
            script_targets.Clear();
            user_interaction_trigger = null;
            forced_user_interaction_trigger = null;
            user_input_req.active = false;

            wcamera.Detach();
            wcamera = null;
            Location.Deassemble(curr_loc);
            curr_loc = null;
            curr_loc_id = 0;
            Script.PoolClear();
            Assets.Unload(location_assets);
            location_assets.Clear();
        }

        /// <summary>
        /// The chests' and bosses' loot follows the dungeon's loot config; a unit's is set by the
        /// level's script.
        /// </summary>
        void InitLootGenerators(uint loc_id)
        {
            List<ConfLootConfig> configs = new List<ConfLootConfig>();
            BaseDungeon dungeon = WorldNavigator.FindDungeonForLocation(loc_id);
            if (dungeon != null && dungeon.GetLootConfig() != 0)
            {
                ProtoCommonLockbox loot = conf.Find<ProtoCommonLockbox>(dungeon.GetLootConfig());
                if (loot != null)
                    configs = loot.loot;
            }
            unit_loot_generator.Init(configs);
            chest_loot_generator.Init(configs);
            chest_coop_loot_generator.Init(configs);
            boss_loot_generator.Init(configs);
        }

        public void RefreshCompletion(GameCompletionInfo info = null)
        {
            completion = info != null ? info : WorldNavigator.CalculateCompletion();
        }

        /// <summary>
        /// Hides the 3D location while a full-screen window (the map) covers it.
        /// </summary>
        public void EnableLocationRendering(bool enable)
        {
            if (wcamera != null && wcamera.camera != null)
                wcamera.camera.enabled = enable;
        }

        public void SetLighting(bool value)
        {
            lighting = value;
            if (curr_loc != null)
                curr_loc.SetLighting(value);
            for (int i = 0; i < units.Count; ++i)
                units[i].SetLighting(value);
        }

        public void NavUpdate()
        {
            astar.Update();
        }

        /// <summary>
        /// The hero reached a new level.
        /// </summary>
        public void NewLevel(uint level)
        {
            player.NewLevel(level);
            NStats.UpdatePlayerInfo();
            AmpStats.UpdatePlayerInfo();
            TrySaveLocal();
        }

        public void PlayerName2Mem()
        {
            pmemory.Set(PLAYER_NAME, player.name);
        }

        public void HighlightAbilitySlotAsRestored(Ability ab)
        {
            MainUI main = UI.Find<MainUI>();
            if (main != null)
                main.HighlightAbilitySlot(ab);
        }

        // -- sound

        public void ApplySoundSettings()
        {
            Sound.sounds_enabled = user_settings.GetBool((uint)EnumUserSetting.ENABLE_SOUNDS, 1);
            Sound.music_enabled = user_settings.GetBool((uint)EnumUserSetting.ENABLE_MUSIC, 1);
        }

        /// <summary>
        /// The location's music for the moment: its override, else the battle or the idle tune.
        /// </summary>
        public void PlayActualMusic()
        {
            if (curr_loc == null)
                return;
            ProtoLocation p = curr_loc.proto;
            string music = p.bg_override.Length > 0 ? p.bg_override : (battle_mode && p.bg_battle.Length > 0 ? p.bg_battle : p.bg_music);
            PlayMusic(music);
        }

        public void ForceIdleMusic()
        {
            if (curr_loc != null)
                PlayMusic(curr_loc.proto.bg_music);
        }

        void PlayMusic(string music)
        {
            // A track that Sound.StopAll stopped (the defeat, the victory) plays again when asked.
            if (music.Length == 0 || (music == curr_music && curr_loc.audio_source.GetComponent<AudioSource>().clip != null))
                return;
            curr_music = music;
            Sound.PlayMusic(music);
        }

        // -- input

        /// <summary>
        /// A tap that no window took (G is the UI's fall-through object): on loot, a chest, a unit, an
        /// interactive object of the town, or the ground.
        /// </summary>
        void OnClick()
        {
            if (curr_loc == null || player == null || changing_location || !UI.input_enabled)
                return;
            Vector3 screen_pos = Input.mousePosition;
            RaycastHit hit;
            if (Physics.Raycast(wcamera.camera.ScreenPointToRay(screen_pos), out hit))
            {
                Loot loot = hit.collider.GetComponentInParent<Loot>();
                if (loot != null && loot.is_interactive)
                {
                    if (OnLootClick != null)
                        OnLootClick(loot);
                    Loot.Collect(loot);
                    return;
                }
                Chest chest = hit.collider.GetComponentInParent<Chest>();
                if (chest != null && chest.is_interactive)
                {
                    chest.Interact();
                    return;
                }
                Unit unit = hit.collider.GetComponentInParent<Unit>();
                if (unit != null && unit != player && unit.can_be_target && Combat.IsEnemy(player.party, unit.party))
                {
                    player.Attack(unit);
                    return;
                }
                UserInteractiveObject uio = hit.collider.GetComponentInParent<UserInteractiveObject>();
                if (uio != null)
                {
                    user_interaction_trigger = uio;
                    return;
                }
            }
            GroundPosTap(wcamera.ScreenPointToGround(screen_pos));
        }

        void OnDrag(Vector2 delta)
        {
            if (wcamera == null || !wcamera.Ready())
                return;
            // The ground under the finger stays under it.
            Vector3 cur = Input.mousePosition;
            Vector3 prev = cur - new Vector3(delta.x, delta.y, 0f);
            wcamera.Drag(wcamera.GetClosestScreenPercent(prev) - wcamera.GetClosestScreenPercent(cur));
            if (OnUserInteraction != null)
                OnUserInteraction(new UserInteraction { type = UserInteractionType.SCROLL_CAM });
        }

        void OnPress(bool pressed)
        {
            if (wcamera == null || !wcamera.Ready())
                return;
            if (pressed)
                wcamera.DragStart();
            else
                wcamera.DragCancel();
        }

        /// <summary>
        /// A tap on the ground at pos: the answer to a script's request, else the hero goes there.
        /// </summary>
        public void GroundPosTap(Vector3 pos)
        {
            if (user_input_req.active)
            {
                user_input_req.Answer(pos);
                // A step of the tutorial's funnel (counted there only).
                NStats.TutorialEvent("user_input");
                return;
            }
            if (OnUserInteraction != null)
                OnUserInteraction(new UserInteraction { type = UserInteractionType.GO_POS });
            player.GoTo(pos);
        }

        // -- frame

        void Update()
        {
            if (conf == null)
                return;
            uint now = (uint)time_stamp;
            Limits.SetTime(now);
            ThreadPoolHelper.Update();
            Sound.Update();
            if (curr_loc == null)
                return;

            Unit.UpdateAll();
            Combat.Update();
            attacks_intentions.Update(Time.deltaTime);
            VFX.UpdateAll();
            Projectile.UpdateAll();
            Loot.UpdateAll();
            ScriptTarget.UpdateAll();
            DailyRewards.Refresh();

            if (IsInLocation())
            {
                level_stats.time_on_level += Time.deltaTime;
                if (battle_mode)
                    level_stats.time_in_battle += Time.deltaTime;
            }

            if (Input.GetKeyDown(KeyCode.Escape) && !UI.CloseFloaters())
                QuitAlertUI.Show();
        }

        void OnApplicationPause(bool paused)
        {
            if (paused)
            {
                UI.OnPause();
                NStats.OnPause();
                GAStats.OnPause();
                // The jobs' notices are scheduled (their times kept in pmemory) before the save.
                Notify.SetupAll(time_stamp);
                if (player != null)
                {
                    SaveLocal();
                    TrySave(false);
                }
            }
            else
            {
                NStats.OnResume();
                GAStats.OnResume();
                OnReturn();
                RequestPendings();
            }
        }

        /// <summary>
        /// The player is back: the notices scheduled when he left are cancelled, and the return
        /// is counted as one a notice brought or an organic one.
        /// </summary>
        void OnReturn()
        {
            Notify.CancelAll();
            Notify.SendStats(time_stamp);
        }

        void OnApplicationQuit()
        {
            is_quit = true;
            if (player != null)
                SaveLocal();
            if (chat_client != null)
                chat_client.Disable();
            AmpStats.EndSession();
            NStats.Destroy();
        }

        public void Quit()
        {
            if (player != null)
            {
                SaveLocal();
                TrySave(false);
            }
            StartCoroutine(QuitAfterSave());
        }

        // The app ends once the save to the server is done.
        IEnumerator QuitAfterSave()
        {
            while (saving_remote)
                yield return null;
            Application.Quit();
        }

        /// <summary>
        /// Starts the game over from its saved data, as after a restore.
        /// </summary>
        void Restart()
        {
            UI.CloseAll();
            // The old player's chat stops (the chat server keeps the id and nick given at login).
            chat_client.Disable();
            if (curr_loc != null)
                LeaveLocation();
            Entity.Release(player);
            player = null;
            changing_location = false;
            StartCoroutine(Reboot());
        }

        IEnumerator Reboot()
        {
            yield return StartCoroutine(UI.OpenWait<LoadingUI>());
            DataGame local = LoadLocal();
            RPC_TICKET = local.login.ext_id;
            PLAYER_ID = local.world.player.id;
            REMOTE_STATE_VERSION = local.version;
            is_new_player = false;
            Notify.Load(local.notifications);
            GoldLog.Load(local.gold_log);
            GameTrack.Load(local.game_track);
            lmemory.Load(local.lmemory);
            LoadWall(local.wall);
            LoadWorld(local.world, false);
            chat_client.Enable();
            Push.Init();
            yield return StartCoroutine(GoToLocation(TOWN_ID));
        }

        // -- the bot and debugging

        // What was logged lately, written with each error the bot meets (Bot.AddError).
        readonly StringBuilder log_history = new StringBuilder();
        bool logging_error;

        void OnLog(string msg, string stack, LogType type)
        {
            if (!BOT_RUNNING || logging_error)
                return;
            lock (log_history)
            {
                log_history.Append(msg).Append('\n');
                if (log_history.Length > 4000)
                    log_history.Remove(0, log_history.Length - 2000);
                if (type != LogType.Error && type != LogType.Exception)
                    return;
                logging_error = true;
                Bot.AddError(log_history.ToString(), stack);
                logging_error = false;
            }
        }

        /// <summary>
        /// The test bot starts a new game: this player's data is dropped and the game starts as a
        /// new player.
        /// </summary>
        public static void BotStartsNewGame()
        {
            Bot.FinishGame(PLAYER_ID);
            // The old player is saved no more (NewGame deletes his file).
            self.is_new_player = true;
            RPC_TICKET = string.Empty;
            PLAYER_ID = 0;
            REMOTE_STATE_VERSION = 0;
            self.StartCoroutine(self.NewGame());
        }

        IEnumerator NewGame()
        {
            UI.CloseAll();
            // The old player's chat stops: its loop ends next frame, long before Enable starts the new one's.
            chat_client.Disable();
            // The closed windows (HUD counters) still update, with the hero, until their Destroy.
            yield return null;
            // A save of the old player still on a worker thread would bring him back.
            while (ThreadPoolHelper.Busy)
                yield return null;
            FS.DeleteFile(Settings.DATA_FILE);
            if (curr_loc != null)
                LeaveLocation();
            Entity.Release(player);
            player = null;
            pmemory.Clear();
            is_new_player = true;
            yield return StartCoroutine(StartSession());
            LoadWorld(MakeDefault(), true);
            // The chat session and the device's push token are the new player's.
            chat_client.Enable();
            Push.Init();
            yield return StartCoroutine(GoToLocation(conf.EntryExists(TUTORIAL_ID) && !Settings.SKIP_TUTORIAL ? TUTORIAL_ID : TOWN_ID));
            if (!in_tutorial)
                CommitNewPlayer();
        }

        /// <summary>
        /// Debug: this player is cloned as a new player on the server, and that one is hired as a
        /// friend.
        /// </summary>
        public IEnumerator CheatSaveCurrentPlayerAsNewPlayerAndAddHimAsFriend()
        {
            var create = new RPC_CREATE_PLAYER();
            create.req.client_version = Settings.VERSION;
            create.req.platform = (uint)GetPlatform();
            create.req.lang = (uint)L.language;
            yield return StartCoroutine(rpc.Call(create));
            if (!create.isSuccess())
                yield break;
            DataWorld w = SaveWorld();
            w.player.id = create.rsp.player_id;
            var save = new RPC_SAVE_WORLD();
            save.req.ticket = create.rsp.ext_id;
            save.req.data = w;
            save.req.force = 1;
            yield return StartCoroutine(rpc.Call(save));
            if (!save.isSuccess())
                yield break;
            FriendsList.Add(create.rsp.player_id);
            TrySaveLocal();
        }

        public static void ProfileMemory()
        {
            Log.Info("Memory: " + GC.GetTotalMemory(false) / 1024 + " KB, pooled objects: " + Entity.obj_pool.Count);
        }

        // -- helpers

        public static IEnumerator WaitForRealSeconds(float seconds)
        {
            float end = Time.realtimeSinceStartup + seconds;
            while (Time.realtimeSinceStartup < end)
                yield return null;
        }

        /// <summary>
        /// A copy of a window's template beside it (same parent and local placement); the caller
        /// fills and shows it.
        /// </summary>
        public static GameObject CloneTpl(GameObject tpl)
        {
            GameObject o = UnityEngine.Object.Instantiate(tpl);
            o.transform.parent = tpl.transform.parent;
            o.transform.localPosition = tpl.transform.localPosition;
            o.transform.localRotation = tpl.transform.localRotation;
            o.transform.localScale = tpl.transform.localScale;
            return o;
        }

        /// <summary>
        /// Android hides the system bars again after the keyboard or a dialog brought them back.
        /// </summary>
        public static void AndroidMakeImmersive()
        {
            if (Application.platform != RuntimePlatform.Android)
                return;
            try
            {
                using (var unity_player = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                using (var activity = unity_player.GetStatic<AndroidJavaObject>("currentActivity"))
                using (var window = activity.Call<AndroidJavaObject>("getWindow"))
                using (var view = window.Call<AndroidJavaObject>("getDecorView"))
                {
                    // LAYOUT_STABLE | LAYOUT_HIDE_NAVIGATION | LAYOUT_FULLSCREEN | HIDE_NAVIGATION
                    // | FULLSCREEN | IMMERSIVE_STICKY
                    view.Call("setSystemUiVisibility", 5894);
                }
            }
            catch (AndroidJavaException)
            {
            }
        }

        /// <summary>
        /// An error worth the developers' attention, reported to the log server with the player's
        /// id.
        /// </summary>
        public static void LogRemote(string msg)
        {
            Log.Error(msg);
            byte[] body = Encoding.UTF8.GetBytes("player_id=" + PLAYER_ID + "&version=" + WWW.EscapeURL(Settings.VERSION) + "&msg=" + WWW.EscapeURL(msg));
            new WWW(Settings.URL_LOG_ERR, body);
        }
    }
}
