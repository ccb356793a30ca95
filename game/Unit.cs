using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace game
{
    /// <summary>
    /// A creature of a location (the hero is one too, see Character): its proto, the pooled
    /// components that make it fight, think and walk (combat, AI brain, memory, abilities,
    /// equipment, status effects, modifiers, path seeker), and the state the script nodes read and
    /// change: goal position, flags, nav tags, messages, targetability, death.
    /// </summary>
    public class Unit : EntityRoot, IReleasable, IReusable
    {
        /// <summary>
        /// A position the unit is told to walk to; empty when it has none.
        /// </summary>
        public class GoalPos
        {
            bool is_set;
            Vector3 pos;

            public void Set(Vector3 p)
            {
                pos = p;
                is_set = true;
            }

            public Vector3 Get()
            {
                return pos;
            }

            public bool Empty()
            {
                return !is_set;
            }

            public void Unset()
            {
                is_set = false;
            }
        }

        public delegate void OnDamageCb(DamageInfo damage);
        public OnDamageCb OnDamage;

        public ProtoUnit proto { get; private set; }
        public CombatUnit combat { get; private set; }
        public AI ai { get; private set; }
        public Memory memory { get; private set; }
        public Abilities abilities { get; private set; }
        public Equipment equipment { get; private set; }
        public Inventory inventory { get; private set; }
        public Boosters boosters { get; private set; }
        public BoosterIconManager booster_icons { get; private set; }
        public StatusEffects stat_effects { get; private set; }
        public Modifiers modifiers { get; private set; }
        public ScriptActions actions { get; private set; }
        public LootItems loot { get; private set; }
        public ReusableSeeker seeker { get; private set; }
        public NavGridOccupation nav_guo { get; private set; }
        public Animator anim { get; private set; }
        public CharacterController controller { get; private set; }
        public CapsuleCollider col_capsule { get; private set; }
        public CapsuleCollider sel_capsule { get; private set; }
        public GameObject health_bar { get; private set; }

        public NavPath nav_path = new NavPath();
        public GoalPos goal_pos = new GoalPos();
        public Message.Queue messages = new Message.Queue();
        // Actions of the hero waiting for the current one to finish (see Character).
        public List<ActionTarget> tqueue = new List<ActionTarget>();

        // Effective flags: the proto's, changed by SetFlags and the flags pushed by guards and
        // status effects.
        public ConfUnitFlags flags = new ConfUnitFlags();
        ConfUnitFlags base_flags = new ConfUnitFlags();
        List<ConfUnitFlags> pushed_flags = new List<ConfUnitFlags>();

        public bool is_boss;
        public uint ntag;
        public BattleArena spawn_arena;
        public float mass = 1f;
        public int hit_count;
        public uint interrupt_stamp;
        public bool is_dead;
        public int nav_tags_bits;

        bool world_registered;
        bool base_can_be_target = true;
        int non_target_stack;
        int tapped_frame = -1;
        float scale_ = 1f;

        // Stuck detection: a unit asked to move that stays within STUCK_DIST for STUCK_TIME.
        static readonly float STUCK_TIME = 1f;
        static readonly float STUCK_DIST = 0.1f;
        bool move_requested;
        float stuck_timer;
        Vector3 stuck_check_pos;
        bool is_stuck;

        static readonly FieldInfo[] FLAG_FIELDS = typeof(ConfUnitFlags).GetFields(BindingFlags.Public | BindingFlags.Instance);

        public EnumParty party
        {
            get { return combat.party; }
            set { combat.party = value; }
        }

        public bool can_be_target
        {
            get { return combat.can_be_target; }
        }

        /// <summary>
        /// Scales the model and the combat radius with it.
        /// </summary>
        public float scale
        {
            get { return scale_; }
            set {
                scale_ = value;
                transform.localScale = Vector3.one * value;
                combat.ScaleRaduis(value);
            }
        }

        public bool is_active
        {
            get { return !is_dead && gameObject.activeInHierarchy; }
        }

        public bool is_disabled
        {
            get { return ai.state == EnumScriptState.DISABLED; }
        }

        /// <summary>
        /// Alive and present: the unit can be fought, talked to and waited for.
        /// </summary>
        public bool is_interactive
        {
            get {
                return is_active && combat.HP > 0 &&
                    ai.state != EnumScriptState.DEAD && ai.state != EnumScriptState.DYING;
            }
        }

        /// <summary>
        /// The unit's own state back to a fresh one (its components are purged by Init).
        /// </summary>
        public virtual void Purge()
        {
            is_dead = false;
            is_boss = false;
            ntag = 0;
            spawn_arena = null;
            hit_count = 0;
            interrupt_stamp = 0;
            non_target_stack = 0;
            base_can_be_target = true;
            tapped_frame = -1;
            scale_ = 1f;
            OnDamage = null;
            messages.Clear();
            goal_pos.Unset();
            tqueue.Clear();
            nav_path.Release();
            ResetIsStuck();
        }

        public void Init(ProtoUnit _proto)
        {
            proto = _proto;
            Purge();
            is_boss = proto.is_boss > 0;
            mass = proto.mass;

            anim = EnsureComponent<Animator>();
            controller = EnsureComponent<CharacterController>();
            var capsules = GetComponents<CapsuleCollider>();
            col_capsule = capsules.Length > 0 ? capsules[0] : NewComponent<CapsuleCollider>();
            sel_capsule = capsules.Length > 1 ? capsules[1] : NewComponent<CapsuleCollider>();
            controller.enabled = true;
            col_capsule.enabled = true;
            sel_capsule.enabled = true;

            // Every component is taken first, so whatever a purge or init below sets off finds
            // them all in place.
            ai = ReuseComponent<AI>();
            memory = ReuseComponent<Memory>();
            combat = ReuseComponent<CombatUnit>();
            modifiers = ReuseComponent<Modifiers>();
            stat_effects = ReuseComponent<StatusEffects>();
            actions = ReuseComponent<ScriptActions>();
            loot = ReuseComponent<LootItems>();
            inventory = ReuseComponent<Inventory>();
            equipment = ReuseComponent<Equipment>();
            abilities = ReuseComponent<Abilities>();
            boosters = ReuseComponent<Boosters>();
            booster_icons = ReuseComponent<BoosterIconManager>();
            seeker = ReuseComponent<ReusableSeeker>();
            nav_guo = ReuseComponent<NavGridOccupation>();

            ai.Reset();
            memory.Init(ai.brain.memory);
            combat.Purge();
            modifiers.Purge();
            stat_effects.Purge();
            stat_effects.SetTweaks(proto.status_effect_tweaks);
            actions.Init(proto.actions);
            loot.Purge();
            inventory.Purge();
            inventory.Init((int)proto.inventory_capacity, 18, 3, this is Character ? "@config/inventory_upgrade/player" : null);
            equipment.Purge();
            for (int i = 0; i < proto.equipment_slots.Count; ++i)
                equipment.AddSlot(proto.equipment_slots[i]);
            abilities.Purge();
            boosters.Purge();
            booster_icons.Purge();

            combat.Init(proto.level, proto.max_health, CalcCombatRadius());
            combat.move_speed_base = proto.move_speed_per_sec;

            seeker.Purge();
            nav_guo.Purge();
            nav_guo.auto_update = proto.update_guo == 1;
            nav_guo.bounds_coeff = proto.bounds_coeff_guo;

            nav_tags_bits = 0;
            for (int i = 0; i < proto.nav_tags.Count; ++i)
                nav_tags_bits = nav_tags_bits.BitSet((int)proto.nav_tags[i], true);
            if (nav_tags_bits == 0)
                nav_tags_bits = nav_tags_bits.BitSet((int)EnumNavTag.ALL, true);
            seeker.traversableTags.tagsSet = nav_tags_bits;

            ResetFlags();

            // The default weapon goes into the weapon slot when no item holds it.
            equipment.SetDefaultWeapon(proto.default_weapon);
            // (an ability set for the weapon held, also for a unit whose abilities are never loaded)
            abilities.Refresh();
            modifiers.Add(proto.modifiers);
            combat.Refresh();
            combat.MaxHP();

            if (!string.IsNullOrEmpty(proto.health_bar_prefab) && health_bar == null)
            {
                health_bar = ReuseGameObject(proto.health_bar_prefab);
                UI.ChangeParent(health_bar, UI.location_layer);
            }

            if (!proto.script.IsEmpty())
                ai.Init(proto.script);
            world_registered = true;
        }

        public override void OnRelease()
        {
            Interrupt();
            nav_path.Release();
            messages.Clear();
            tqueue.Clear();
            OnDamage = null;
            pushed_flags.Clear();

            if (health_bar != null)
            {
                ReleaseGameObject(health_bar);
                health_bar = null;
            }

            EntityComponent.Release(ai);
            EntityComponent.Release(combat);
            EntityComponent.Release(memory);
            EntityComponent.Release(modifiers);
            EntityComponent.Release(stat_effects);
            EntityComponent.Release(actions);
            EntityComponent.Release(loot);
            EntityComponent.Release(abilities);
            EntityComponent.Release(equipment);
            EntityComponent.Release(inventory);
            EntityComponent.Release(boosters);
            EntityComponent.Release(booster_icons);
            EntityComponent.Release(nav_guo);
            EntityComponent.Release(seeker);
        }

        /// <summary>
        /// Drops the units that finished dying (is_dead) from the location and gives them back to
        /// the pool.
        /// </summary>
        public static void UpdateAll()
        {
            var units = G.self.units;
            for (int i = units.Count; i-- > 0; )
            {
                Unit u = units[i];
                if (u == null)
                {
                    units.RemoveAt(i);
                    continue;
                }
                if (!u.is_dead || u == G.self.player)
                    continue;
                units.RemoveAt(i);
                u.combat.Unregister();
                Entity.Release(u);
            }
        }

        public void Update()
        {
            if (proto == null)
                return;

            // Any way the hit points reached zero (hits, damage over time, Kill) ends the same;
            // a fallen unit being revived (the brain restores its health) is left to it.
            if (combat.HP == 0 && !is_dead && ai.state != EnumScriptState.DEAD && ai.state != EnumScriptState.REVIVE)
                Die(combat.last_hitter.ptr);

            if (move_requested)
            {
                stuck_timer += Time.deltaTime;
                if (stuck_timer >= STUCK_TIME)
                {
                    is_stuck = (transform.position - stuck_check_pos).sqrMagnitude < STUCK_DIST * STUCK_DIST;
                    stuck_timer = 0f;
                    stuck_check_pos = transform.position;
                }
                move_requested = false;
            }
            else
            {
                stuck_timer = 0f;
                stuck_check_pos = transform.position;
            }
        }

        public void LateUpdate()
        {
            if (health_bar == null || proto == null)
                return;
            bool show = is_interactive && !flags.hide_health_bar.Yes();
            if (health_bar.activeSelf != show)
                health_bar.SetActive(show);
            if (show && G.self.wcamera != null && UI.camera != null)
            {
                Vector3 spos = G.self.wcamera.camera.WorldToScreenPoint(transform.position + new Vector3(0f, (float)proto.health_bar_position, 0f));
                health_bar.transform.position = UI.camera.ScreenToWorldPoint(spos);
            }
        }

        protected GameObject ReuseGameObject(string prefab)
        {
            return Entity.ReuseGameObject(prefab);
        }

        protected void ReleaseGameObject(GameObject go)
        {
            Entity.ReleaseGameObject(go);
        }

        public float CalcCombatRadius()
        {
            if (proto != null && proto.radius > 0f)
                return proto.radius;
            return controller != null ? controller.radius : 0.5f;
        }

        public ProtoWeapon GetWeapon()
        {
            return equipment.GetWeapon();
        }

        // -- combat

        public AttackInfo NewAttack(bool weapon = false)
        {
            return combat.NewAttack(weapon);
        }

        /// <summary>
        /// Lets combat resolve the hit, then shows it (hit prefab, sound, floating text), runs the
        /// injected script on a landed hit, reports it through OnDamage and starts dying at zero
        /// hit points. Dead or invincible units take nothing.
        /// </summary>
        public DamageInfo GetHit(HitInfo hit)
        {
            DamageInfo res = default(DamageInfo);
            if (is_dead || ai.state == EnumScriptState.DEAD)
                return res;

            if (flags.is_invincible.Yes())
            {
                res.status = DamageStatus.BLOCK;
                res.hitter = hit.inflictor;
                res.weapon = hit.weapon;
                combat.UpdateHitter(hit.inflictor);
            }
            else
            {
                res = combat.GetHit(hit);
            }

            bool landed = res.status == DamageStatus.HIT || res.status == DamageStatus.CRIT;
            if (landed)
                ++hit_count;

            ShowHit(hit, res, landed);

            if (landed && !hit.inject_script.IsEmpty())
                ai.AddUnique(hit.inject_script, hit.inject_force, null, hit.inflictor);

            if (OnDamage != null)
                OnDamage(res);

            if (combat.HP == 0)
                Die(hit.inflictor, res.weapon);

            return res;
        }

        void ShowHit(HitInfo hit, DamageInfo res, bool landed)
        {
            if (landed && !string.IsNullOrEmpty(hit.prefab_hit))
            {
                VFX vfx = VFX.Create(hit.prefab_hit);
                vfx.transform.position = transform.position + controller.center;
                vfx.Init();
            }

            if (!hit.mute_sfx)
            {
                ConfSound snd = null;
                if (res.status == DamageStatus.HIT) snd = hit.sfx.hit;
                else if (res.status == DamageStatus.CRIT) snd = hit.sfx.crit;
                else if (res.status == DamageStatus.DODGE) snd = hit.sfx.dodge;
                else if (res.status == DamageStatus.BLOCK) snd = hit.sfx.block;
                if (snd != null && snd.HasClip())
                    Sound.Play(gameObject, transform.position, snd);
                if (landed)
                    Sound.Play(gameObject, transform.position, proto.sound_damage);
            }

            if (!hit.show_ftext || !is_active)
                return;
            if (res.status == DamageStatus.HIT)
                MakeHitFText(res.int_value.ToString(), EnumFTextStyle.HIT);
            else if (res.status == DamageStatus.CRIT)
                MakeHitFText(res.int_value.ToString(), EnumFTextStyle.CRITICAL_HIT);
            else if (res.status == DamageStatus.DODGE)
                MakeHitFText(L.T("Dodge"), EnumFTextStyle.INFO);
            else if (res.status == DamageStatus.BLOCK)
                MakeHitFText(L.T("Blocked"), EnumFTextStyle.INFO);
        }

        public void MakeHitFText(string text, EnumFTextStyle style)
        {
            FText.Create(text, transform.position + new Vector3(0f, (float)proto.health_bar_position, 0f), style);
        }

        /// <summary>
        /// The unit's brain takes over from here (state DEAD: death animation, loot, experience,
        /// UnitDie); the killer is credited and nobody targets the unit any more.
        /// </summary>
        void Die(GameObject killer, bool by_weapon = false)
        {
            if (ai.state == EnumScriptState.DEAD)
                return;

            Interrupt();
            abilities.StopAllActive();
            stat_effects.StopAll();
            combat.Unregister();
            ai.state = EnumScriptState.DEAD;

            CombatUnit kc = killer != null ? killer.GetComponent<CombatUnit>() : null;
            if (kc != null)
            {
                kc.kills++;
                kc.last_killed_unit_hp = combat.HP_MAX;
                if (by_weapon)
                    kc.weapon_kills++;
            }
            Sound.Play(gameObject, transform.position, proto.sound_defeat);
        }

        /// <summary>
        /// Takes all the unit's hit points at once; nobody is credited with the kill.
        /// </summary>
        public DamageInfo Kill()
        {
            DamageInfo res = combat.Kill();
            Die(null);
            return res;
        }

        /// <summary>
        /// Runs a standalone script (by strid) in the unit's brain beside its own.
        /// </summary>
        public bhl.BehaviorTreeNode InjectStandaloneScript(string strid, Brain.OnCompleteCb cb = null, GameObject inflictor = null)
        {
            return ai.Add(G.conf.Get<ConfStandaloneScript>(strid).nodes, false, cb, inflictor);
        }

        public void PlayAttackSfx(GameObject src, ConfSound sound)
        {
            Sound.Play(src, transform.position, sound);
        }

        public List<Unit> GetUnitsByMatcher(ConfMatcher matcher)
        {
            return ScriptUtils.GetUnitsByMatcher(this, matcher);
        }

        /// <summary>
        /// Marks the unit as (not) targetable; a temporary non-target mark (IncNonTargetStack)
        /// wins while held. With release_attackers, units aiming at it drop it.
        /// </summary>
        public void MarkCanBeTarget(bool can, bool release_attackers)
        {
            base_can_be_target = can;
            RefreshCanBeTarget(release_attackers);
        }

        public void IncNonTargetStack()
        {
            ++non_target_stack;
            RefreshCanBeTarget(true);
        }

        public void DecNonTargetStack()
        {
            if (non_target_stack > 0)
                --non_target_stack;
            RefreshCanBeTarget(false);
        }

        void RefreshCanBeTarget(bool release_attackers)
        {
            combat.can_be_target = base_can_be_target && non_target_stack == 0;
            if (combat.can_be_target || !release_attackers)
                return;
            var units = G.self.units;
            for (int i = 0; i < units.Count; ++i)
            {
                if (units[i] != this && units[i].combat.cutarget == combat)
                    units[i].combat.cutarget = null;
            }
        }

        /// <summary>
        /// Takes the unit in or out of the location's world: combat targeting and the unit list.
        /// </summary>
        public void RegisterInWorld(bool on)
        {
            if (on == world_registered)
                return;
            world_registered = on;
            if (on)
            {
                combat.Register();
                if (!G.self.units.Contains(this))
                    G.self.units.Add(this);
            }
            else
            {
                combat.Unregister();
                G.self.units.Remove(this);
            }
        }

        public void Override(bhl.BehaviorTreeNode node, bool force_update = false, Brain.OnCompleteCb cb = null, GameObject inflictor = null)
        {
            ai.Override(node, cb, inflictor);
            if (force_update)
                ai.Run();
        }

        // -- flags

        static int DefaultFlag(string name)
        {
            switch (name)
            {
            case "is_invincible":
            case "ignore_obstacles":
            case "hide_health_bar":
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// add 0 sets the given flags (those not -1) as the unit's own; +1 pushes them over
        /// everything until the same flags are taken back with -1.
        /// </summary>
        public void SetFlags(ConfUnitFlags f, int add = 0)
        {
            if (add > 0)
            {
                pushed_flags.Add(f);
            }
            else if (add < 0)
            {
                int idx = pushed_flags.LastIndexOf(f);
                if (idx != -1)
                    pushed_flags.RemoveAt(idx);
            }
            else
            {
                for (int i = 0; i < FLAG_FIELDS.Length; ++i)
                {
                    int v = (int)FLAG_FIELDS[i].GetValue(f);
                    if (v != -1)
                        FLAG_FIELDS[i].SetValue(base_flags, v);
                }
            }
            RecalcFlags();
        }

        void RecalcFlags()
        {
            for (int i = 0; i < FLAG_FIELDS.Length; ++i)
            {
                var fi = FLAG_FIELDS[i];
                int v = (int)fi.GetValue(base_flags);
                if (v == -1)
                    v = DefaultFlag(fi.Name);
                for (int j = pushed_flags.Count; j-- > 0; )
                {
                    int p = (int)fi.GetValue(pushed_flags[j]);
                    if (p != -1)
                    {
                        v = p;
                        break;
                    }
                }
                fi.SetValue(flags, v);
            }
        }

        /// <summary>
        /// True when every flag given (not -1) has that value now.
        /// </summary>
        public bool CheckFlags(ConfUnitFlags f)
        {
            for (int i = 0; i < FLAG_FIELDS.Length; ++i)
            {
                int v = (int)FLAG_FIELDS[i].GetValue(f);
                if (v == -1)
                    continue;
                if ((int)FLAG_FIELDS[i].GetValue(flags) != v)
                    return false;
            }
            return true;
        }

        public void ResetFlags()
        {
            pushed_flags.Clear();
            base_flags.reset();
            if (proto != null)
                SetFlags(proto.flags);
            else
                RecalcFlags();
        }

        // -- navigation

        public void SetNavTag(EnumNavTag tag, bool on)
        {
            nav_tags_bits = nav_tags_bits.BitSet((int)tag, on);
            if (seeker != null)
                seeker.traversableTags.tagsSet = nav_tags_bits;
        }

        public bool HasNavTag(EnumNavTag tag)
        {
            return nav_tags_bits.BitIsSet((int)tag);
        }

        /// <summary>
        /// The navigation node under the unit.
        /// </summary>
        public Pathfinding.NNInfo GetNavTile()
        {
            return G.self.astar.GetNearest(transform.position);
        }

        public void SetGoPos(Vector3 p)
        {
            goal_pos.Set(p);
        }

        public bool HasGoPos()
        {
            return !goal_pos.Empty();
        }

        public bool GetGoPos(ref Vector3 p)
        {
            if (goal_pos.Empty())
                return false;
            p = goal_pos.Get();
            return true;
        }

        public void UnsetGoPos()
        {
            goal_pos.Unset();
        }

        /// <summary>
        /// Sends the unit toward a point of the view (the camera centre) it has left.
        /// </summary>
        public void GoToView(Vector3 pos)
        {
            SetGoPos(PosUtils.CapNavPosition(pos, nav_tags_bits));
        }

        public void TeleportTo(Vector3 pos)
        {
            transform.position = pos;
            nav_path.Release();
            ResetIsStuck();
        }

        /// <summary>
        /// Stops what the unit does (its walk, its goal); nodes watching interrupt_stamp notice.
        /// </summary>
        public void Interrupt()
        {
            ++interrupt_stamp;
            nav_path.Release();
            goal_pos.Unset();
        }

        /// <summary>
        /// A step that obstacles stop (through the character controller).
        /// </summary>
        public void Move(Vector3 delta)
        {
            move_requested = true;
            if (controller != null && controller.enabled)
                controller.Move(delta);
            else
                transform.position += delta;
        }

        /// <summary>
        /// Moves to pos unless it leaves the walkable area; pushes of scripts go through here.
        /// </summary>
        public void MoveToPos(Vector3 pos)
        {
            if (!flags.ignore_obstacles.Yes() && G.self.astar != null && !PosUtils.IsTraversablePosition(pos, nav_tags_bits))
                return;
            Move(pos - transform.position);
        }

        public void SetSpawnPos(Vector3 pos, Quaternion rot, bool randomize)
        {
            if (randomize)
            {
                Vector2 r = UnityEngine.Random.insideUnitCircle * 1.5f;
                pos = PosUtils.CapNavPosition(pos, pos + new Vector3(r.x, 0f, r.y), nav_tags_bits);
            }
            transform.position = pos;
            transform.rotation = rot;
            ResetIsStuck();
        }

        public bool IsStuck()
        {
            return is_stuck;
        }

        public void ResetIsStuck()
        {
            is_stuck = false;
            stuck_timer = 0f;
            move_requested = false;
            stuck_check_pos = transform.position;
        }

        // -- world and input

        // Sent by the UI camera when the unit's selection collider is tapped.
        void OnClick()
        {
            tapped_frame = Time.frameCount;
        }

        public bool IsTapped()
        {
            return tapped_frame >= 0 && Time.frameCount - tapped_frame <= 1;
        }

        /// <summary>
        /// True while the unit stands inside the object's collider.
        /// </summary>
        public bool IsTriggered(GameObject collider_go)
        {
            if (collider_go == null || collider_go.collider == null)
                return false;
            Bounds b = collider_go.collider.bounds;
            Vector3 p = transform.position;
            p.y = b.center.y;
            return b.Contains(p);
        }

        public void MakeClickable(bool on)
        {
            sel_capsule.enabled = on;
        }

        public void MakeCollideable(bool on)
        {
            col_capsule.enabled = on;
            controller.enabled = on;
        }

        public Bounds GetBounds()
        {
            return controller.bounds;
        }

        /// <summary>
        /// The box around the unit's visible model, or its body when it has none.
        /// </summary>
        public Bounds GetBoundsPrecise()
        {
            var rs = GetComponentsInChildren<Renderer>();
            if (rs.Length == 0)
                return GetBounds();
            Bounds b = rs[0].bounds;
            for (int i = 1; i < rs.Length; ++i)
            {
                b.Encapsulate(rs[i].bounds.min);
                b.Encapsulate(rs[i].bounds.max);
            }
            return b;
        }

        // -- looks

        public void ShowShadow(bool show)
        {
            GameObject shadow = gameObject.FindChild("shadow");
            if (shadow != null)
                shadow.SetActive(show);
        }

        /// <summary>
        /// Replaces the health bar by one made from the prefab (none for an empty name).
        /// </summary>
        public void SetHealthBarPrefab(string prefab)
        {
            if (health_bar != null)
            {
                ReleaseGameObject(health_bar);
                health_bar = null;
            }
            if (string.IsNullOrEmpty(prefab))
                return;
            health_bar = ReuseGameObject(prefab);
            UI.ChangeParent(health_bar, UI.location_layer);
        }

        public void SetLighting(bool on)
        {
            gameObject.MatSetProperty("_Lighting", on ? 1f : 0f);
        }

        public void SetAlpha(float alpha)
        {
            gameObject.MatSetAlpha(alpha);
        }

        public void SetColor(Color c)
        {
            gameObject.MatSetColor(c);
        }

        public void SetRimColor(float power, Color c)
        {
            gameObject.MatSetRimColor(power, c);
        }

        public void Outline(bool on)
        {
            gameObject.MatOutline(on);
        }

        public void SetOutlineColor(float width, Color c)
        {
            gameObject.MatSetProperty("_OutlineWidth", width);
            gameObject.ForeachMaterialWithProperty("_OutlineColor", m => m.SetColor("_OutlineColor", c));
        }

        // -- hero helpers used when the unit is put to sleep or revived

        public void StopAbilities()
        {
            abilities.StopAllActive();
        }

        public void ResetHoldAbilities()
        {
            abilities.ResetHoldAbilities();
        }

        /// <summary>
        /// Restarts the unit's own script from scratch.
        /// </summary>
        public void RebootBrain()
        {
            ai.Stop();
            if (!proto.script.IsEmpty())
                ai.Init(proto.script);
        }
    }
}
