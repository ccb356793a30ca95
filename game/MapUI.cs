/*
 * Drives the world map window. Refresh walks every region and location in the world config and
 * finds each location's spot object by its map id. It then sets the spot's visibility, lock,
 * stars, counters, highlight and click handler from dungeon and gate state. Start and
 * AnimatedRefresh run RefreshHighlight before Refresh. On the animated path one cloud group fades
 * out, and the spots behind it wait in spots_to_appear until SpotsAppear fades them in. Update
 * toggles the replay-limit counters and ticks the queued animations. OnSpot routes clicks to info
 * windows, gate unlocks or travel. The nested GateUnlockUI handles paid gate unlocks.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using JetBrains.Annotations;

namespace game
{
    [UsedImplicitlyAttribute]
    public class MapUI : UIWindow<MapUI>
    {
        /// <summary>
        /// Recomputed on every Refresh. OnSpot and OnHighlightKeystonesEarn read it, so they depend
        /// on Refresh having run, which Start guarantees.
        /// </summary>
        public GameCompletionInfo completion_info;

        public static readonly string[] PREFABS = new string[]
        {
            "map_window",
            "effects/map_star_beam_fx",
            "effects/map_star_flight",
            "effects/keystone"
        };

        /// <summary>
        /// Set by RefreshHighlight; at most one of highlight_dungeon and highlight_gate ends up
        /// non-null.
        /// </summary>
        public BaseDungeon highlight_dungeon;
        public RegionGate highlight_gate;
        /// <summary>
        /// Refresh points this at the spot of the shining dungeon or gate and never clears it.
        /// Start then centers on it, and it may still be null.
        /// </summary>
        public GameObject highlight_spot = null;
        /// <summary>
        /// When set before Start, Start hints and centers on this dungeon instead of
        /// highlight_spot.
        /// </summary>
        public BaseDungeon focus_on_dungeon=null;

        // Cached object for updating counter
        public List<GameObject> counters = new List<GameObject>();

        // Spots that will appear on top of clouds after the clouds animation. Do not change order. This list is used for 2 different scenarios
        private List<GameObject> spots_to_appear = new List<GameObject>();

        /// <summary>
        /// Played once per animated Refresh, at the moment a cloud group starts fading, and only if
        /// it has been assigned.
        /// </summary>
        public static AudioClip region_open_sound = null;

        /// <summary>
        /// Refresh queues star, keystone and treasure-search animations here. Update ticks the
        /// manager each frame and OnRelease releases it.
        /// </summary>
        private AnimationManager animation_manager = new AnimationManager();

        /// <summary>
        /// Holds the AI node added by HintDungeon. PointToPreviousDungeon adds nothing while it is
        /// set, and ResetArrow removes the node and clears the field.
        /// </summary>
        private bhl.BehaviorTreeNode arrow_node = null;
        public MapUI()
        {
            overlaps_main_hud = true;
        }
        /// <summary>
        /// StarIsAnimated treats any non-null placeholder as a star animation in progress, which
        /// suppresses centering in Start and FocusOnDungeonNow.
        /// </summary>
        [System.NonSerialized]
        public GameObject placeholder = null;

        public static bool unlock_all = false; // For debug

        /// <summary>
        /// Reverses what Start set up: pops the CountersUI and BoosterPanel pushes, clears the map
        /// flag on counters, and turns location rendering back on.
        /// </summary>
        public override void OnRelease()
        {
            animation_manager.OnRelease();

            BoosterPanel.SetVisible(true);
            BoosterPanel.Pop();
            CountersUI.Pop();
            CountersUI.for_map = false;
            base.OnRelease();
            G.self.EnableLocationRendering(true);
        }

        /// <summary>
        /// A cloud group counts as hidden or already fading when the first UITweener found in it or
        /// its children is enabled. A group with no tween counts only when it is inactive.
        /// </summary>
        bool CloudsAlreadyHidden(GameObject clouds)
        {
            var tween = clouds.GetComponentInChildren<UITweener>();
            if (tween != null)
                return tween.enabled;
            return !clouds.activeSelf;
        }

        /// <summary>
        /// Enables or disables every UITweener that ForeachComponentR visits under the clouds. Only
        /// the first one gets SpotsAppear as its finish callback, so queued spots fade in once. If
        /// no tweener is found and active is true, a 3-second alpha tween to 0 is created with the
        /// same callback. If none is found and active is false, nothing happens.
        /// </summary>
        private void ActivateAnimation(GameObject clouds, bool active)
        {
            int counter = 0;
            clouds.ForeachComponentR<UITweener>(c =>
            {
                var t = c as UITweener;
                t.enabled = active;
                if (counter == 0)
                {
                    t.SetOnFinished(SpotsAppear);
                }
                counter++;
            });

            if (counter == 0)
            {
                if (active)
                {
                    var tween = TweenAlpha.Begin(clouds, 3f, 0f);
                    tween.method = UITweener.Method.EaseOut;
                    tween.SetOnFinished(SpotsAppear);
                }
            }
        }

        /// <summary>
        /// Shows only the name; the caller decides separately whether the shining effect is
        /// switched on.
        /// </summary>
        public void ShowTreasureSearchSpot(GameObject spot)
        {
            spot.SetActive(true);
            spot.GetChild("txt_name").SetActive(true);
            spot.GetChild("counter").SetActive(false);
            spot.GetChild("ticket").SetActive(false);
            spot.GetChild("shining").SetActive(false);
        }

        /// <summary>
        /// Starts the spot at alpha 0 and tweens it to fully opaque over 1 second.
        /// </summary>
        private void AnimateSpotAppear(GameObject spot)
        {
            spot.SetActive(true);
            spot.GetComponent<UIWidget>().alpha = 0;
            TweenAlpha tween = TweenAlpha.Begin(spot, 1.0f, 1.0f);
            tween.method = UITweener.Method.EaseOut;
        }

        /// <summary>
        /// The list is emptied so that a later tween finishing cannot fade the same spots again.
        /// </summary>
        void SpotsAppear()
        {
            for (int i = 0; i < spots_to_appear.Count; i++)
            {
                GameObject spot = spots_to_appear[i];
                AnimateSpotAppear(spot);
            }
            spots_to_appear.Clear();
        }

        /// <summary>
        /// First resets every spot and cloud group under the dungeons grid, then re-enables what
        /// the current state allows. With animate false the final state is applied at once. With
        /// animate true, visible clouds stay up, at most one newly unlocked cloud group fades, and
        /// spots behind clouds are deferred until the fade ends.
        /// </summary>
        public void Refresh(bool animate = false)
        {
            this.completion_info = WorldNavigator.CalculateCompletion();
            // We need to update star info in ConfigScreenUI too
            G.self.RefreshCompletion(this.completion_info);

            // turn off all spots and clouds
            GameObject grid_dungeons = GetChild("scroll_view/grid/item/dungeons");
            for (int region_idx = 0; region_idx < grid_dungeons.transform.childCount; ++region_idx)
            {
                GameObject region = grid_dungeons.transform.GetChild(region_idx).gameObject;
                for (int i = 0; i < region.transform.childCount; ++i)
                {
                    GameObject child = region.transform.GetChild(i).gameObject;
                    if (child.name.Contains("clouds"))
                    {
                        // Without animation every cloud object is reactivated. With animation only
                        // the clouds that are already active stay active.
                        child.SetActive(!animate ||  child.activeSelf);
                        // Stops cloud tweens, but when animating, clouds that already faded or are
                        // fading keep their tween, so only the clouds picked below fade this time.
                        if (!animate || !CloudsAlreadyHidden(child))
                            ActivateAnimation(child, false);
                    }
                    else
                        child.SetActive(false);
                }
            }

            // turn off city connection
            GameObject grid_city = GetChild("scroll_view/grid/item/city");
            grid_city.SetActive(false);

            // first: go over all spots and turn on only the ones available right now
            bool cl_flag = false;
            // Limits each Refresh to starting at most one cloud fade: the first qualifying group
            // in config order.
            counters.Clear();
            ConfWorld cworld = WorldNavigator.GetConfig();
            for (int i = 0; i < cworld.regions.Count; i++)
            {
                ProtoWorldRegion region = G.conf.Get<ProtoWorldRegion>(cworld.regions[i]);
                for (int j = 0; j < region.locations.Count; j++)
                {
                    ProtoBaseLocation location = G.conf.Get<ProtoBaseLocation>(region.locations[j]);
                    // skip non-dungeon locations, they don't have info about position on map
                    if (location.map_id.Length == 0)
                        continue;
                    GameObject spot = Loc2Spot(location);
                    var text_name = spot.FindChild("txt_name");
                    if (text_name != null)
                        text_name.GetComponent<UILabel>().text = location.name;
                    spot.AddComponentOnce<ConfComponent>().conf = location;
                    // The handler is nulled before OnSpot is added so repeated Refresh calls do
                    // not stack click handlers.
                    UIEventListener.Get(spot).onClick = null;
                    UIEventListener.Get(spot).onClick += OnSpot;
                    RegionGate region_gate = WorldNavigator.FindGate(region.locked_by_gate);
                    // True only when the region names a gate that exists and that gate is not yet
                    // opened.
                    bool locked_by_gate = (region_gate != null) && (!region_gate.opened);
                    if (location is ProtoDungeon)
                    {
                        Dungeon d = WorldNavigator.FindDungeon(location.id) as Dungeon;

                        // A hidden dungeon skips all other setup, so its has_new_star flag is not
                        // reset here.
                        if (d.proto.hidden > 0)
                        {
                            spot.SetActive(false);
                        }
                        else 
                        {
                            // The animation is queued before has_new_star is cleared at the end of
                            // this branch, so the star drawing below still sees the flag.
                            if (d.has_new_star)
                                animation_manager.AddAnimation(new NewStarAnimation(this, spot, d));

                            if (d.HasNewKeystones())
                            {
                                animation_manager.AddAnimation(new NewKeystoneAnimation(this, spot, d.new_keystones));
                                d.ResetNewKeystones();
                            }

                            GameObject counter = spot.GetChild("counter");
                            // Tags the counter with the dungeon id so Update can look up the
                            // replay limit for it every frame.
                            counter.AddComponentOnce<IdRef>().id = d.proto.id;
                            counters.Add(counter);
                            // The timer shows the seconds left before the dungeon's replay limit
                            // expires.
                            counter.GetChild("txt_count").AddComponentOnce<TimerView>().Init(self =>
                            {
                                LimitId li = d.GetReplayLimit();
                                return Limits.GetSecondsBeforeExpired(li);
                            });

                            GameObject lock_icon = spot.GetChild("lock");
                            bool can_enter = completion_info.CanEnter(d);

                            lock_icon.SetActive(!can_enter && !unlock_all);

                            text_name.SetActive(can_enter || unlock_all);
                            GameObject clouds = spot.GetParent().FindChild("clouds");

                            // Hide building under clouds
                            if (clouds != null)
                            {
                                // If it's no longer appeared do not hide it
                                if (d.proto.never_show == 0 && !locked_by_gate||unlock_all)
                                {
                                    // The enclosing condition groups as (never_show == 0 &&
                                    // !locked_by_gate) || unlock_all. Without animation the clouds
                                    // simply disappear. With animation only the first cloud group
                                    // that is not already hidden starts fading, together with the
                                    // region sound.
                                    if (!animate)
                                        clouds.SetActive(false);
                                    else if (!cl_flag && !CloudsAlreadyHidden(clouds))
                                    {
                                        if (region_open_sound != null)
                                            NGUITools.PlaySound(region_open_sound);
                                        ActivateAnimation(clouds, true);
                                        cl_flag = true;
                                    }
                                }
                                // for example new region is opene
                                bool active = (!locked_by_gate && CloudsAlreadyHidden(clouds))||unlock_all;
                                // After ActivateAnimation(true) the group's tween is enabled, so
                                // CloudsAlreadyHidden returns true and active is set for its
                                // spots. If not animating, or if the clouds are inactive,
                                // visibility is set immediately. Otherwise a currently hidden spot
                                // that should show is queued to fade in when the clouds finish,
                                // and an already visible spot is left as it is.
                                if (!animate || !clouds.activeSelf)
                                    spot.SetActive(active);
                                else
                                {
                                    if (!spot.activeSelf)
                                    {
                                        if (active)
                                            spots_to_appear.Add(spot);
                                    }
                                }
                            }
                            else
                            {
                                spot.SetActive(!locked_by_gate || unlock_all); // when gate is opened
                            }

                            // Only the highlighted dungeon shines, and only it can show the
                            // progress bar, and then only once curr_level is above 0.
                            bool shining = (d == highlight_dungeon);
                            spot.GetChild("shining").SetActive(shining);
                            if (shining)
                                highlight_spot = spot;
                            if (shining && d.curr_level > 0)
                            {
                                GameObject pog = spot.GetChild("progressbar");
                                pog.SetActive(true);
                                pog.GetChild("progress").GetComponent<UISprite>().fillAmount = d.GetProgress();
                            }
                            else
                                spot.GetChild("progressbar").SetActive(false);

                            // Example: 3 difficulties, difficults_done 2 and has_new_star true
                            // give star_1 filled, star_2 empty and star_3 empty. Stars above the
                            // difficulty count, up to MAX_STARS, are hidden. Stars are shown only
                            // when the dungeon can be entered.
                            for (int index = 1; index <= Dungeon.MAX_STARS; index++)
                            {
                                GameObject star = spot.GetChild("star_" + index);
                                if (index > d.proto.difficulty.Count)
                                {
                                    star.SetActive(false);
                                    continue;
                                }

                                if ((d.difficults_done >= index) && (!d.has_new_star || (d.difficults_done != index)))
                                {
                                    star.GetComponent<UISprite>().spriteName = "star_filled";
                                }
                                else
                                {
                                    star.GetComponent<UISprite>().spriteName = "star_empty";
                                }

                                star.SetActive(can_enter || unlock_all);
                            }

                            // Cleared so the next Refresh draws the star filled and does not queue
                            // the animation again.
                            d.has_new_star = false;
                        }
                    }
                    else if (location is ProtoTreasureSearchDungeon)
                    {
                        var dungeon = WorldNavigator.FindDungeon(location.id) as TreasureSearchDungeon;
                        if (dungeon.proto.hidden > 0)
                        {
                            spot.SetActive(false);
                        }
                        else 
                        {
                            // A treasure-search spot stays hidden unless it can be entered.
                            var can_enter = completion_info.CanEnter(dungeon) || unlock_all;
                            if (!can_enter)
                            {
                                spot.SetActive(false);
                            }

                            if (can_enter)
                            {
                                var key = new VarName("TREASURE_SEARCH_TUTORIAL_TICKETS");
                                // This pmemory flag makes the 3-keystone tutorial reward a
                                // one-time grant across Refreshes.
                                if (G.self.pmemory.GetOr(key, (DynVal)0) == (DynVal)0)
                                {
                                    Economics.Reward(EnumEventContext.DUNGEON_TUTORIAL, EnumStock.FIELDS_KEYSTONE, 3);
                                    G.self.pmemory.Set(key, (DynVal)1);
                                }

                                // Per-dungeon flag: the first visible Refresh plays the appear
                                // animation, and later ones show the spot directly.
                                key = new VarName("TREASURE_SEARCH_SPOT_ANIM_PLAYED_" + dungeon.proto.id);
                                if (G.self.pmemory.GetOr(key, (DynVal)0) == (DynVal)0)
                                {
                                    G.self.pmemory.Set(key, (DynVal)1);
                                    animation_manager.AddAnimation(new TreasureSearchSpotApearAnimation(this, spot, dungeon));
                                }
                                else
                                {
                                    ShowTreasureSearchSpot(spot);
                                    spot.GetChild("shining").SetActive(dungeon == highlight_dungeon);
                                }
                            }
                        }
                        
                    }
                    else if (location is ProtoGate)
                    {
                        RegionGate gate = WorldNavigator.FindGate(location.id);

                        // The gate spot is hidden once the gate is opened, or while the gate's own
                        // region is still locked behind another gate.
                        if (gate.opened || locked_by_gate)
                        {
                            spot.SetActive(false);
                        }
                        else
                        {
                            bool shining = (gate == highlight_gate);
                            spot.GetChild("shining").SetActive(shining);
                            if (shining)
                                highlight_spot = spot;

                            // When animating, the spot fades in with the other queued spots once
                            // the first cloud tween finishes.
                            if (animate)
                            {
                                spots_to_appear.Add(spot);
                            }
                            else
                                spot.SetActive(true);

                            GameObject locked = spot.GetChild("gates_lock");
                            // Needs the gate to be available and not in development. For example,
                            // 12 stars collected against 20 required shows "12/20".
                            bool unlocked = gate.IsAvailable() && gate.proto.in_development == 0;
                            locked.SetActive(!unlocked);

                            var cuunter = spot.GetChild("cuunter");
                            var txt_count = spot.GetChild("txt_count");
                            cuunter.SetActive(unlocked);
                            txt_count.SetActive(unlocked);
                            if (unlocked)
                            {
                                txt_count.GetComponent<UILabel>().text = string.Format("{0}/{1}", completion_info.stars_collected, gate.proto.stars_required);
                            }
                        }
                    }
                    else
                    {
                        // Any other location type that has a map id is always shown.
                        spot.SetActive(true);
                    }
                }
            }
        }

        // check counters
        void Update()
        {

            // A counter is visible only while its dungeon's replay limit is reached. Ids that no
            // longer resolve to a Dungeon are skipped.
            for (int i = 0; i < counters.Count; ++i)
            {
                GameObject counter = counters[i];
                uint dungeon_id = counter.GetComponent<IdRef>().id;

                Dungeon d = WorldNavigator.FindDungeon(dungeon_id) as Dungeon;
                if (d != null)
                {
                    LimitId li = d.GetReplayLimit();
                    counter.SetActive(Limits.Reached(li));
                }
            }

            animation_manager.Update();
        }

        /// <summary>
        /// Runs each frame while the placeholder has a child. It snaps the first child to the
        /// placeholder's origin and disables its Animator. It also gives the child's background and
        /// label render-queue offsets 1 and 2 relative to the placeholder's parent widget, so both
        /// draw above that widget.
        /// </summary>
        void LateUpdate()
        {
            if (placeholder != null && placeholder.transform.childCount > 0)
            {
                placeholder.SetActive(true);
                GameObject deselected_pointer = placeholder.transform.GetChild(0).gameObject;
                deselected_pointer.transform.localPosition = Vector3.zero;

                Animator animator = deselected_pointer.GetComponent<Animator>();
                if (animator != null)
                    animator.enabled = false;

                if (deselected_pointer.transform.childCount > 0)
                {
                    GameObject bg = deselected_pointer.transform.GetChild(0).gameObject;
                    WidgetRenderQueue rq = bg.AddComponentOnce<WidgetRenderQueue>();
                    rq.target = placeholder.GetParent().GetComponent<UIWidget>();
                    rq.offset = 1;

                    GameObject label = bg.transform.GetChild(0).gameObject;
                    rq = label.AddComponentOnce<WidgetRenderQueue>();
                    rq.target = placeholder.GetParent().GetComponent<UIWidget>();
                    rq.offset = 2;
                }
            }
        }

        /// <summary>
        /// Priority order: the current dungeon first, then a recommended gate, then
        /// RecommendDungeon(true). highlight_gate is cleared first so a gate chosen earlier does
        /// not linger once a dungeon wins.
        /// </summary>
        public void RefreshHighlight()
        {
            highlight_gate = null;
            // first we try recommending last dungeon in progress

            highlight_dungeon = WorldNavigator.GetCurrentDungeon();
            if (highlight_dungeon!=null)
            {
                // all done
                return;
            }
            // highlight gates
            highlight_gate = WorldNavigator.RecommendGate();
            if (highlight_gate!=null)
            {
                // all done
                return;
            }

            // first thing we find is quest location, otherwise recommend an unaccessed normal dungeon
            // when choosing normal dungeons, we need to confirm enough stars are collected
            highlight_dungeon = WorldNavigator.RecommendDungeon(true);
        }

        public bool StarIsAnimated()
        {
            return (placeholder != null);
        }

        /// <summary>
        /// Does nothing while a star animation or centering is running. ignore_y forces centering
        /// regardless of the spot's height.
        /// </summary>
        public void FocusOnDungeonNow(BaseDungeon bd)
        {
            if (bd != null && 
                !StarIsAnimated() &&
                !CenteringIsActive())
            {
            HintDungeon(bd);
                CenterOnDungeon(bd, true);
            }
        }
        /// <summary>
        /// RefreshHighlight must run before Refresh, because Refresh reads the highlight to pick
        /// shining spots and to set highlight_spot, which is centered on just below.
        /// </summary>
        public void Start()
        {
            UI.MarkExclusive(this);
            UI.MarkAsFloater(this);
            CountersUI.Push();
            CountersUI.for_map = true;
            BoosterPanel.Push();
            BoosterPanel.SetVisible(false);

            RefreshHighlight();

            Refresh(false);

            if (!StarIsAnimated())
            {
                if (focus_on_dungeon != null)
                {
                    HintDungeon(focus_on_dungeon);
                    CenterOnDungeon(focus_on_dungeon);
                }
                else
                {
                    CenterOnSpot(highlight_spot);
                }
            }

            G.self.EnableLocationRendering(false);
            GAStats.SetScreen("Map");
        }

        /// <summary>
        /// Used as the completion callback for ai.Add and also called directly on each spot click;
        /// either way, HintDungeon can add a new arrow afterwards.
        /// </summary>
        void ResetArrow(Brain brain)
        {
            if (arrow_node != null)
                G.self.ai.Remove(arrow_node);
            arrow_node = null;
        }

        /// <summary>
        /// Skipped during the tutorial and while an arrow is already showing.
        /// </summary>
        void PointToPreviousDungeon()
        {
            if (G.self.in_tutorial)
                return;
            if (arrow_node != null)
                return;


            BaseDungeon d = WorldNavigator.RecommendDungeon(true);
            HintDungeon(d);
        }

        public void HintLocation(uint loc_id)
        {
            BaseDungeon d = WorldNavigator.FindDungeonForLocation(loc_id);
            Error.Verify(d != null);
            HintDungeon(d);
        }

        /// <summary>
        /// Loads the map_arrow script and sets the position of its first node, a Script_ShowVFX, to
        /// the spot path "map_window(Clone)/&lt;map id&gt;/icon". Treasure-search dungeons use
        /// "/dungeon_icon" instead. The script is then added to the AI.
        /// </summary>
        public void HintDungeon(BaseDungeon d)
        {
            ConfScript conf = G.conf.Get<ConfStandaloneScript>("@script/map_arrow").nodes;

            var s_show_vfx = conf.nodes[0] as Script_ShowVFX;
            string icon = "/icon";
            if (d is TreasureSearchDungeon)
                icon = "/dungeon_icon";
            s_show_vfx.pos.sval = "map_window(Clone)/" + d.GetMapId() + icon;

            arrow_node = G.self.ai.Add(conf, false, ResetArrow);
        }

        /// <summary>
        /// The spot is the child at the path stored in the location's map_id.
        /// </summary>
        public GameObject Loc2Spot(ProtoBaseLocation proto)
        {
            var spot = GetChild(proto.map_id);
            return spot;
        }

        public void CenterOnDungeon(BaseDungeon d, bool ignore_y=false)
        {
            CenterOnSpot(Loc2Spot(d.GetProtoId().AsConf<ProtoBaseLocation>()), ignore_y);
        }

        /// <summary>
        /// True if any UICenterOnChild under the window is enabled.
        /// </summary>
        bool CenteringIsActive()
        {
            bool res = false;
            gameObject.ForeachComponentR<UICenterOnChild>(c =>
            {
                if ((c as UICenterOnChild).enabled)
                    res = true;
            });
            return res;
        }

        /// <summary>
        /// Turns centering off 0.1 s after it was enabled, so it acts only briefly and
        /// CenteringIsActive reports false again.
        /// </summary>
        IEnumerator DisableCentering(UICenterOnChild uicoc)
        {
            yield return new WaitForSeconds(0.1f);
            uicoc.enabled = false;
        }

        /// <summary>
        /// Adds the spot's local y to its parent's local y. For example, 15 + 10 = 25 is above 20,
        /// so the spot is centered. Anything at or below 20 is centered only when ignore_y is set.
        /// </summary>
        static bool SpotIsAboveYThreshold(GameObject spot)
        {
            const float refY = 20.0f;
            var vec = spot.transform.localPosition;
            return vec.y + spot.transform.parent.localPosition.y > refY;
        }

        public void CenterOnSpot(GameObject spot, bool ignore_y=false)
        {
            if (spot != null)
            {
                if (ignore_y || SpotIsAboveYThreshold(spot))
                {
                    var uicoc = spot.AddComponentOnce<UICenterOnChild>();
                    uicoc.enabled = true;
                    StartCoroutine(DisableCentering(uicoc));
                }
            }
        }

        public void AnimatedRefresh()
        {
            RefreshHighlight();
            Refresh(true);
        }

        /// <summary>
        /// Fades the gate spot to alpha 0 over 0.5 s, then runs AnimatedRefresh. Since the gate is
        /// now opened, that refresh hides the gate spot and fades the clouds over the newly opened
        /// region.
        /// </summary>
        public void OpenGate(RegionGate gate)
        {
            GameObject spot = Loc2Spot(gate.proto);
            spot.GetChild("shining").SetActive(false);
            TweenAlpha tween = TweenAlpha.Begin(spot, 0.5f, 0);
            tween.method = UITweener.Method.EaseOut;
            tween.SetOnFinished(AnimatedRefresh);
        }

        /// <summary>
        /// The checks run in order: the tutorial restriction, then clicking the current location
        /// (which just closes the map), then handling by location type.
        /// </summary>
        public void OnSpot(GameObject go)
        {
            ResetArrow(null);
            ProtoBaseLocation base_loc = go.GetComponent<ConfComponent>().conf as ProtoBaseLocation;
            if(G.self.in_tutorial && base_loc.strid != "@location/fields/01_farmlands")
            {
                UI.ShowError(string.Empty, L.T("You need to clear wheat fields off the gremlins first!"));
                return;
            }
            if(G.self.curr_loc != null &&  G.self.curr_loc.proto.id == base_loc.id) // Opened on current dungeon
            {
                GAStats.SetScreen(G.self.curr_loc.GetScreenName());
                UI.Close(this);
                return;
            }
            if (base_loc is ProtoDungeon)
            {
                ProtoDungeon proto = base_loc as ProtoDungeon;
                // An incomplete previous dungeon gets an arrow hint, too few stars get an error,
                // and otherwise DungeonInfoUI opens. unlock_all skips both checks.
                if (!WorldNavigator.PreviousDungeonComplete(proto)&&!unlock_all)
                {
                    PointToPreviousDungeon();
                }
                else if (completion_info.stars_collected < proto.stars_required&&!unlock_all) 
                {
                    UI.ShowError(L.T("Can't enter"), L.T("You must earn more stars to enter this dungeon ({0} required)!", proto.stars_required));
                }
                else
                {
                    UI.Open<DungeonInfoUI>(ui => ui.dungeon = WorldNavigator.FindDungeon(base_loc.id) as Dungeon);
                }
            }
            else if (base_loc is ProtoTreasureSearchDungeon)
            {
                UI.Open<TreasureSearchInfoUI>(ui => {
                    ui.dungeon = WorldNavigator.FindDungeon(base_loc.id) as TreasureSearchDungeon;
                    // Lets the info window ask the map to hint a dungeon in a given region.
                    ui.onHighlightKeystonesEarn += OnHighlightKeystonesEarn;
                });
            }
            else if (base_loc is ProtoGate)
            {
                RegionGate gate = WorldNavigator.FindGate(base_loc.id);
                if (!gate.IsAvailable())
                {
                    PointToPreviousDungeon();
                } 
                else if (completion_info.CanOpenForFree(gate))
                {
                    // Free unlock when the stars already suffice, followed by the gate fade and
                    // animated refresh.
                    gate.Unlock(false);
                    OpenGate(gate);
                }
                else if (gate.proto.in_development > 0)
                {
                    UI.ShowError(L.T("Congratulations!"), L.T("You have reached the edge of the world...\n\nActually, the next location is still in development. Stay tuned!"));
                }
                else
                {
                    // Otherwise the paid unlock window opens for this gate.
                    UI.Open<MapUI.GateUnlockUI>(
                        ui=>ui.gate = gate
                        );
                }
            }
            else
            {
                // Non-dungeon, non-gate locations travel directly and close the map.
                G.self.TryGoToLocation(base_loc.id);
                UI.Close(this);
            }
        }

        /// <summary>
        /// Picks the first enterable dungeon with a map id in the region, falling back to the
        /// region's first such dungeon. For example, with A locked and B enterable the hint goes to
        /// B; with neither enterable it goes to A.
        /// </summary>
        private void OnHighlightKeystonesEarn(ProtoWorldRegion region)
        {
            Dungeon td = null;
            for (int j = 0; j < region.locations.Count; j++)
            {
                ProtoBaseLocation loc = G.conf.Get<ProtoBaseLocation>(region.locations[j]);
                if (loc.map_id.Length == 0)
                    continue;
                
                if (loc is ProtoDungeon)
                {
                    Dungeon d = WorldNavigator.FindDungeon(loc.id) as Dungeon;
                    if (td == null)
                        td = d;
                    if (completion_info.CanEnter(d))
                    {
                        td = d;
                        break;
                    }
                }
            }
            if (td != null)
            {
                HintDungeon(td);
            }
        }
        /// <summary>
        /// Paid gate unlock window. The gate field must be set through the UI.Open callback before
        /// Start runs, because Start reads it immediately.
        /// </summary>
        public class GateUnlockUI : UIWindow<GateUnlockUI>
        {
            public static readonly string[] PREFABS = new string[]
            {
                "map_unlock",
                "location_banners"
            };
            public RegionGate gate;
            /// <summary>
            /// Computed in Start and opened by the "Earn more" button.
            /// </summary>
            Dungeon recommended_dungeon;

            void Start()
            {
                UI.MarkAsFloater(this);
                UI.MarkExclusive(this);
                MakeButton("close_btn", CloseSelf);
                var btn_earn = MakeButton("btn_earn", Replay);
                btn_earn.SetText(L.T("Earn more"), "txt_earn");
                var btn_unlock = MakeButton("btn_unlock", UnlockPaid);
                btn_unlock.SetText(L.T("Unlock"), "txt_unlock");
                btn_unlock.SetText(gate.proto.cost.ToString(), "txt_price");

                UI.SetAtlasIcon(GetChild("banner"), gate.proto.banner_sprite);

                GameCompletionInfo info = WorldNavigator.CalculateCompletion();

                GetChild("txt_title").SetText(string.Format(L.T("Unlock {0}"), gate.proto.name));
                GetChild("txt_stars").SetText(string.Format("{0}/{1}", info.stars_collected, gate.proto.stars_required));
                recommended_dungeon = WorldNavigator.RecommendDungeon(false, true) as Dungeon;
                GetChild("txt_location").SetText(L.T("You need to earn more stars to unlock this region"));
            }

            void Replay(GameObject go)
            {
                UI.Open<DungeonInfoUI>(ui => ui.dungeon = recommended_dungeon);
                CloseSelf();
            }

            /// <summary>
            /// If the paid unlock fails, the window stays open. On success it closes, plays the
            /// gate-open animation on the map if the map is open, and then attempts a local save.
            /// </summary>
            void UnlockPaid(GameObject go)
            {
                if (!gate.Unlock(true))
                    return;

                CloseSelf();
                MapUI map = UI.Find<MapUI>();
                if (map != null)
                {
                    map.OpenGate(gate);
                }
                G.self.TrySaveLocal();
            }
        }
    }
}
