/*
 * Wraps one loaded game location: it builds the scene objects from a prototype (one prefab, or an
 * empty root with part prefabs beneath it), then wires up the audio objects and an optional
 * ground-baking component, and OnRelease hands them back. Enter starts the location's inline
 * behavior script, counts its arena activations and turns on ambient sound; Leave removes the
 * script, clears the arenas and unbakes the ground. Arenas are created lazily by id, and the
 * active and previous arena are tracked. LogEnter and LogLeave send analytics events named from
 * the location's string id.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace game
{
    public class Location : EntityRoot
    {
        /// <summary>
        /// Counts the Node_Script_ActivateArena leaves it is shown; push, pop and internal-node
        /// visits do nothing.
        /// </summary>
        private class ArenasCounter : bhl.BehaviorVisitor
        {
            public int arenas_count { get; private set; }

            public void push()
            {
 
            }

            public void pop()
            {
 
            }

            public void visit(bhl.BehaviorTreeNode node)
            {
                if (node is Node_Script_ActivateArena)
                {
                    arenas_count++;
                }
            }

            public void visit(bhl.BehaviorTreeInternalNode node)
            {
 
            }
        }

        public ProtoLocation proto { get; private set; }
        public GameObject audio_source { get; private set; }
        public GameObject ambient_source { get; private set; }
        public GameObject audio_clips { get; private set; }
        public BattleArena active_arena { get; private set; }
        public BattleArena previous_arena { get; private set; }
        /// <summary>
        /// Every arena created since Enter; Leave unrestricts each of them and then clears the
        /// list.
        /// </summary>
        public List<BattleArena> arenas = new List<BattleArena>();
        public uint level { get; private set; }

        private bhl.BehaviorTreeNode script;
        private global::GroundBake ground_bake;
        /// <summary>
        /// Lazy caches derived from proto.strid on first read of short_name and high_lvl_name.
        /// </summary>
        string short_name_ = null;
        string high_lvl_name_ = null;

        public string short_name
        {
            get {
                // Strips the prefix and lowercases; "@location/Fields/01_Farmlands/A_Level_01"
                // becomes "fields/01_farmlands/a_level_01".
                if (short_name_ == null)
                    short_name_ = proto.strid.Replace("@location/", string.Empty).ToLower();

                return short_name_;
            }
        }

        public string high_lvl_name
        {
            get {
                if (high_lvl_name_ == null) {
                    // Keeps only the first path segment, "fields" for the example above; Split
                    // returns at least one element.
                    var arr = proto.strid.Replace("@location/", string.Empty).ToLower().Split('/');
                    if (arr.Length > 0) {
                        high_lvl_name_ = arr[0];
                    }
                }
                return high_lvl_name_;
            }
        }

        /// <summary>
        /// A non-empty prefab wins. Otherwise an empty root is made and each part is instantiated
        /// and parented under it, with the "(Clone)" suffix removed so that lookups by name, such
        /// as the "audio" child in Init, find it.
        /// </summary>
        public static Location Assemble(ProtoLocation proto, uint level)
        {
            Location loc = null;
            if (proto.prefab.Length > 0)
            {
                loc = Entity.New<Location>(proto.prefab);
                loc.name = proto.strid;
            }
            else if (proto.parts.Count > 0 )
            {
                loc = Entity.New<Location>(string.Empty);
                loc.name = proto.strid;

                for (int i = 0; i < proto.parts.Count; ++i)
                {
                    GameObject go = Entity.NewGameObject(proto.parts[i]);
                    go.name = go.name.Replace("(Clone)", string.Empty);
                    go.transform.parent = loc.transform;
                }
            }

            // Init runs after the children exist, because it searches them for the audio child and
            // GroundBake.
            loc.Init(proto);
            loc.level = level;
            return loc;
        }

        public static void Deassemble(Location loc)
        {
            Entity.Destruct(loc);
        }

        public void Init(ProtoLocation _proto)
        {
            proto = _proto;

            // A prefab location plays audio from its own root; a location built from parts needs a
            // child named "audio".
            if (proto.prefab.Length > 0)
            {
                audio_source = gameObject;
                audio_clips = gameObject;
            }
            else
            {
                audio_source = transform.FindChild("audio").gameObject;
                audio_clips = audio_source;
            }

            // Takes a pooled audio object and sets panLevel to 0 (fully 2D); OnRelease sets
            // panLevel back to 1 and the name back to "temp_audio" before returning it.
            ambient_source = Entity.ReuseGameObject(Assets.R("temp_audio"));
            ambient_source.name = "ambient";
            ambient_source.transform.position = audio_source.transform.position;
            AudioSource asource = ambient_source.GetComponent<AudioSource>();
            asource.panLevel = 0;

            ground_bake = gameObject.GetComponentInChildren<global::GroundBake>();

            // An error is logged only when a "ground" child exists without the component;
            // locations without ground stay silent.
            if (ground_bake == null)
                if (Extensions.FindChild(gameObject, "ground") != null)
                    Log.Error("GroundBake component not found");
        }

        public void BakeGround()
        {
            if (ground_bake != null)
                ground_bake.Bake();
        }

        public void UnbakeGround()
        {
            if (ground_bake != null)
                ground_bake.Unbake();
        }

        /// <summary>
        /// Returns the pooled ambient object in its default state, destroys the bake component and
        /// drops the prototype.
        /// </summary>
        public override void OnRelease()
        {
            if (ambient_source != null)
            {
                AudioSource asource = ambient_source.GetComponent<AudioSource>();
                asource.panLevel = 1.0f;
                ambient_source.name = "temp_audio";
                Entity.ReleaseGameObject(ambient_source);
                ambient_source = null;
            }
            if (ground_bake != null)
            {
                EntityComponent.Destruct(ground_bake);
                ground_bake = null;
            }
            proto = null;
        }

        public int arenas_total { get; private set; }

        public void Enter()
        {
            // arenas_total is refreshed only when there is an inline script; otherwise it keeps
            // its earlier value.
            if (!proto.script_inline.IsEmpty())
            {
                script = G.self.ai.Add(proto.script_inline);
                ArenasCounter counter = new ArenasCounter();
                script.accept(counter);
                this.arenas_total = counter.arenas_count;
            }

            EnableAmbientSound(true);

            if (ground_bake != null)
                ground_bake.Bake();
        }

        public void EnableAmbientSound(bool enable)
        {
            if (enable)
            {
                // Plays proto.ambient_sound on the ambient object with the location's clip holder,
                // as a loop.
                Sound.Play(audio_clips, ambient_source, proto.ambient_sound, true);
            }
            else if (ambient_source != null)
            {
                AudioSource src = ambient_source.GetComponent<AudioSource>();
                if (src != null)
                    src.Stop();
            }
        }

        public BattleArena FindArena(string id)
        {
            for (int i = 0; i < this.arenas.Count; i++)
            {
                if (this.arenas[i].id == id)
                {
                    return this.arenas[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Reuses an arena with the same id but moves it to the given transform; a new one is
        /// marked additional.
        /// </summary>
        public BattleArena ActivateAdditionalArena(string id, Transform transform)
        {
            BattleArena arena = FindArena(id);
            if (arena == null)
            {
                arena = CreateArena(id, transform, true);
            }
            else
            {
                arena.transform = transform;
            }
            return ActivateArena(arena);
        }

        public BattleArena ActivateArena(string id)
        {
            BattleArena arena = FindArena(id);
            if (arena == null)
            {
                // A new non-additional arena takes its transform from the GameObject that
                // ScriptUtils resolves from the id.
                arena = CreateArena(id);
            }
            return ActivateArena(arena);
        }

        BattleArena ActivateArena(BattleArena arena)
        {
            // The outgoing arena is kept as previous_arena before the new one becomes active.
            previous_arena = active_arena;
            active_arena = arena;
            return arena;
        }

        BattleArena CreateArena(string id, Transform transform, bool additional)
        {
            BattleArena arena = new BattleArena();
            arena.id = id;
            arena.transform = transform;
            arena.additional = additional;
            arenas.Add(arena);
            return arena;
        }

        BattleArena CreateArena(string id)
        {
           GameObject arena_go = ScriptUtils.ResolvePath(id);
            return CreateArena(id, arena_go.transform, false);
        }

        public void Leave()
        {
            // Walkable-area restrictions are lifted before the list is cleared, since the arenas
            // become unreachable afterwards.
            for (int i = 0; i < this.arenas.Count; i++)
            {
                this.arenas[i].UnrestrictWalkableArea();
            }

            this.arenas.Clear();
            active_arena = null;
            previous_arena = null;
            if (script != null)
            {
                G.self.ai.Remove(script);
                script = null;
            }

            if (ground_bake != null)
                ground_bake.Unbake();
        }

        public string GetScreenName()
        {
            return proto.id == G.TOWN_ID ? "Town" : high_lvl_name;
        }

        /// <summary>
        /// In town only the player profiles are refreshed. Elsewhere the tutorial-end event is sent
        /// once, on the given level, guarded by a flag in player memory that is set after logging.
        /// The tutorial start location logs a begin event, and every non-town level logs
        /// "/level/{short_name}/start".
        /// </summary>
        public void LogEnter()
        {
            GAStats.SetScreen(GetScreenName());

            if (G.self.IsInTown())
            {
                AmpStats.UpdatePlayerInfo();
                NStats.UpdatePlayerInfo();
            }
            else
            {
                var inventory = G.self.player.inventory;
                // tutorial end (the tutorial's locations are named, not looked up: a bundle
                // may ship without them)
                if ((double)G.self.pmemory.GetOr(new VarName("TUTORIAL_END_LOGGED_TO_NSTATS"), (DynVal)0)
                    == (double)(DynVal)0 && proto.strid == "@location/fields/01_farmlands/a_level_01")
                {
                    NStats.EventBegin("tutorial/end");
                    AmpStats.Event("/tutorial/end");
                    NStats.LogResource(EnumStock.GOLD, (int)inventory.GetTotalAmount((uint)EnumStock.GOLD));
                    NStats.EventCommit();
                    G.self.pmemory.Add(new VarName("TUTORIAL_END_LOGGED_TO_NSTATS"), 1);
                    Adjust.trackEvent(AdjustEvent.TUTORIAL_COMPLETE);
                    MATSDK.MATBinding.MeasureEvent("TutorialComplete");
                }
                else if (proto.strid == "@location/fields/00_tutorial/start")
                {
                    NStats.Event("tutorial/begin", 1u);
                    AmpStats.Event("/tutorial/begin");
                }

                var locationName = string.Format("/level/{0}/start", short_name);
                NStats.Event(locationName, 1u);

                //Log level start
                AmpStats.Event(locationName);
            }
        }

        public void LogLeave(string result)
        {
            if (G.self.IsInTown())
                return;

            // Uses the HP recorded at victory when it is above 0, otherwise the player's current
            // HP.
            uint health = (G.self.level_stats.won_with_hp <= 0) ? G.self.player.combat.HP : G.self.level_stats.won_with_hp;
            var locationName = string.Format("/level/{0}/finish", short_name);
            var args = new StatArgs();
            args.Add("result", result);
            args.Add("arena", G.self.arena_num);
            args.Add("time_spent", G.self.level_stats.time_on_level);
            args.Add("potions_spent", G.self.level_stats.potions_spent);
            args.Add("health", health);
            AmpStats.Event(locationName, args);
        }

        public void SetLighting(bool value)
        {
            // Lighting is toggled only if the location has a "camera/light_buffer" child.
            GameObject light_buffer = gameObject.FindChild("camera/light_buffer");

            if (light_buffer)
                light_buffer.SetActive(value);
        }
    }
}
