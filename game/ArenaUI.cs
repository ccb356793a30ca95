/*
 * Runs the arena window, a five-tab screen for battling opponents, viewing the player's league,
 * top rankings, fight history with revenge, and rules. Start wires the tabs, templates, buttons
 * and timers, then starts InitialSetup, which logs in to PvpArena and fills the battle tab. It
 * then fetches the league neighbourhood and the top list, strictly one after another, and only
 * after that sets initial_setup_complete. From then on, tab switches and PvpArena events trigger
 * their own refreshes, and Update polls the refresh lock, the teammate timer and attempt
 * regeneration each frame. Teammate candidates live in hire_candidates, shared by the battle tab
 * and the defender popup, while server replies are cached in fields that FillTab and the fill
 * methods read.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Crosstales.BadWord;
using UnityEngine;

namespace game
{
    /// <summary>
    /// Window for the arena screen, opened through UI.Open; the static fields at the end of the
    /// class outlive a single opening.
    /// </summary>
    public class ArenaUI : UIWindow<ArenaUI>
    {
        /// <summary>
        /// Main tab ids; FillTab casts a value to int to index tabs_objects, so the order here must
        /// match that array.
        /// </summary>
        enum EnumTab
        {
            BATTLE,
            LEAGUE,
            TOP,
            RULES,
            LOG,
        };

        /// <summary>
        /// Scope of the top-players list; RequestAndFillTop sends the system locale id for LOCAL
        /// and 0 for GLOBAL.
        /// </summary>
        enum EnumTop
        {
            GLOBAL,
            LOCAL,
        }

        /// <summary>
        /// Tab root names indexed by EnumTab: BATTLE 0, LEAGUE 1, TOP 2, RULES 3, LOG 4. Reordering
        /// either this array or the enum shows the wrong root.
        /// </summary>
        private string[] tabs_objects = new string[] { "battles_tab_root", "league_tab_root", "top_tab", "rules_tab", "revenge_tab" };

        // Main tabs
        private TabMgr<EnumTab> tabs;
        
        private const uint MAX_BATTLE_ITEMS = 3;
        /// <summary>
        /// Opponent rows item1..item3; Start gives each its loop index, and OnAttack reads it back
        /// as the opponent index.
        /// </summary>
        private GameObject[] battle_items = new GameObject[MAX_BATTLE_ITEMS];

        private const uint MAX_HIRE_ITEMS = 3;
        /// <summary>
        /// Card count for teammate candidates; AddHireCandidatesFrom stops at hire_slots.Length, so
        /// hire_candidates never outgrows either slot array.
        /// </summary>
        private GameObject[] hire_slots = new GameObject[MAX_HIRE_ITEMS];
        /// <summary>
        /// Same cards inside the defender popup; FillFriendsToHireEx indexes it with the same
        /// candidate list, so its length must be at least hire_slots.Length.
        /// </summary>
        private GameObject[] defender_hire_slots = new GameObject[MAX_HIRE_ITEMS];
        /// <summary>
        /// Candidates from the last party request, rebuilt by OnFriendsToHire and read by whichever
        /// slot set is being filled.
        /// </summary>
        private List<FriendInfo> hire_candidates = new List<FriendInfo>(3);

        /// <summary>
        /// Grid of the battles tab; FillOpponents enables and repositions it after filling rows.
        /// </summary>
        private UIGrid grid;

        // Top tabs
        private TabMgr<EnumTop> top_tabs;
        
        // LEAGUE TAB
        private ConfPvPArenaLeague current_league = null;

        private GameObject league_top = null;
        private GameObject league_info = null;
        private GameObject txt_season_end = null;

        // BATTLE TAB
        private GameObject refresh_timeout;
        private GameObject refresh_time_icon;
        private GameObject txt_refresh;
        private GameObject txt_refresh_now;
        private GameObject defender;
        private GameObject chances;
        private GameObject chance_buy_btn;
        private GameObject current_battle_tab;
        private bool can_relogin = true;

        /// <summary>
        /// Opponent arena states keyed by opponent id, filled by RequestRemoteLogInfo; OnRevenge
        /// reads the league from here.
        /// </summary>
        private Dictionary<uint, DataPvpArenaState> log_opponents_states = new Dictionary<uint, DataPvpArenaState>();
        /// <summary>
        /// Clones made from the history template; FillLog destroys them before rebuilding.
        /// </summary>
        private List<UnityEngine.GameObject> log_slots = new List<UnityEngine.GameObject>();

        /// <summary>
        /// Starts as GLOBAL, the enum's first value, until FillTopTab records a tab choice.
        /// </summary>
        ArenaUI.EnumTop preferred_top;

        /// <summary>
        /// Recycles top-list rows; it calls FillTopSlot per visible index and GetTopSlotsCount for
        /// the length.
        /// </summary>
        private UISlotRecycler top_list;
        /// <summary>
        /// These four lists come from one top-players reply and are read by the same index i in
        /// FillTopSlot.
        /// </summary>
        private List<DataCompanion> current_top_players = new List<DataCompanion>();
        private List<DataItem> current_top_items = new List<DataItem>();
        private List<DataBooster> current_top_boosters = new List<DataBooster>();
        private List<uint> current_top_ratings = new List<uint>();

        /// <summary>
        /// Until true, FillTopTab does nothing and RefreshBattleTab only fills the header, because
        /// InitialSetup is still doing those fetches itself.
        /// </summary>
        private bool initial_setup_complete = false;
        /// <summary>
        /// When set, opening the TOP tab retries the request instead of just repositioning the old
        /// list.
        /// </summary>
        private bool last_top_request_ended_with_error = false;
        /// <summary>
        /// When set, opening the LEAGUE tab shows the info board and retries the league request.
        /// </summary>
        private bool last_league_request_ended_with_error = false;

        /// <summary>
        /// Teammate time left seen in the previous Update; compared each frame to spot hire start
        /// or end and minute changes.
        /// </summary>
        private uint prev_defender_time_left = 0;

        /// <summary>
        /// Tab index stored by Show before Start runs; Start passes it to tabs.ActivateTab as its
        /// last step.
        /// </summary>
        private int focus_on_tab;

        public ArenaUI()
        {
        }

        public static readonly string[] PREFABS = new string[]{
            "arena_window",
        };

        /// <summary>
        /// True once PvpArena reports a current league; RefreshCurrentLeague updates the cached
        /// value.
        /// </summary>
        private bool in_league
        {
            get
            {
                return current_league != null;
            }
        }

        /// <summary>
        /// The init callback runs on the window instance, so focus_on_tab is set before Start
        /// builds the tabs that read it.
        /// </summary>
        public static void Show(bool focus_on_logs)
        {
            UI.Open<ArenaUI>(init: (ArenaUI ui) =>
            {
                ui.focus_on_tab = (focus_on_logs ? 3 : 0);
            });
        }

        /// <summary>
        /// Order matters here: the locale map must load before GetLocaleName labels the region tab,
        /// and the tabs must exist before the final ActivateTab fills one.
        /// </summary>
        private void Start()
        {
            // Loaded once and kept in a static field, so later openings reuse the same mapping.
            if (syslang2locale == null)
                syslang2locale = new CsvMapping("i18n/syslang2locale");

            UI.MarkAsFloater(this);
            UI.MarkExclusive(this);

            // AddComponentOnce keeps one recycler on the window even if this component is added
            // again.
            this.top_list = this.gameObject.AddComponentOnce<UISlotRecycler>();

            this.ChildText("txt_title", L.T("Arena"));
            this.MakeButton("close_btn", CloseSelf);
            this.LockCountersUIBehind(this.gameObject);

            // FillTab runs on every tab activation change and acts only for the tab becoming
            // active.
            this.tabs = new TabMgr<EnumTab>(this, this.gameObject, FillTab);
            this.tabs.MakeTab("tab1", L.T("Battle"), EnumTab.BATTLE);
            this.tabs.MakeTab("tab2", L.T("My League"), EnumTab.LEAGUE);
            this.tabs.MakeTab("tab3", L.T("Top Players"), EnumTab.TOP);
            this.tabs.MakeTab("tab4", L.T("History"), EnumTab.LOG);
            this.tabs.MakeTab("tab5", L.T("Rules"), EnumTab.RULES);

            // BATTLE TAB
            GameObject battles_tab = this.GetChild("battles_tab_root/battles_tab/scroll_view/grid");
            // Grid is kept, but its scroll view parent stays hidden until FillOpponents enables
            // the grid.
            this.grid = battles_tab.GetComponent<UIGrid>();
            battles_tab.GetParent().SetActive(false);
            
            // Rows start hidden; FillOpponents activates only those with a valid opponent.
            for (uint i = 0; i < ArenaUI.MAX_BATTLE_ITEMS; ++i)
            {
                GameObject item = GetChild("battles_tab_root/battles_tab/item" + (i + 1));
                item.SetActive(false);
                // Stored index lets OnAttack map a button press back to the opponent slot through
                // the button's parent.
                item.SetIndex((int)i);

                MakeButton(item.GetChild("attack_btn"), OnAttack);

                this.battle_items[i] = item;
            }

            // Battle-tab and popup cards are hidden up front; FillFriendsToHireEx shows one per
            // candidate.
            for (uint i = 0; i < ArenaUI.MAX_HIRE_ITEMS; ++i)
            {
                GameObject slot = GetChild("battles_tab_root/battles_empty_tab/card" + (i + 1));
                slot.SetActive(false);
                this.hire_slots[i] = slot;

                GameObject slot2 = GetChild("defender/hire_stranger/card" + (i + 1));
                slot2.SetActive(false);
                this.defender_hire_slots[i] = slot2;
            }

            GameObject refresh_btn = MakeButton("battles_tab_root/battles_tab/refresh_btn", OnRefresh);

            txt_refresh = refresh_btn.GetChild("txt_refresh");
            txt_refresh_now = refresh_btn.GetChild("txt_refresh_now");

            txt_refresh.SetText(L.T("Refresh"));
            txt_refresh_now.SetText(L.T("Refresh"));

            refresh_time_icon = refresh_btn.GetChild("time_icon");
            refresh_timeout = refresh_btn.GetChild("txt_time");
            // Counts down the seconds until the refresh limit expires; Update decides whether the
            // timer is visible.
            refresh_timeout.AddComponentOnce<TimerView>().Init(self =>
                Limits.GetSecondsBeforeExpired(EnumLimit.pvp_arena_refresh.AsId(0))
            );

            // TOP TABS
            this.GetChild("top_tab/scroll_view_list/grid/position1").SetActive(false);

            // Sets current_league before anything that reads in_league, such as the league and
            // trophy fills.
            this.RefreshCurrentLeague();

            // Runs until its first yield straight away, which hides the league grid, and continues
            // across later frames.
            StartCoroutine(this.InitialSetup());

            // Unsubscribed in OnRelease; PvpArena.OnEvent would otherwise keep calling into a
            // released window.
            PvpArena.OnEvent += OnArenaChanged;

            // LEAGUE
            this.txt_season_end = this.GetChild("league_tab_root/league_tab/league_info/txt_seasons_end");
            TimerView season_timer = this.txt_season_end.AddComponentOnce<TimerView>();
            season_timer.fmt_pattern = L.T("Ladder ends {0}");
            season_timer.format = TimerView.Format.Date;
            // Season end is shown as a date using the pattern above; FillLeague hides it when the
            // player is in no league.
            season_timer.Init(self =>
                 PvpArena.GetTimeLeftInSeason());

            // RULES
            this.ChildText("rules_tab/txt_rules_title", L.T("Rules of the Arena"));
            // Rules text comes straight from the arena config rather than from L.T.
            this.ChildText("rules_tab/scroll_view_list/grid/txt_rules", PvpArena.GetConf().rules);

            // TOP
            this.top_tabs = new TabMgr<EnumTop>(this, this.GetChild("top_tab"), FillTopTab);

            // TabMgr reads these four names when MakeTab is called, so each pair of settings must
            // come just before its own MakeTab.
            this.top_tabs.active_tab_name = "global_on";
            this.top_tabs.active_text_name = "txt_global_on";
            this.top_tabs.inactive_tab_name = "global_off";
            this.top_tabs.inactive_text_name = "txt_global_off";
            this.top_tabs.MakeTab("global_btn", L.T("World"), EnumTop.GLOBAL);

            this.top_tabs.active_tab_name = "local_on";
            this.top_tabs.active_text_name = "txt_local_on";
            this.top_tabs.inactive_tab_name = "local_off";
            this.top_tabs.inactive_text_name = "txt_local_off";
            this.top_tabs.MakeTab("local_btn", L.T("{0} Region", GetLocaleName()), EnumTop.LOCAL);

            // Runs before InitialSetup completes, so FillTopTab ignores it; InitialSetup fetches
            // the top list itself.
            this.top_tabs.ActivateTab((int)EnumTop.GLOBAL);

            // History is built at open, so the LOG tab only repositions and marks entries seen
            // when shown.
            this.FillLog();

            // Last step, so every tab, template and handler FillTab may touch already exists.
            this.tabs.ActivateTab(focus_on_tab);
        }

        private static string GetLocaleName()
        {
            // Looks up the Unity system language name (for example "English") in the CSV map and
            // upper-cases the result for the region tab label.
            return syslang2locale[Application.systemLanguage.ToString()].ToUpper();
        }

        // Makes sense to try to refresh the battle tab because it can reset
        // by a time limit and might need replenishment
        private static bool IsRefreshLocked()
        {
            // True while the refresh counter sits at its limit; the limit's expiry is what the
            // refresh timer counts down to.
            return Limits.Reached(EnumLimit.pvp_arena_refresh.AsId(0));
        }

        public static void ResetRefreshLimit()
        {
            // Static, so it can be called while no window is open; the flag makes the next
            // InitialSetup drop cached opponents.
            force_refresh = true;
            Limits.Reset(EnumLimit.pvp_arena_refresh.AsId(0));
        }

        private bool ShouldRefreshDefenderText(uint time_left)
        {
            // Above a minute only minute changes count, otherwise every second. Example: 3661 s
            // against 3700 s is 61 min both times, so no redraw; 45 s against 46 s redraws.
            return (time_left / 60 > 0) ? 
                (time_left / 60 != this.prev_defender_time_left / 60) :
                (time_left != prev_defender_time_left);
        }

        private void Update()
        {
            // The parent of txt_refresh is the refresh button; its labels are switched only while
            // it is on screen.
            if (this.txt_refresh.GetParent().activeInHierarchy)
            {
                bool refresh_locked = IsRefreshLocked();
                this.refresh_timeout.SetActive(refresh_locked);
                this.refresh_time_icon.SetActive(refresh_locked);
                this.txt_refresh.SetActive(refresh_locked);
                this.txt_refresh_now.SetActive(!refresh_locked);
            }

            uint time_left = PvpArena.Friend.GetTimeLeft();
            // The time crossing zero in either direction means a teammate was just hired or just
            // left, which changes the whole battle layout, not just the text.
            if ((time_left == 0 && prev_defender_time_left != 0) || 
                (time_left != 0 && prev_defender_time_left == 0))
            {
                this.RefreshBattleTab();
            }
            else if (ShouldRefreshDefenderText(time_left))
            {
                this.RefreshDefenderText();
            }

            this.prev_defender_time_left = time_left;

            // Once the attempt cooldown reaches zero with no attempts left, a relogin pulls the
            // new attempt count; can_relogin keeps Update from starting a second login while one
            // is pending.
            if (PvpArena.logged_in && PvpArena.attack_attempts_left == 0 &&
                GetTimeUntilNextAttempt() == 0 && can_relogin)
            {
                StartCoroutine(ReloginToRefreshAttempts());
            }
        }

        private IEnumerator ReloginToRefreshAttempts()
        {
            // Cleared before the yield and set again after, so at most one relogin coroutine runs
            // at a time.
            can_relogin = false;
            yield return G.self.StartCoroutine(PvpArena.LoginCoroutine());
            can_relogin = true;
        }

        private void OnArenaChanged(PvpArena.Event e)
        {
            // New stats can move the player to another league, so the league is re-read before the
            // battle and league tabs are redrawn.
            if (e == PvpArena.Event.STATS_UPDATED)
            {
                this.RefreshCurrentLeague();
                this.RefreshBattleTab();
                this.FillLeague();
            }
            else if (e == PvpArena.Event.FRIEND_UPDATED)
            {
                this.RefreshBattleTab();
                // A changed teammate closes the defender popup, since its contents describe the
                // previous state.
                this.OnHideDefenderPopup();
            }
            else if (e == PvpArena.Event.RAN_OUT_OF_ATTEMPTS)
            {
                this.OnShowChancesPopup();
            }
        }

        void OnAttack(GameObject btn)
        {
            if (!PvpArena.Friend.IsHired())
            {
                UI.Open<FriendsUI>();
                return;
            }
            // Stored in the static field, so the value survives after this window is released.
            opponent_index = btn.transform.parent.gameObject.GetIndex();
            PvpArena.Fight(opponent_index);
        }

        void OnRefresh(GameObject btn)
        {
            // When locked the press does nothing; the timer shown on the button tells how long
            // until it unlocks.
            if (!IsRefreshLocked())
            {
                StartCoroutine(RequestOpponents());
                Limits.Inc(EnumLimit.pvp_arena_refresh.AsId(0));
                force_refresh = true;
            }
        }

        /// <summary>
        /// Waits for login first, so the opponent, friend and league data read after it are
        /// current.
        /// </summary>
        IEnumerator InitialSetup()
        {
            // League rows stay hidden until RequestAndFillLeagueTop fills and shows the grid.
            this.GetChild("league_tab_root/league_tab/grid").SetActive(false);

            yield return G.self.StartCoroutine(PvpArena.LoginCoroutine());

            // Forced refresh clears cached opponents only when the refresh limit allows it, so the
            // branch below then requests new ones.
            if (force_refresh && !IsRefreshLocked())
            {
                PvpArena.ClearOpponents();
                force_refresh = false;
            }

            // No teammate: show candidate cards instead of opponents; with one hired, fetch
            // opponents only if none are cached.
            if (!PvpArena.Friend.IsHired())
            {
                this.RefreshBattleTab();
                this.FillFriendsToHire();
            }
            else if (PvpArena.GetOpponentsCount() == 0)
            {
                yield return StartCoroutine(RequestOpponents());
            }
            else
            {
                this.FillOpponents();
            }
            // The two ranking fetches run one after the other, and the flag is set only after
            // both, so tab handlers don't start duplicate requests meanwhile.
            yield return StartCoroutine(RequestAndFillLeagueTop());
            yield return StartCoroutine(RequestAndFillTop());
            this.initial_setup_complete = true;
         }

        IEnumerator RequestOpponents()
        {
            // Rows are hidden during the request and refilled afterwards from the new PvpArena
            // opponent list.
            this.ShowWaitOpponents(true);
            yield return G.self.StartCoroutine(PvpArena.RequestOpponents());
            this.ShowWaitOpponents(false);
            this.FillOpponents();
        }

        private void ShowWait(bool show)
        {
            this.GetChild("loading").SetActive(show);
            this.ChildText("loading/txt_loading", L.T("Connecting..."));
        }

        private void ShowWaitOpponents(bool show)
        {
            this.ShowWait(show);
            for (uint i = 0; i < MAX_BATTLE_ITEMS; ++i)
            {
                // While waiting every row is hidden; afterwards each row keeps its hidden state,
                // so only rows FillOpponents activates appear again.
                this.battle_items[i].SetActive(!show && battle_items[i].activeSelf);
            }
        }
        /// <summary>
        /// Row i shows opponent i, so the opponent count must not exceed MAX_BATTLE_ITEMS. Invalid
        /// opponents are skipped and their rows stay hidden.
        /// </summary>
        private void FillOpponents()
        {
            int count = PvpArena.GetOpponentsCount();
            for (int i = 0; i < count; ++i)
            {
                var opp = PvpArena.GetOpponentAt(i);
                FriendInfo opponent = opp.player;
                // Read before the check but used only after it, so an invalid entry shows nothing.
                if (!opp.IsValid())
                {
                    continue;
                }
                GameObject go = this.battle_items[i];
                go.SetActive(true);
                go.GetChild("loading").SetActive(false);

                DataPvpPossibleOutcomes outcomes = opp.outcomes;

                go.ChildText("txt_name", opponent.name);
                go.ChildText("txt_rating", opponent.rating.ToString());

                go.ChildText("txt_win", L.T("Win: /note amount of trophies you get when win"));
                go.ChildText("txt_lost", L.T("Loss: /note amount of trophies you can lose"));
                // Custom format shows a sign on non-zero values: 15 becomes "+15", -3 becomes
                // "-3", and 0 stays "0".
                go.ChildText("txt_win_value", outcomes.win_outcome.ToString("+#;-#;0"));
                go.ChildText("txt_lost_value", outcomes.lose_outcome.ToString());
                go.ChildText("txt_trophies", outcomes.opponent_rating.ToString());

                UISprite sprite = go.GetChild("league_icon").GetComponent<UISprite>();
                // Sprite names are built from the league prefix, so every league needs a matching
                // "<prefix>_league_icon" sprite.
                sprite.spriteName = outcomes.opponent_league.LeaguePrefix() +
                    "_league_icon";

                go.GetChild("attack_btn").Enable(true);
                go.ChildText("attack_btn/txt_attack", L.T("Attack /note attack a player at pvp arena"));

                go.GetChild("opponent").FillPvpAvatar(opponent);
                go.GetChild("opponent_friend").FillPvpAvatar(opp.companion);
            }
            // Enabling the grid and resetting the scroll view after filling lays out the rows that
            // were just activated.
            this.grid.enabled = true;
            this.grid.Reposition();
            this.grid.gameObject.GetParent().GetComponent<UIScrollView>().ResetPosition();
        }

        private static string LeagueImageName(ConfPvPArenaLeague lconf)
        {
            return lconf.prefix + "_league_image";
        }

        private void SetCurrLeagueImage(GameObject child)
        {
            child.SetSpriteName(in_league?
                    LeagueImageName(current_league): "empty_league_image");
        }

        private string GetRankText()
        {
            UInt32 rank = (UInt32)PvpArena.position_in_top;

            // A position of 0 or no league shows "?".
            return (current_league == null || rank <= 0)?
                "?": rank.ToString();
        }

        /// <summary>
        /// Optional parameter lets this static method be passed directly as a TimerView callback,
        /// like the one-argument lambdas elsewhere; the argument is ignored.
        /// </summary>
        private static uint GetTimeUntilNextAttempt(GameObject unused = null)
        {
            return PvpArena.GetTimeUntilNextAttempt();
        }

        private void FillTrophies()
        {
            // Reads current_battle_tab, so RefreshBattleTab must pick the hired or empty layout
            // first.
            GameObject trophies_info = this.current_battle_tab.GetChild("trophies_info");

            trophies_info.ChildText("txt_my_trophies", L.T("My Trophies"));
            trophies_info.ChildText("txt_trophies", PvpArena.pvp_rating.ToString());

            trophies_info.ChildText("txt_rank", in_league ?
                    L.T("My Rank") : L.T("Not in a league"));

            // Chances

            trophies_info.ChildText("txt_power", L.T("My Power"));
            trophies_info.ChildText("txt_power_value", G.self.player.TotalPower().ToString());

            // Example: 2 attempts left with a maximum of 5 reads "Attempts: 2/5".
            string attempts_left = L.T("Attempts: {0}/{1}",
                    PvpArena.attack_attempts_left, Settings.PVP_ATTACK_ATTEMPTS_MAX);

            GameObject txt_chances = trophies_info.GetChild("txt_chances");
            GameObject txt_time = trophies_info.GetChild("txt_time");
            GameObject txt_colldown = trophies_info.GetChild("txt_colldown");
            GameObject time_icon = trophies_info.GetChild("time_icon");
            // With attempts left, the counter shows; with none, the cooldown label, icon and timer
            // show instead.
            bool has_attempts_left = (PvpArena.attack_attempts_left != 0);
            txt_chances.SetActive(has_attempts_left);
            txt_time.SetActive(!has_attempts_left);
            txt_colldown.SetActive(!has_attempts_left);
            time_icon.SetActive(!has_attempts_left);

            if (has_attempts_left)
            {
                trophies_info.ChildText("txt_chances", attempts_left);
            }
            else
            {
                txt_colldown.SetText(L.T("Another attempt in:"));
                // Timer counts down to the next free attempt; when it hits zero, Update triggers
                // the relogin that reloads the count.
                txt_time.AddComponentOnce<TimerView>().Init(
                        GetTimeUntilNextAttempt);
            }

            // Rank
            GameObject txt_rank_value = trophies_info.GetChild("txt_rank_value");
            txt_rank_value.SetActive(in_league);
            if (in_league)
            {
                txt_rank_value.SetText(GetRankText());
            }
            
            SetCurrLeagueImage(trophies_info.GetChild("league_icon"));
        }

        private void RefreshCurrentLeague()
        {
            current_league = PvpArena.GetCurrLeague();
        }

        /// <summary>
        /// Shows gold and gem amounts from the league's reward message; each label stays hidden if
        /// the rewards hold no entry of its kind.
        /// </summary>
        private void FillLeagueBonus(GameObject root, ConfPvPArenaLeague lconf)
        {
            var reward = G.conf.Get<ConfSpecialMessage>(lconf.reward);
            var rewards = reward.rewards;

            GameObject gem_parent = root.GetChild("txt_gem");
            GameObject gold_parent = root.GetChild("txt_gold");
            gem_parent.SetActive(false);
            gold_parent.SetActive(false);

            // If one stock appears more than once in the rewards, the later entry's amount is the
            // one shown.
            for (int i = 0; i < rewards.Count; ++i)
            {
                var key = rewards[i];

                if (key.proto_id == (uint)EnumStock.GOLD)
                {
                    gold_parent.SetActive(true);
                    gold_parent.SetText(key.amount.ToString());
                }

                if (key.proto_id == (uint)EnumStock.GEMS)
                {
                    gem_parent.SetActive(true);
                    gem_parent.SetText(key.amount.ToString());
                }
            }
        }

        /// <summary>
        /// Fills both league views: the player's league card and the board of all leagues, then
        /// caches both roots for ShowLeagueTop.
        /// </summary>
        private void FillLeague()
        {
            GameObject tab = this.GetChild("league_tab_root");

            this.league_top = tab.GetChild("league_tab");
            this.league_info = tab.GetChild("league_board_tab");
            
            GameObject top_bgr = this.league_top.GetChild("league_info");
            string league_title = this.in_league ?
                L.T("{0} league", current_league.name_title) : L.T("Not in a league");
            top_bgr.ChildText("txt_league", league_title);
            top_bgr.ChildText("txt_trophies", PvpArena.pvp_rating.ToString());

            top_bgr.ChildText("txt_weekly_bonus", L.T("League Reward"));

            txt_season_end.SetActive(this.in_league);
            SetCurrLeagueImage(top_bgr.GetChild("league_image"));
            this.MakeButton(top_bgr.GetChild("info_icon"), OnShowLeaguesInfo);

            string info = this.in_league?
                L.T("Reach higher leagues to get greater rewards!"):
                L.T("Play an Arena match to enter a League!");

            this.league_info.ChildText("txt_league", info);

            // Reward shown follows the league for the current rating, which can be looked up even
            // while current_league is null.
            ConfPvPArenaLeague lconf = PvpArena.GetLeagueForCurrRating();
            this.league_info.ChildText("txt_weekly_bonus", L.T("{0} League Reward:", lconf.name_reward_msg));
            this.FillLeagueBonus(this.league_info, lconf);
            this.FillLeagueBonus(top_bgr, lconf);

            GameObject back_btn = this.league_info.GetChild("back_btn");
            this.MakeButton(back_btn, OnLeaguesInfoBack);
            back_btn.ChildText("txt_back", L.T("Back"));

            // Outside a league the board is the only view, so it has no back button.
            back_btn.SetActive(this.in_league);

            // Each league shows the previous league's max_rating as its entry threshold. Example:
            // max ratings 100 and 300 give "0+" and "100+". Each prefix must match a child of the
            // board.
            List<ConfPvPArenaLeague> levels = PvpArena.GetLeaguesConf();
            UInt32 min_pts = 0;
            for (int i = 0; i < levels.Count; ++i)
            {
                var level = levels[i];

                GameObject bgr = this.league_info.GetChild(level.prefix);

                bgr.GetChild("league").SetSpriteName(LeagueImageName(level));

                bgr.ChildText("txt_league_name", level.name_title);

                bgr.ChildText("txt_trophies", string.Format("{0}+", min_pts));

                min_pts = level.max_rating;
            }
        }

        /// <summary>
        /// Builds the league views on first use, then toggles between the league card (true) and
        /// the league board (false).
        /// </summary>
        private void ShowLeagueTop(bool show)
        {
            if (this.league_top == null)
            {
                this.FillLeague();
            }
            this.league_top.SetActive(show);
            this.league_info.SetActive(!show);
        }

        void OnShowLeaguesInfo(GameObject go)
        {
            this.ShowLeagueTop(false);
        }

        void OnLeaguesInfoBack(GameObject go)
        {
            this.ShowLeagueTop(true);
        }

        /// <summary>
        /// Rebuilds history rows from PvpArena's fight log by cloning the "string" template, then
        /// fetches arena states for opponents not yet cached.
        /// </summary>
        void FillLog()
        {
            GameObject tab = this.GetChild("revenge_tab");
            GameObject scroll_view = tab.GetChild("scroll_view_list");
            // Panel depth is one below UI.depth_counter, while the popups use depth_counter
            // itself.
            scroll_view.GetComponent<UIPanel>().depth = UI.depth_counter - 1;
            GameObject grid = scroll_view.GetChild("grid");

            GameObject tpl = grid.GetChild("string");

            // Previous clones are destroyed first, so calling FillLog again doesn't duplicate
            // rows.
            log_slots.DestroyAll();

            // Template is active while cloning so clones start active, and is hidden again at the
            // end.
            tpl.SetActive(true);

            var players = new HList<uint>();
            for (int i = 0; i < PvpArena.GetFightLogCount(); ++i)
            {
                var log = PvpArena.GetFightLogAt(i);

                GameObject go = CloneTpl(tpl);
                go.SetIndex(i);

                AutoPvpAvatar.Add(go.GetChild("opponent"), log.opponent, null);
                AutoPvpAvatar.Add(go.GetChild("opponent_friend"), log.opponent_companion, null);

                go.ChildText("txt_name", log.opponent.name);
                go.ChildText("txt_rating", log.opponent.rating.ToString());

                // Only a positive outcome counts as a win; 0 is shown as a loss with the text "0".
                bool has_won = log.outcome > 0;

                GameObject trophy_plus = go.GetChild("txt_trophy_plus");
                GameObject trophy_minus = go.GetChild("txt_trophy_minus");

                trophy_plus.SetActive(has_won);
                trophy_minus.SetActive(!has_won);

                if (has_won)
                {
                    go.ChildText("txt_level", log.is_attack ? L.T("Won as Attacker") : L.T("Won as Defender"));
                    trophy_plus.SetText(log.outcome.ToString("+#;-#;0"));
                }
                else
                {
                    go.ChildText("txt_level", log.is_attack ? L.T("Lost as Attacker") : L.T("Lost as Defender"));
                    trophy_minus.SetText(log.outcome.ToString());
                }

                GameObject revenge_btn = go.GetChild("revenge_btn");
                GameObject txt_revenge = revenge_btn.GetChild("txt_revenge");
                txt_revenge.SetText(L.T("Revenge"));
                revenge_btn.SetIndex(i);
                revenge_btn.Enable(true);
                // Revenge button and its label sit one and two depth steps above the row so they
                // draw over it.
                int depth = go.GetComponent<UIWidget>().depth;
                revenge_btn.GetComponent<UIWidget>().depth = depth + 1;
                txt_revenge.GetComponent<UIWidget>().depth = depth + 2;
                this.MakeButton(revenge_btn, OnRevenge);

                // A false result means the opponent's state isn't cached yet, so the id is queued
                // for RequestRemoteLogInfo.
                if (!FillOpponentRemoteInfo(go))
                {
                    players.Add(log.opponent_id);
                }

                go.GetChild("replay_btn").SetActive(false);
                go.ChildText("txt_time", GetLogDateString(log.timestamp));

                log_slots.Add(go);
            }

            GameObject empty_hist = tab.GetChild("txt_hystory_description");
            empty_hist.SetActive(PvpArena.GetFightLogCount() == 0);
            empty_hist.SetText(L.T("Your wins and losses will be logged here."));

            if (players.Count > 0)
            {
                StartCoroutine(RequestRemoteLogInfo(players));
            }

            // Hides the template so only the clones show.
            tpl.SetActive(false);
        }

        /// <summary>
        /// Revenge is offered only when PvpArena allows it and the opponent's state is cached,
        /// which OnRevenge relies on when it reads the opponent's league.
        /// </summary>
        private void ShowRevengeButton(GameObject slot)
        {
            PvpArena.FightResult log = PvpArena.GetFightLogAt(slot.GetIndex());

            GameObject revenge_flag = slot.GetChild("revenge_btn");
            revenge_flag.SetActive(PvpArena.CanRevenge(log) &&
                    log_opponents_states.ContainsKey(log.opponent_id));

            GameObject txt_not_available = slot.GetChild("txt_not_available");
            txt_not_available.SetText(L.T("Revenge not available"));
            txt_not_available.SetActive(!revenge_flag.activeSelf);
        }

        /// <summary>
        /// Fills league icon and trophies for a history row from the cached state. Returns false
        /// for an index outside the fight log or when no state is cached.
        /// </summary>
        private bool FillOpponentRemoteInfo(GameObject slot)
        {
            GameObject league_icon = slot.GetChild("league_icon");
            GameObject trophies_text = slot.GetChild("txt_trophy");
            int i = slot.GetIndex();
            if (i < 0 || i >= PvpArena.GetFightLogCount())
            {
                return false;
            }

            PvpArena.FightResult log = PvpArena.GetFightLogAt(i);

            ShowRevengeButton(slot);

            if (!this.log_opponents_states.ContainsKey(log.opponent_id))
            {
                league_icon.SetActive(false);
                trophies_text.SetActive(false);
                return false;
            }

            league_icon.SetActive(true);
            trophies_text.SetActive(true);
            DataPvpArenaState state = this.log_opponents_states[log.opponent_id];
            league_icon.SetSpriteName(
                state.league.LeaguePrefix() + "_league_icon");
            trophies_text.SetText(state.pvp_rating.ToString());

            return true;
        }

        /// <summary>
        /// Asks the server for the arena states of the given player ids, caches each by player_id,
        /// then refreshes every history row.
        /// </summary>
        IEnumerator RequestRemoteLogInfo(HList<uint> ids)
        {
            var req = MetaPool.Reuse<RPC_PVP_ARENA_GET_STATES_BY_IDS>();
            req.req.ticket = G.RPC_TICKET;

            for (int i = 0; i < ids.Count; ++i)
            {
                req.req.ids.Add(ids[i]);
            }

            yield return StartCoroutine(G.self.rpc.Call(req));

            // On failure the request is still released and rows keep their hidden icons and
            // revenge buttons.
            if (!req.isSuccess())
            {
                MetaPool.Release(req);
                yield break;
            }

            // Later replies overwrite cached states for the same player.
            for (int i = 0; i < req.rsp.states.Count; ++i)
            {
                DataPvpArenaState state = req.rsp.states[i];

                this.log_opponents_states[state.player_id] = state;
            }

            // Refills all rows, not just the requested ones, so revenge buttons follow the new
            // cache.
            for (int i = 0; i < this.log_slots.Count; ++i)
            {
                FillOpponentRemoteInfo(this.log_slots[i]);
            }
            MetaPool.Release(req);
        }

        // Returns hours or minutes ago for today, "Yesterday, HH:mm" or dd.MM.yy
        private static string GetLogDateString(double stamp)
        {
            // Timestamps are turned into DateTime with the same helper for both the log entry and
            // the current game time.
            DateTime log = GameExtensions.ToDate(stamp);
            DateTime now = GameExtensions.ToDate(G.time_stamp);

            TimeSpan diff = now.Subtract(log);
            int days = (int)diff.TotalDays;
            int hours = (int)diff.TotalHours;
            int minutes = (int)diff.TotalMinutes;

            // Days are whole 24-hour spans, not calendar days: 30 hours ago gives days 1 and
            // "Yesterday, HH:mm" with the entry's own clock time; 3 h 20 min gives "3 hours ago";
            // under a minute, or a stamp in the future, gives "Just now".
            if (days == 1)
            {
                return L.T("Yesterday, {0}", log.ToString("HH:mm"));
            }
            else if (days > 1)
            {
                return log.ToString("dd.MM.yy");
            }
            else if (hours > 0)
            {
                return L.P("{0} hour ago", "{0} hours ago", (uint)hours);
            }
            else if (minutes > 0)
            {
                return L.P("{0} minute ago", "{0} minutes ago", (uint)minutes);
            }
            else
            {
                return L.T("Just now");
            }
        }

        /// <summary>
        /// Ignored during a fight; the revenge uses the opponent's league from the cached state
        /// that made the button visible.
        /// </summary>
        void OnRevenge(GameObject go)
        {
            if(PvpArena.IsInFight())
                return;

            PvpArena.FightResult log = PvpArena.GetFightLogAt(go.GetIndex());
            DataPvpArenaState state = this.log_opponents_states[log.opponent_id];
            PvpArena.Revenge(log, state.league);
        }

        /// <summary>
        /// Photo button always opens the defender popup; without a teammate the photo shows a
        /// placeholder sprite.
        /// </summary>
        void FillFriend()
        {
            GameObject trophies_info = this.current_battle_tab.GetChild("trophies_info");
            GameObject op = trophies_info.GetChild("opponent");
            GameObject photo = op.GetChild("photo");
            MakeButton(photo, OnShowDefenderPopup);

            if (PvpArena.Friend.IsHired())
            {
                op.FillPvpAvatar(PvpArena.Friend.GetFriendInfo());
            }
            else
            {
                // The texture is disabled, so the placeholder sprite shows instead of any earlier
                // photo.
                UITexture tex = photo.GetComponent<UITexture>();
                if (tex != null)
                {
                    tex.enabled = false;
                }

                UISprite sprite = photo.GetComponent<UISprite>();

                if (sprite != null)
                {
                    sprite.spriteName = "opponent_photo";
                }
            }

            this.RefreshDefenderText();
        }

        /// <summary>
        /// Text is "Team will disband in" plus the formatted remaining time; Update calls this
        /// again when the minute (or, under a minute, the second) changes.
        /// </summary>
        void RefreshDefenderText()
        {
            GameObject txt_defender = this.current_battle_tab.GetChild("trophies_info/txt_defender");
            
            if (PvpArena.Friend.IsHired())
            {
                txt_defender.SetText(L.T("Team will disband in /note time interval") +
                    string.Format(" {0}", fmt.FmtInterval(PvpArena.Friend.GetTimeLeft())));
            }
            else
            {
                txt_defender.SetText(L.T("No Teammate"));
            }
        }

        /// <summary>
        /// Candidate cards only make sense without a teammate, so nothing is requested once one is
        /// hired.
        /// </summary>
        void FillFriendsToHire()
        {
            if (!PvpArena.Friend.IsHired())
            {
                StartCoroutine(this.FillFriendsToHireCoroutine());
            }
        }

        /// <summary>
        /// Hides the given cards, waits for the party request, whose callback rebuilds
        /// hire_candidates, then fills one card per candidate in order.
        /// </summary>
        IEnumerator FillFriendsToHireEx(GameObject[] slots)
        {
            for (int i = 0; i < slots.Length; ++i)
            {
                slots[i].SetActive(false);
            }

            yield return StartCoroutine(
                FriendsAPI.RequestParty(OnFriendsToHire));

            // At most hire_slots.Length candidates exist, so slots[i] stays in range when slots
            // has at least that many cards.
            for (int i = 0; i < this.hire_candidates.Count; ++i)
            {
                GameObject slot = slots[i];
                slot.SetActive(true);

                FriendInfo candidate = this.hire_candidates[i];

                slot.ChildText("txt_name", candidate.name);
                slot.ChildText("txt_level", L.T("Level {0} /note PVP", candidate.level));
                slot.ChildText("txt_attack", fmt.FmtKilo(candidate.attack));
                slot.ChildText("txt_defence", fmt.FmtKilo(candidate.armor));
                slot.ChildText("txt_rating_amount", candidate.rating.ToString());
                slot.ChildText("txt_gold_amount", candidate.pvp_hire_cost.ToString());

                GameObject hire_btn = slot.GetChild("hire_btn");
                this.MakeButton(hire_btn, OnHireDefender);
                hire_btn.ChildText("txt_hire", L.T("Enlist"));

                // The candidate travels on the button's FriendInfoRef, which OnHireDefender reads
                // back on click.
                hire_btn.AddComponentOnce<FriendInfoRef>().finfo = candidate;

                AutoPvpAvatar.Add(slot.GetChild("opponent"), candidate,
                        "photo_bgr");
            }
        }

        /// <summary>
        /// Fills the empty battle layout: title, hint text, then candidate cards under the loading
        /// indicator; the find-more button shows only after loading.
        /// </summary>
        IEnumerator FillFriendsToHireCoroutine()
        {
            this.current_battle_tab.ChildText("category/txt_level", L.T("Choose teammate"));
            this.current_battle_tab.ChildText("trophies_info/txt_chances", L.T("Enlist a teammate to compete in Arena"));

            GameObject find_more_btn = this.current_battle_tab.GetChild("find_more_btn");
            this.MakeButton(find_more_btn, OnFindMoreFriends);
            find_more_btn.SetActive(false);

            ShowWait(true);

            yield return StartCoroutine(
                FillFriendsToHireEx(this.hire_slots));

            ShowWait(false);

            find_more_btn.SetActive(true);
            find_more_btn.ChildText("txt_find_more", this.hire_candidates.Count > 0 ?
                L.T("More teammates") : L.T("Find teammates"));
        }

        /// <summary>
        /// A candidate is listed only if from_game is set and PvpArena allows hiring them.
        /// </summary>
        private static bool CanShowFriendToHire(FriendInfo candidate)
        {
            return candidate.from_game &&
                PvpArena.Friend.CanHire(candidate);
        }

        private static bool IsLastHired(FriendInfo candidate)
        {
            return PvpArena.Friend.GetLastHiredId() == candidate.player_id;
        }

        /// <summary>
        /// Sort order: hireable candidates first, then the last hired teammate, then higher rating
        /// first. Example: ratings 120 and 80 put the 120 one first.
        /// </summary>
        private static int CmpFriendsToHire(FriendInfo f1, FriendInfo f2)
        {
            bool ok1 = CanShowFriendToHire(f1);
            bool ok2 = CanShowFriendToHire(f2);
            if (ok1 && !ok2)
            {
                return -1;
            }
            else if (!ok1 && ok2)
            {
                return 1;
            }

            bool last1 = IsLastHired(f1);
            bool last2 = IsLastHired(f2);
            if (last1 && !last2)
            {
                return -1;
            }
            else if (!last1 && last2)
            {
                return 1;
            }

            // The bigger the rating is better
            return (int)(f2.rating - f1.rating);
        }

        /// <summary>
        /// Sorts the given list in place and appends hireable, not yet added players until all hire
        /// slots are taken.
        /// </summary>
        private void AddHireCandidatesFrom(List<FriendInfo> friends)
        {
            friends.Sort(CmpFriendsToHire);
            for (int i = 0; i < friends.Count &&
                    hire_candidates.Count < hire_slots.Length; ++i)
            {
                FriendInfo finfo = friends[i];
                if (!CanShowFriendToHire(finfo) ||
                    CandidateAlreadyAdded(finfo))
                {
                    continue;
                }
                hire_candidates.Add(finfo);
            }
        }

        private bool CandidateAlreadyAdded(FriendInfo candidate)
        {
            for (int i = 0; i < hire_candidates.Count; ++i)
            {
                if (hire_candidates[i].player_id == candidate.player_id)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Party-request callback: friends fill hire_candidates first, and strangers fill any
        /// remaining slots.
        /// </summary>
        private void OnFriendsToHire(List<FriendInfo> friends, int errors_count)
        {
            // The window may have been destroyed while the request ran; Unity's == null then
            // holds, and the callback stops.
            if (this == null)
            {
                return;
            }

            this.hire_candidates.Clear();
            this.AddHireCandidatesFrom(friends);
            if (this.hire_candidates.Count == this.hire_slots.Length)
            {
                // Enough to fill the UI
                return;
            }

            // Not enough teammates to hire, add from strangers
            List<FriendInfo> strangers = new List<FriendInfo>(Stranger.info);
            // Copies Stranger.info before use, since AddHireCandidatesFrom sorts the list it is
            // given.
            this.AddHireCandidatesFrom(strangers);
        }


        void OnFindMoreFriends(GameObject go)
        {
            FriendsUI.Show(true);
        }

        /// <summary>
        /// Creates an invisible widget twice the screen size behind the popup's content; the
        /// callers make it a button that closes the popup on any click outside.
        /// </summary>
        private static GameObject AddFullscreenColliderChild(GameObject parent)
        {
            GameObject defender_cld = new GameObject();
            defender_cld.name = "fullscreen_collider";
            defender_cld.transform.parent = parent.transform;
            defender_cld.transform.localPosition = Vector3.zero;
            defender_cld.transform.localScale = Vector3.one;
            defender_cld.transform.localRotation = Quaternion.identity;

            // Resizes after itself
            defender_cld.AddComponentOnce<BoxCollider>();

            // Set negative depth to allow kid's buttons be hot
            UIWidget widget = defender_cld.AddComponentOnce<UIWidget>();
            // Twice the screen size covers the screen wherever the widget's centre sits inside the
            // popup.
            widget.width = 2 * Screen.width;
            widget.height = 2 * Screen.height;
            widget.autoResizeBoxCollider = true;
            widget.depth = -1;

            return defender_cld;
        }

        /// <summary>
        /// Hired and not-hired texts share the popup; hired shows the team-time texts, otherwise
        /// the enlisting hints.
        /// </summary>
        private void FillDefenderPopupDescription(bool hired)
        {
            GameObject t1 = this.defender.GetChild("hire_friend/txt_defender");
            GameObject t2 = this.defender.GetChild("hire_friend/txt_refresh");

            GameObject t3 = this.defender.GetChild("hire_stranger/txt_no_heroes");
            GameObject t4 = this.defender.GetChild("hire_stranger/txt_stranger");

            t1.SetText(L.T("Currently enlisted teammate will fight on your side for "));
            t2.SetText(L.T("Teammate's equipment and abilities won't update unless they are enlisted again."));

            t3.SetText(L.T("Enlist another player into your team to participate in arena battles."));
            t4.SetText(L.T("A team is formed for 24 hours."));

            t1.SetActive(hired);
            t2.SetActive(hired);

            t3.SetActive(!hired);
            t4.SetActive(!hired);
        }

        /// <summary>
        /// Timer counts the teammate's remaining time only while one is hired.
        /// </summary>
        private void FillDefenderPopupTimer(bool hired)
        {
            GameObject txt_time = this.defender.GetChild("hire_friend/txt_time");
            GameObject time_icon = this.defender.GetChild("hire_friend/time_icon");

            txt_time.SetActive(hired);
            time_icon.SetActive(hired);

            if (hired)
            {
                txt_time.AddComponentOnce<TimerView>().Init(self =>
                        PvpArena.Friend.GetTimeLeft());
            }
        }

        /// <summary>
        /// First call builds the popup once, with texts, buttons, panel depth and the outside-click
        /// collider; every call refreshes the timer, texts and candidate cards.
        /// </summary>
        private void OnShowDefenderPopup(GameObject go)
        {
            if (this.defender == null)
            {
                this.defender = this.GetChild("defender");
                
                this.defender.GetChild("hire_stranger").SetActive(true);
                this.defender.GetChild("hire_friend").SetActive(true);

                this.defender.ChildText("txt_title", L.T("Teams"));
                this.defender.ChildText("hire_stranger/category/txt_level", L.T("Choose teammate"));
                
                // Panel gets the current top depth so the popup draws over the window.
                this.defender.AddComponentOnce<UIPanel>().depth = UI.depth_counter;

                var button = this.defender.GetChild("hire_stranger/find_more_btn");

                button.ChildText("txt_find_more", L.T("More"));
                MakeButton(button, OnFindMoreFriends);

                MakeButton(this.defender.GetChild("close_btn"), OnHideDefenderPopup);

                this.defender.GetChild("hire_friend/scroll_view_party").SetActive(false);
                this.defender.GetChild("hire_friend/find_btn").SetActive(false);
                this.defender.GetChild("hire_friend/txt_tawern").SetActive(false);

                GameObject cld = AddFullscreenColliderChild(this.defender);
                MakeButton(cld, OnHideDefenderPopup);
            }

            // Read on each opening, since hiring can change between openings.
            bool hired = PvpArena.Friend.IsHired();

            this.FillDefenderPopupTimer(hired);
            this.FillDefenderPopupDescription(hired);

            this.defender.SetActive(true);

            // Candidates are fetched anew each time the popup opens.
            StartCoroutine(this.FillDefenderFriendsToHire());
        }

        /// <summary>
        /// Fills the popup cards from the same candidate request as the battle tab and then labels
        /// the find button by whether any were found.
        /// </summary>
        IEnumerator FillDefenderFriendsToHire()
        {
            yield return StartCoroutine(
                FillFriendsToHireEx(this.defender_hire_slots));

            this.defender.ChildText("hire_friend/find_btn/txt_find", this.hire_candidates.Count > 0 ?
                L.T("More teammates") : L.T("Find teammates"));
        }

        /// <summary>
        /// Default argument lets events and button callbacks share this; it does nothing before the
        /// popup was ever built.
        /// </summary>
        void OnHideDefenderPopup(GameObject go = null)
        {
            if (this.defender != null)
            {
                this.defender.SetActive(false);
            }
        }

        /// <summary>
        /// Spends gold for the candidate on the button and hires them; the FRIEND_UPDATED event
        /// then refreshes the battle tab and closes the popup.
        /// </summary>
        void OnHireDefender(GameObject go)
        {
            var candidate = go.GetComponent<FriendInfoRef>().finfo;

            // Without enough gold only the stats context is set and nothing is spent or hired.
            if(!Economics.CheckSpend(EnumStock.GOLD, candidate.pvp_hire_cost))
            {
                GoldBuyUI.SetStatsContext("party/buy_gold_to_hire/pvp");
                return;
            }
            // The spend and the hire sit between EventBegin and EventCommit as one stats event.
            NStats.EventBegin("party/hire/pvp");
            Economics.Spend(EnumEventContext.HIRE_FRIEND_PVP, EnumStock.GOLD, candidate.pvp_hire_cost);

            PvpArena.HireFriend(candidate);

            NStats.EventCommit();
        }

        /// <summary>
        /// Built once on first opening; the price text is computed then and not updated on later
        /// openings.
        /// </summary>
        void OnShowChancesPopup(GameObject go = null)
        {
            if (this.chances == null)
            {
                this.chances = this.GetChild("chances");

                uint attempt_price = CostCalc.GetPvpAttemptPrice();

                this.chances.ChildText("txt_title",
                    L.T("No attempts left"));
                this.chances.ChildText("txt_chances_left",
                    L.T("You've used up all attack attempts!"));
                this.chances.ChildText("txt_next_chance",
                    L.T("You'll get another one in"));
                this.chances.ChildText("txt_would_buy",
                    L.T("Would you like to buy an attempt for {0} diamonds?", attempt_price));
                this.chances.ChildText("txt_chances",
                    L.T("+1 Attempt"));

                this.chance_buy_btn = this.chances.GetChild("buy_btn");
                this.chance_buy_btn.ChildText("txt_buy", L.T("Buy"));
                this.chance_buy_btn.ChildText("txt_price", attempt_price.ToString());
                this.MakeButton(chance_buy_btn, OnBuyAttempt);
                this.MakeButton(this.chances.GetChild("close_btn"), OnHideChancesPopup);

                // Same next-attempt countdown as the trophies panel.
                this.chances.GetChild("txt_time").AddComponentOnce<TimerView>()
                    .Init(GetTimeUntilNextAttempt);

                this.chances.AddComponentOnce<UIPanel>().depth = UI.depth_counter;

                GameObject cld = AddFullscreenColliderChild(this.chances);
                MakeButton(cld, OnHideChancesPopup);
            }

            this.chances.SetActive(true);
        }

        void OnHideChancesPopup(GameObject go = null)
        {
            this.chances.SetActive(false);
        }

        void OnBuyAttempt(GameObject go)
        {
            // Started on G.self rather than this window, so the purchase coroutine keeps running
            // if the window closes.
            G.self.StartCoroutine(this.BuyAttemptCoroutine());
        }

        /// <summary>
        /// Disables the buy button during the purchase so it can't be sent twice, then closes the
        /// popup if an attempt was gained.
        /// </summary>
        private IEnumerator BuyAttemptCoroutine()
        {
            this.chance_buy_btn.Enable(false);
            yield return G.self.StartCoroutine(PvpArena.BuyAttackAttempt());

            // Window may be gone after the yield; Unity's == null catches that before touching its
            // objects.
            if (this == null)
            {
                yield break;
            }
            this.chance_buy_btn.Enable(true);

            if (PvpArena.attack_attempts_left > 0)
            {
                this.OnHideChancesPopup();
            }
        }

        /// <summary>
        /// Reacts only to the newly active top tab, and only after InitialSetup, which already
        /// fetched the default list.
        /// </summary>
        void FillTopTab(TabMgr<EnumTop>.Tab st, bool is_active)
        {
            if (!is_active || !this.initial_setup_complete)
            {
                return;
            }
            this.preferred_top = st.content;
            StartCoroutine(RequestAndFillTop());
        }

        /// <summary>
        /// Shows the hired or empty layout and points current_battle_tab at it before FillTrophies
        /// and FillFriend read it.
        /// </summary>
        private void RefreshBattleTab()
        {
            GameObject battle_tab_root = this.GetChild("battles_tab_root/battles_tab");
            GameObject battle_empty_tab = this.GetChild("battles_tab_root/battles_empty_tab");

            bool is_hired = PvpArena.Friend.IsHired();

            battle_tab_root.SetActive(is_hired);
            battle_empty_tab.SetActive(!is_hired);
            this.current_battle_tab = is_hired? 
                battle_tab_root : battle_empty_tab;

            this.FillTrophies();
            this.FillFriend();

            // Before InitialSetup finishes only the header is filled, since InitialSetup fills
            // rows or candidates itself.
            if (!this.initial_setup_complete)
            {
                return;
            }

            // Same three-way choice as InitialSetup: candidates, a fresh opponent request, or the
            // cached opponents.
            if (!is_hired)
            {
                this.FillFriendsToHire();
            }
            else if (PvpArena.GetOpponentsCount() == 0)
            {
                StartCoroutine(RequestOpponents());
            }
            else
            {
                this.FillOpponents();
            }
        }

        /// <summary>
        /// Hides every tab root, shows the one for the selected tab, then refreshes or retries its
        /// content.
        /// </summary>
        void FillTab(TabMgr<EnumTab>.Tab st, bool is_active)
        {
            if (!is_active) 
            {
                return;
            }

            for (int i = 0; i < this.tabs_objects.Length; ++i)
            {
                this.GetChild(this.tabs_objects[i]).SetActive(false);
            }

            // Indexes tabs_objects by the enum value, which is why the array order has to match
            // EnumTab.
            GameObject tab = this.GetChild(this.tabs_objects[(int)st.content]);
            tab.SetActive(true);

            switch(st.content)
            {
            case EnumTab.BATTLE:
                RefreshBattleTab();
                break;

            case EnumTab.LEAGUE:
                this.FillLeague();
                // After a failed league request the board is shown while the request runs again.
                if (this.last_league_request_ended_with_error)
                {
                    this.ShowLeagueTop(false);
                    StartCoroutine(RequestAndFillLeagueTop());
                }
                else
                {
                    // In a league the player's card and its rows show; otherwise the board of all
                    // leagues.
                    this.ShowLeagueTop(this.current_league != null);
                    UIGrid grid = tab.GetChild("league_tab/grid").GetComponent<UIGrid>();
                    ResetGrid(grid);
                }
                break;

            case EnumTab.TOP:
                // A failed top request is retried when the tab is shown; otherwise only the layout
                // is reset.
                if (this.last_top_request_ended_with_error)
                {
                    StartCoroutine(RequestAndFillTop());
                }
                else
                {
                    UIGrid grid = tab.GetChild("scroll_view_list/grid").GetComponent<UIGrid>();
                    ResetGrid(grid);
                }
                break;

            case EnumTab.LOG:
            {
                UIGrid grid = tab.GetChild("scroll_view_list/grid").GetComponent<UIGrid>();
                ResetGrid(grid);
                // Opening the history tab marks every fight entry as seen by the window.
                MarkLogAsSeen();
                break;
            }

            case EnumTab.RULES:
                this.GetChild("rules_tab/scroll_view_list/grid").GetComponent<UIGrid>().Reposition();
                this.GetChild("rules_tab/scroll_view_list").GetComponent<UIScrollView>().ResetPosition();
                break;
            }
        }

        /// <summary>
        /// Repositions the grid and resets its scroll view to the start; the scroll view is
        /// optional on the parent.
        /// </summary>
        private static void ResetGrid(UIGrid grid)
        {
            grid.Reposition();
            UIScrollView sv = grid.gameObject.GetParent().GetComponent<UIScrollView>();
            if (sv != null)
            {
                sv.ResetPosition();
            }
        }

        /// <summary>
        /// Disabling locks the two scope buttons; the list and loading indicator change only while
        /// the top tab is visible, so a background request doesn't cover another tab.
        /// </summary>
        private void EnableTopButtons(bool enable)
        {
            this.GetChild("top_tab/global_btn").Enable(enable);
            this.GetChild("top_tab/local_btn").Enable(enable);

            if (enable || this.GetChild("top_tab").activeInHierarchy)
            {
                this.GetChild("top_tab/scroll_view_list").SetActive(enable);
                this.ShowWait(!enable);
            }
        }

        /// <summary>
        /// Entries already marked with LOG_SEEN_WINDOW are skipped, so only changed ones are
        /// written.
        /// </summary>
        private void MarkLogAsSeen()
        {
            for (int i = 0; i < PvpArena.GetFightLogCount(); ++i)
            {
                var log = PvpArena.GetFightLogAt(i);
                if (log.seen != PvpArena.LOG_SEEN_WINDOW)
                {
                    PvpArena.MarkFightLogSeen(log, PvpArena.LOG_SEEN_WINDOW);
                }
            }
        }

        /// <summary>
        /// Requests the top 50 players for the chosen scope and fills the recycled list, with the
        /// scope buttons disabled until it ends.
        /// </summary>
        IEnumerator RequestAndFillTop()
        {
            this.EnableTopButtons(false);
            GameObject tab = this.GetChild("top_tab");
            RPC_GET_TOP_PLAYERS_FOR_PVP_ARENA req;
            // Retries only while the top tab is visible and ResolveConnectionError says to retry;
            // a new request is taken from MetaPool each round.
            while (true)
            {
                req = MetaPool.Reuse<RPC_GET_TOP_PLAYERS_FOR_PVP_ARENA>();
                req.req.ticket = G.RPC_TICKET;
                req.req.limit = 50;
                // LOCAL sends the system locale id, and GLOBAL sends 0.
                req.req.locale = (this.preferred_top == EnumTop.LOCAL)? L.SystemLocaleId(): 0;
                yield return StartCoroutine(G.self.rpc.Call(req));
                if (req.isSuccess() || !tab.activeInHierarchy)
                {
                    break;
                }

                var status = new PvpArena.ConnectionErrStatus();
                yield return StartCoroutine(PvpArena.ResolveConnectionError(status, true));
                if (!status.ShouldRetry())
                {
                    break;
                }
            }
            var grid = tab.GetChild("scroll_view_list/grid").GetComponent<UIGrid>();

            bool success = req.isSuccess();
            if (success)
            {
                // Waits a frame end before replacing the lists the recycler reads.
                yield return new WaitForEndOfFrame();
                this.current_top_players = req.rsp.players;
                this.current_top_ratings = req.rsp.pvp_ratings;
                this.current_top_items = req.rsp.equip;
                this.current_top_boosters = req.rsp.boosters;

                GameObject tpl = tab.GetChild("scroll_view_list/grid/position1");
                // Recycler asks GetTopSlotsCount for the row count and FillTopSlot for each
                // visible row, building rows from the template.
                top_list.SetupOrRefresh(tpl, this.FillTopSlot, this.GetTopSlotsCount);
            }
            MetaPool.Release(req);
            this.EnableTopButtons(true);

            if (success)
            {
                ResetGrid(grid);
            }

            // A failure is stored so FillTab retries next time the tab opens.
            this.last_top_request_ended_with_error = !success;
        }

        /// <summary>
        /// Row i takes players[i] and ratings[i] from the same reply; the shown place is i + 1.
        /// </summary>
        void FillTopSlot(GameObject slot, int i)
        {
            var finfo = this.current_top_players[i];
            uint pvp_rating = this.current_top_ratings[i];

            var data = FriendHelper.MakeFriendInfo(finfo, this.current_top_items, this.current_top_boosters);

            MakeTopSlot(slot, data, pvp_rating, i + 1);
            AutoPvpAvatar.Add(slot.GetChild("opponent_friend"), data, null);
            global::UISprite sprite = slot.GetChild("bgr").GetComponent<global::UISprite>();
            // The player's own row is green, and ranks 1 to 3 (i below 3) get the top background.
            sprite.spriteName = data.is_me ? "item_green_bgr" : (i < 3 ? "item_top_bgr" : "item_bgr");

            slot.GetChild("league_icon").SetSpriteName(pvp_rating.LeaguePrefixByRating() + "_league_icon");

            slot.AddComponentOnce<FriendInfoRef>().finfo = data;
            var menu = slot.GetChild("chat_icon");
            menu.AddComponentOnce<FriendInfoRef>().finfo = data;
            MakeButton(slot, OnShow);
            MakeButton(menu, OnShow);
            menu.SetActive(!data.is_me);
            // The player's own row has no chat icon and no collider, so it can't open its own
            // info.
            slot.collider.enabled = !data.is_me;
        }

        int GetTopSlotsCount()
        {
            return current_top_players.Count;
        }

        /// <summary>
        /// Opens info for the player stored on the clicked slot or chat icon through FriendInfoRef.
        /// </summary>
        void OnShow(GameObject slot)
        {
            FriendInfo finfo = slot.GetComponent<FriendInfoRef>().finfo;
            FriendInfoUI.Show(finfo, true);
        }

        /// <summary>
        /// Requests the league's top 3 plus neighbours around the player and clones rows, adding
        /// separators at gaps in position.
        /// </summary>
        IEnumerator RequestAndFillLeagueTop()
        {
            GameObject tab = this.GetChild("league_tab_root/league_tab");
            RPC_GET_TOP_PLAYERS_FOR_LEAGUE req;
            while (true)
            {
                req = MetaPool.Reuse<RPC_GET_TOP_PLAYERS_FOR_LEAGUE>();
                req.req.ticket = G.RPC_TICKET;

                // Position 2 gives before 1 and after 1; position 5 gives before 1 and after 0;
                // position 8 gives both 0.
                req.req.top_limit = 3;
                req.req.before_limit = (UInt32)(((UInt32)PvpArena.position_in_top > 5)? 0: 1);
                req.req.after_limit = (UInt32)(((UInt32)PvpArena.position_in_top >= 5)? 0: 1);
                yield return StartCoroutine(G.self.rpc.Call(req));
                if (req.isSuccess() || !tab.GetParent().activeInHierarchy)
                {
                    break;
                }

                var status = new PvpArena.ConnectionErrStatus();
                yield return StartCoroutine(PvpArena.ResolveConnectionError(status, true));
                if (!status.ShouldRetry())
                {
                    break;
                }
            }
            bool success = req.isSuccess();
            if (success)
            {
                this.ShowLeagueTop(true);
                UIGrid grid = tab.GetChild("grid").GetComponent<UIGrid>();
                grid.gameObject.SetActive(true);

                GameObject tpl = tab.GetChild("grid/position1");
                GameObject my_tpl = tab.GetChild("grid/my_position");
                GameObject separator_tpl = tab.GetChild("grid/separator");

                // Starts at 1, so a first row at position 4 already gets a separator above it.
                // Example: positions 1, 2, 3, 7 put one separator before 7.
                int prev_position = 1;
                for (int i = 0; i < req.rsp.players.Count; ++i)
                {
                    var finfo = req.rsp.players[i];
                    var pvp_rating = req.rsp.pvp_ratings[i];
                    var position = (int)req.rsp.positions[i];

                    if (position - prev_position > 1)
                    {
                        AddSeparator(separator_tpl);
                    }

                    var data = FriendHelper.MakeFriendInfo(finfo, req.rsp.equip, req.rsp.boosters);

                    // The player's own row uses the my_position template.
                    GameObject my_tpl_curr = finfo.player_id == G.PLAYER_ID? my_tpl: tpl;
                    GameObject slot = CloneTpl(my_tpl_curr);
                    MakeTopSlot(slot, data, pvp_rating, position);
                    AutoPvpAvatar.Add(slot.GetChild("opponent_friend"), data, null);
                    slot.GetChild("league_icon").SetActive(false);
                    global::UISprite league_icon = slot.GetChild("league_icon").GetComponent<global::UISprite>();
                    league_icon.spriteName = this.in_league? this.current_league.prefix + "_league_icon": "empty_league_icon";

                    // Only other players' rows get the info buttons.
                    if (finfo.player_id != G.PLAYER_ID)
                    {
                        slot.AddComponentOnce<FriendInfoRef>().finfo = data;
                        var menu = slot.GetChild("chat_icon");
                        menu.AddComponentOnce<FriendInfoRef>().finfo = data;
                        MakeButton(menu, OnShow);
                        MakeButton(slot, OnShow);
                    }

                    prev_position = position;
                }
                // Templates are hidden after cloning so only clones show.
                tpl.SetActive(false);
                my_tpl.SetActive(false);
                separator_tpl.SetActive(false);
                ResetGrid(grid);
            }
            MetaPool.Release(req);
            // A failure is stored so FillTab shows the board and retries next time.
            this.last_league_request_ended_with_error = !success;
        }

        private void AddSeparator(GameObject tpl)
        {
            CloneTpl(tpl);
        }

        /// <summary>
        /// Fills a top-list row; the caller passes the 1-based place shown in the row.
        /// </summary>
        private GameObject MakeTopSlot(GameObject position, FriendInfo finfo,
                uint pvp_rating, int place)
        {
            position.SetActive(true);

            GameObject txt_place = position.GetChild("txt_place");
            txt_place.SetText(place.ToString());

            UISprite place_icon = position.GetChild("place_icon").GetComponent<UISprite>();
            // Places 1 to 3 get medal sprites, and any other place hides the icon.
            switch (place)
            {
            case 1:
                place_icon.spriteName = "gold_icon";
                break;
            case 2:
                place_icon.spriteName = "silver_icon";
                break;
            case 3:
                place_icon.spriteName = "bronse_icon";
                break;
            default:
                place_icon.gameObject.SetActive(false);
                break;
            }

            // The player's own row uses the local player's name; either name is unescaped, then
            // filtered by the BadWord manager before display.
            var player_name = finfo.is_me ? UIExtensions.Unescape(G.self.player.name) : UIExtensions.Unescape(finfo.name);
            player_name = MultiManager.ReplaceAll(player_name, ManagerMask.BadWord);
            position.GetChild("txt_name").SetText(player_name);
            position.GetChild("txt_level").SetText(string.Format(L.T("Lv. {0}"), finfo.level));
            position.GetChild("txt_rating").SetText(finfo.rating.ToString());
            position.GetChild("txt_trophy").SetText(pvp_rating.ToString());

            return position;
        }

        /// <summary>
        /// Removes the handler added in Start before the base release.
        /// </summary>
        public override void OnRelease()
        {
            PvpArena.OnEvent -= this.OnArenaChanged;
            base.OnRelease();
        }

        /// <summary>
        /// Static, so it persists between window openings; set in OnAttack.
        /// </summary>
        private static int opponent_index = -1;
        /// <summary>
        /// Set by ResetRefreshLimit or a manual refresh; the next InitialSetup clears cached
        /// opponents and resets it when the limit allows.
        /// </summary>
        private static bool force_refresh = false;

        /// <summary>
        /// Shared map from Unity system language name to locale, loaded by the first Start.
        /// </summary>
        private static CsvMapping syslang2locale = null;
    }
}
