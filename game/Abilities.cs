/*
 * Manages a character's ability loadout and the runtime state of its abilities. Gems sit in three
 * five-slot inventories (melee, ranged, magic), and the equipped weapon category decides which one
 * is live. Refresh rebuilds the flat `all` list from that set plus equipment-granted abilities,
 * carrying cooldowns across the rebuild through saved_cooldowns, which the next Update applies.
 * Use checks and pays costs, then MakeActive starts a script and registers it with the AI
 * component. Update counts cooldowns down each frame, and StopActive ends running abilities. The
 * remaining methods move gems between an inventory and the sets, enforcing weapon category and one
 * ability per group.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
    public class Abilities : EntityComponent, IReleasable, IReusable
    {
        public delegate void OnChangeCb();
        public delegate void OnUseCb(Ability ab);
        public delegate void OnAbilityStatusCb(EnumAbility ability, EnumAbilityStatus status);

        /// <summary>
        /// When true, Update keeps every healing ability pinned at its full cooldown, so it never
        /// becomes usable.
        /// </summary>
        public bool healing_disabled = false;

        public OnChangeCb OnChange;
        public OnUseCb OnUse;
        public OnAbilityStatusCb OnAbilityStatus;

        /// <summary>
        /// Global factor shared by every instance, applied in SetCooldown on top of the
        /// per-instance cooldown_reduction. It is stored as an ObscuredFloat from the anti-cheat
        /// library in use.
        /// </summary>
        public static ObscuredFloat cooldown_multiplier = 1.0f;

        public static readonly int MAX = 6;
        /// <summary>
        /// Each gem set has MAX - 1 = 5 slots, and InitSet sizes all three inventories with this
        /// value.
        /// </summary>
        public static readonly int SET_SIZE = MAX - 1;

        Inventory melee_set;
        Inventory ranged_set;
        Inventory magic_set;
        /// <summary>
        /// Points at whichever of the three sets matches the equipped weapon category. It is null
        /// only between Purge and the first Refresh.
        /// </summary>
        Inventory current_set;

        /// <summary>
        /// Positions in `all` that hold a real, usable ability; placeholder entries are left out.
        /// </summary>
        public List<int> valid_indices { get; private set; }
        public EnumEquipmentCategory current_category { get; private set; }
        /// <summary>
        /// A set can be selected while this is false, because Refresh falls back to melee_set
        /// whenever the category is NONE.
        /// </summary>
        public bool current_set_enabled => current_category != EnumEquipmentCategory.NONE && current_set != null;

        /// <summary>
        /// Flat list rebuilt by Refresh. Positions 0..TOTAL_SLOTS-1 mirror the current set's slots,
        /// and equipment abilities follow. At(idx) and Ability.index rely on this layout.
        /// </summary>
        List<Ability> all = new List<Ability>();
        /// <summary>
        /// Abilities whose scripts are currently running. Entries are added in MakeActive and
        /// removed in OnFinishActive.
        /// </summary>
        List<ActiveAbility> actives = new List<ActiveAbility>();

        public static ProtoAbility Proto(uint proto_id) => G.conf.Get<ProtoAbility>(proto_id);

        public ModVar cooldown_reduction = new ModVar(1.0f);
        /// <summary>
        /// Remaining cooldown in milliseconds keyed by proto id. Refresh fills it and Update
        /// consumes and clears it, so cooldowns survive the rebuilding of `all`.
        /// </summary>
        Dictionary<uint, uint> saved_cooldowns = new Dictionary<uint, uint>();

        /// <summary>
        /// One shared placeholder proto used for empty slots and out-of-stock consumables, so that
        /// positions in `all` stay aligned.
        /// </summary>
        ProtoAbility fake_empty_ability = new ProtoAbility();

        /// <summary>
        /// Sizes the set to SET_SIZE and subscribes Refresh, so any change to the set's contents
        /// rebuilds the ability list.
        /// </summary>
        private void InitSet(Inventory ab_set)
        {
            ab_set.Init(SET_SIZE, SET_SIZE, 0, null);
            ab_set.OnChange += Refresh;
        }

        /// <summary>
        /// Returns the component to a fresh state for reuse. It drops callbacks, counters and
        /// cooldown state, then obtains three inventories and initialises them as empty sets.
        /// </summary>
        public void Purge()
        {
            Reset();
            saved_cooldowns.Clear();
            cooldown_reduction.Reset();

            script_counters.Clear();
            current_category = EnumEquipmentCategory.NONE;
            current_set = null;

            OnChange = null;
            OnUse = null;
            OnAbilityStatus = null;

            // Reset above guarantees valid_indices exists, so this Clear cannot hit null.
            valid_indices.Clear();
            all.Clear();

            melee_set = this.ReuseComponent<Inventory>();
            ranged_set = this.ReuseComponent<Inventory>();
            magic_set = this.ReuseComponent<Inventory>();
            current_category = EnumEquipmentCategory.NONE;

            InitSet(melee_set);
            InitSet(ranged_set);
            InitSet(magic_set);
        }

        /// <summary>
        /// Releases the three set inventories that Purge obtained.
        /// </summary>
        public override void OnRelease()
        {
            Release(melee_set);
            Release(ranged_set);
            Release(magic_set);
        }

        /// <summary>
        /// Each set loads from its own item list. Refresh then rebuilds `all` from the loaded gems.
        /// </summary>
        public void Load(List<DataItem> data, uint companion_uid = 0)
        {
            melee_set.LoadNew(data, EnumItemList.ABILITIES_MELEE, (uint)SET_SIZE, companion_uid);
            ranged_set.LoadNew(data, EnumItemList.ABILITIES_RANGED, (uint)SET_SIZE, companion_uid);
            magic_set.LoadNew(data, EnumItemList.ABILITIES_MAGIC, (uint)SET_SIZE, companion_uid);
            Refresh();
        }

        /// <summary>
        /// Writes each set to its own item list, mirroring the list types used by Load.
        /// </summary>
        public void Save(List<DataItem> data, uint companion_uid = 0)
        {
            melee_set.Save(data, null, EnumItemList.ABILITIES_MELEE, companion_uid);
            ranged_set.Save(data, null, EnumItemList.ABILITIES_RANGED, companion_uid);
            magic_set.Save(data, null, EnumItemList.ABILITIES_MAGIC, companion_uid);
        }

        /// <summary>
        /// Counts placeholder entries too, not just usable abilities.
        /// </summary>
        public int Count => all.Count;

        /// <summary>
        /// Drops only the runtime list. The gem sets and saved cooldowns are untouched.
        /// </summary>
        public void Reset()
        {
            all.Clear();

            if (valid_indices == null)
            {
                valid_indices = new List<int>();
            }
            valid_indices.Clear();
        }

        /// <summary>
        /// Returns 0 when nothing is saved for this proto, and 0 never forces a cooldown in Update.
        /// </summary>
        uint GetSavedCooldown(Ability ab)
        {
            if (saved_cooldowns.ContainsKey(ab.proto.id))
            {
                var cd = saved_cooldowns[ab.proto.id];
                return cd;
            }
            return 0;
        }

        /// <summary>
        /// Returns true when every category in requires_eqipped is covered by some equipped item.
        /// List.Remove deletes one occurrence per match, so duplicated requirements need that many
        /// matching items: a requirement listing melee twice fails with only one melee item
        /// equipped. A null proto or an empty requirement list passes.
        /// </summary>
        static bool CheckIfRequiredItemsEquipped(ProtoGem proto, Equipment eq)
        {
            if (proto == null || proto.requires_eqipped.Count == 0)
            {
                return true;
            }

            var categories = new List<EnumEquipmentCategory>(proto.requires_eqipped);

            for (int i = 0; i < eq.slots.Count; ++i)
            {
                if (eq.slots[i].Empty())
                {
                    continue;
                }
                var itm = eq.slots[i].item.proto;
                for (int j = 0; j < itm.categories.Count; ++j)
                {
                    categories.Remove(itm.categories[j]);
                }
            }

            return categories.Count == 0;
        }

        /// <summary>
        /// Sums the rating of the valid gems in the first SET_SIZE slots of the current set;
        /// GetAsItem with NONE resolves to current_set.
        /// </summary>
        public uint TotalRating()
        {
            uint rating = 0;
            for (int i = 0; i < SET_SIZE; ++i)
            {
                var item = GetAsItem(i);
                if (item.IsValid())
                {
                    rating += ItemUpgrades.GetRating(item);
                }
            }
            return rating;
        }

        /// <summary>
        /// Empties the three gem sets and the runtime list. Cooldowns saved in saved_cooldowns are
        /// kept.
        /// </summary>
        public void Clear()
        {
            melee_set.Reset();
            ranged_set.Reset();
            magic_set.Reset();
            Reset();
        }

        /// <summary>
        /// Rebuilds `all` from scratch and then fires OnChange. It is also the OnChange handler of
        /// each set, which is why it takes an unused InventoryEvent.
        /// </summary>
        public void Refresh(InventoryEvent e = default)
        {
            // Cooldowns live on the Ability objects that Reset is about to discard, so they are
            // stashed by proto id first. Taking the max keeps a larger value that is still pending
            // from an earlier Refresh that Update has not yet applied.
            for (int i = 0; i < all.Count; i++)
            {
                var saved_cd = GetSavedCooldown(all[i]);
                saved_cooldowns[all[i].proto.id] = Math.Max(all[i].cooldown_ms, saved_cd);
            }

            Reset();

            var eq = this.EnsureComponent<Equipment>();

            current_category = eq.GetWeaponCategory();

            if (current_category == EnumEquipmentCategory.WEAPON_MELEE)
            {
                current_set = melee_set;
            }
            else if (current_category == EnumEquipmentCategory.WEAPON_RANGED)
            {
                current_set = ranged_set;
            }
            else if (current_category == EnumEquipmentCategory.WEAPON_MAGIC)
            {
                current_set = magic_set;
            }
            else
            {
                // Without a weapon category, the melee set still supplies abilities, while
                // current_set_enabled stays false.
                current_set = melee_set;
            }
            int index = 0;

            if (current_set != null)
            {
                for (int i = 0; i < current_set.TOTAL_SLOTS; ++i)
                {
                    var ab_slot = current_set.GetSlot(i);
                    // A gem stack with an id but no amount is cleared from the set.
                    if (ab_slot.proto_id != 0 && ab_slot.amount < 1)
                    {
                        current_set.SetItem(new Inventory.Index(i), new InventoryItem());
                    }

                    var ab = ab_slot.GetGemAbility();
                    Ability added_ab;
                    if (ab != null)
                    {
                        added_ab = Add(ab, index);
                    }
                    else
                    {
                        // An empty slot still takes a position in `all`, with index -1, so the
                        // slots that follow keep their position numbers.
                        added_ab = Add(fake_empty_ability, -1);
                    }

                    // Computed for placeholders as well. A null or non-gem proto yields true.
                    added_ab.required_items_equipped = CheckIfRequiredItemsEquipped(ab_slot.proto as ProtoGem, eq);

                    if (ab != null)
                    {
                        valid_indices.Add(index);
                    }
                    ++index;
                }
            }

            // Abilities granted by equipped items are appended after the gem slots, and `index`
            // keeps counting from TOTAL_SLOTS.
            HList<ProtoAbility> list = new HList<ProtoAbility>();
            eq.EnumAbilities(ref list);
            for (int i = 0; i < list.Count; ++i)
            {
                var item_ab = list[i];
                // A consumable-backed ability is listed only while the equipment holds at least
                // one of the consumed item. Otherwise a placeholder keeps its position.
                if (item_ab.consumes == 0 || (item_ab.consumes != 0 && eq.GetAmount(item_ab.consumes) > 0))
                {
                    Add(list[i], index);
                    valid_indices.Add(index);
                }
                else
                {
                    Add(fake_empty_ability, -1);
                }
                ++index;
            }

            if (OnChange != null)
            {
                OnChange();
            }
        }

        /// <summary>
        /// Appends without checking for duplicates, so several entries can share one proto, as
        /// every placeholder does.
        /// </summary>
        public Ability Add(ProtoAbility proto, int index = -1)
        {
            var ab = new Ability();
            ab.proto = proto;
            ab.index = index;
            all.Add(ab);
            return ab;
        }

        /// <summary>
        /// Uses a position in `all`, which is also what Ability.index and ActionTarget.ability_idx
        /// refer to.
        /// </summary>
        public Ability At(int idx)
        {
            if (idx >= all.Count)
                return null;
            return all[idx];
        }

        /// <summary>
        /// Returns the first entry with this proto id. Lookups by id therefore cannot tell apart
        /// two entries that share a proto.
        /// </summary>
        public Ability Find(uint ability_id)
        {
            for (int i = 0; i < all.Count; ++i)
            {
                if (all[i].proto.id == ability_id)
                {
                    return all[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Does nothing if no listed ability has this id.
        /// </summary>
        public void SetCooldown(uint ability_id)
        {
            Ability ab = Find(ability_id);
            if (ab == null)
            {
                return;
            }
            SetCooldown(ab);
        }

        /// <summary>
        /// Total = proto cooldown in seconds × 1000 × cooldown_reduction × cooldown_multiplier. For
        /// example, 8 s with a reduction of 0.75 and a multiplier of 1 gives 6000 ms. The remaining
        /// time is force_ms when it is in [0, total), otherwise total × total_time_mult.
        /// </summary>
        public void SetCooldown(Ability ab, float total_time_mult = 1.0f, int force_ms = -1)
        {
            ab.cooldown_total_ms = (uint)((float)ab.proto.cooldown * 1000 * cooldown_reduction.Get() * (float)cooldown_multiplier);
            // A zero total, from a zero proto cooldown or a zero factor, is raised to 1 ms.
            if (ab.cooldown_total_ms == 0)
            {
                ab.cooldown_total_ms = 1;
            }
            // A forced value at or above the total is ignored: force_ms 7000 against a total of
            // 6000 falls through to the multiplier branch.
            if (force_ms >= 0 && force_ms < ab.cooldown_total_ms)
            {
                ab.cooldown_ms = (uint)force_ms;
            }
            else
            {
                ab.cooldown_ms = (uint)(ab.cooldown_total_ms * total_time_mult);
            }
        }

        /// <summary>
        /// Starts cooldowns for every ability the item grants. Abilities not currently in `all` are
        /// skipped by the id overload.
        /// </summary>
        public void SetItemCooldowns(InventoryItem item)
        {
            var abs = item.EnumAbilities();
            for (int i = 0; i < abs.Count; ++i)
            {
                SetCooldown(abs[i].id);
            }
        }

        public Ability Get(uint ability_id)
        {
            var ab = Find(ability_id);
            return ab;
        }

        public Ability Find(EnumAbility ability)
        {
            for (int i = 0; i < all.Count; ++i)
            {
                if (all[i].proto.ability == ability)
                {
                    return all[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Coroutine run after a consumable is used. It waits one frame, and if the consumable's
        /// equipment slot is now empty, it equips the first inventory item that fits that slot and
        /// starts cooldowns for that item's abilities.
        /// </summary>
        IEnumerator EquipConsumableAlternative(Equipment eq, uint consumable_id)
        {
            yield return null;
            var consumable = G.conf.Get<ProtoStock>(consumable_id);
            var itm = consumable as ProtoItem;
            if (itm == null || itm.equipment_slot == EnumEquipmentSlot.none)
            {
                yield break;
            }
            var eslot = eq.FindSlot(itm.equipment_slot);
            if (eslot == null || !eslot.Empty())
            {
                // The slot is still occupied, so nothing needs replacing.
                yield break; //already equipped
            }
            var inv = EnsureComponent<Inventory>();

            var idx = inv.FindItemIdx(item =>
            {
                if (item.proto != null && item.proto.equipment_slot == itm.equipment_slot)
                {
                    return true;
                }
                return false;
            });
            if (!idx.valid)
            {
                yield break; //not found anything
            }
            var pi = inv.GetItem(idx).proto;
            if (pi == null)
            {
                yield break;
            }
            eq.EquipFromInventory(idx.i);
            for (var i = 0; i < pi.abilities.Count; ++i)
            {
                SetCooldown(pi.abilities[i]);
            }
        }

        /// <summary>
        /// A non-negative ability_idx selects by position in `all`; otherwise the ability is found
        /// by proto id. Returns false when nothing matches.
        /// </summary>
        public bool Use(ActionTarget at, bool primary_hint, ActiveAbility.OnFinishCb on_finish = null)
        {
            Ability ab;
            if (at.ability_idx >= 0)
            {
                ab = At(at.ability_idx);
                if (ab == null)
                {
                    return false;
                }
            }
            else
            {
                ab = Find(at.ability.id);
                if (ab == null)
                {
                    return false;
                }
            }
            return Use(ab, primary_hint, on_finish, at.is_autopilot);
        }

        /// <summary>
        /// Steps in order: reject if the ability is cooling or already running by index or id, pay
        /// one consumable, apply the proto's modifiers, refresh the combat unit, start the script
        /// and its cooldown, drop the entry if stock ran out, then schedule the replacement equip
        /// and notify. A failed consume returns before any modifiers are added.
        /// </summary>
        bool Use(Ability ab, bool primary_hint, ActiveAbility.OnFinishCb on_finish = null, bool is_autopilot = false)
        {
            var ability_id = ab.proto.id;
            if (ab.is_cooling)
            {
                return false;
            }
            if (FindActive(ab.index) != null || FindActive(ability_id) != null)
            {
                return false; //is_running
            }

            var eq = this.EnsureComponent<Equipment>();
            if (ab.is_consumable)
            {
                if (!eq.ConsumeItem(ab.proto.consumes, 1))
                {
                    return false;
                }
            }

            var mods = EnsureComponent<Modifiers>();
            for (int i = 0; i < ab.proto.modifiers.Count; ++i)
            {
                var my = ab.proto.modifiers[i];
                mods.Add(my);
            }

            // Runs after the modifiers are added, so the refresh sees them.
            this.EnsureComponent<CombatUnit>().Refresh();

            MakeActive(ab, primary_hint, on_finish, is_autopilot);
            // Runs after MakeActive has copied the proto into the ActiveAbility, so removing the
            // entry from `all` does not stop the running script.
            RemoveIfDepleted(ab);
            if (ab.is_consumable)
            {
                StartCoroutine(EquipConsumableAlternative(eq, ab.proto.consumes));
            }

            if (OnUse != null)
            {
                OnUse(ab);
            }

            if (ab.is_healing)
            {
                // Counts healing uses in the level stats of G.self.
                G.self.level_stats.potions_spent++;
            }
            return true;
        }

        /// <summary>
        /// Takes a consumable ability out of `all` once the equipment holds none of its item, and
        /// fires OnChange. The next Refresh re-adds it as a placeholder.
        /// </summary>
        void RemoveIfDepleted(Ability ab)
        {
            if (!ab.is_consumable)
            {
                return;
            }
            var eq = this.EnsureComponent<Equipment>();
            if (eq.GetAmount(ab.proto.consumes) == 0)
            {
                all.Remove(ab);
                if (OnChange != null)
                {
                    OnChange();
                }
            }
        }

        public void Remove(uint ability_id)
        {
            Ability ab = Find(ability_id);
            if (ab == null)
            {
                return;
            }
            all.Remove(ab);
            if (OnChange != null)
            {
                OnChange();
            }
        }

        /// <summary>
        /// Returns the stock of the consumed item, or 0 when the ability is unknown or not
        /// consumable.
        /// </summary>
        public uint GetChargesAmount(uint ability_id)
        {
            Ability ab = Find(ability_id);
            if (ab == null)
            {
                return 0;
            }
            if (!ab.is_consumable)
            {
                return 0;
            }
            var eq = this.EnsureComponent<Equipment>();
            return eq.GetAmount(ab.proto.consumes);
        }

        /// <summary>
        /// Called each frame. It first applies cooldowns saved by Refresh, then counts down each
        /// real ability that is not held, and finally drops the saved values so they apply only
        /// once.
        /// </summary>
        public void Update()
        {
            var any_cooldown_saved = saved_cooldowns.Count > 0;

            for (int i = 0; i < all.Count; ++i)
            {
                var ab = all[i];
                if (any_cooldown_saved)
                {
                    var saved_cd = GetSavedCooldown(ab);

                    // Only raises a cooldown. Passing saved_cd as force_ms sets it exactly when it
                    // is below the new total; otherwise the full total is used. With a 10000 ms
                    // total and 4000 saved, cooldown_ms becomes 4000.
                    if (ab.cooldown_ms < saved_cd)
                    {
                        SetCooldown(ab, 1.0f, (int)saved_cd);
                    }
                }

                // Entries whose proto id is 0 take no countdown.
                if (ab.proto.id == 0)
                {
                    continue;
                }

                // A held ability's cooldown is frozen until HoldAbility releases it.
                if (ab.is_holded)
                {
                    continue;
                }

                if (ab.is_healing)
                {
                    // In town, in the tutorial, or with healing_disabled set, healing is reset to
                    // a full cooldown every frame.
                    if (G.self.IsInTown() || G.self.in_tutorial || healing_disabled)
                    {
                        SetCooldown(ab);
                        continue;
                    }
                }

                if (ab.is_cooling)
                {
                    uint dt = (uint)(Time.deltaTime * 1000.0f);
                    // cooldown_ms is unsigned, so dt is clamped to it to keep the subtraction from
                    // wrapping. With 10 ms left and a 16 ms frame, dt becomes 10 and the cooldown
                    // lands on exactly 0.
                    if (dt > ab.cooldown_ms)
                    {
                        dt = ab.cooldown_ms;
                    }
                    ab.cooldown_ms -= dt;
                    if (!ab.is_cooling)
                    {
                        HighlightAbilitySlotAsRestored(ab);
                    }
                }
            }

            if (any_cooldown_saved)
            {
                saved_cooldowns.Clear();
            }
        }

        /// <summary>
        /// Returns the first running ability that was started with its primary script.
        /// </summary>
        public ActiveAbility FindActivePrimary()
        {
            for (int i = 0; i < actives.Count; ++i)
            {
                if (actives[i].is_primary)
                {
                    return actives[i];
                }
            }
            return null;
        }

        public ActiveAbility FindActive(EnumAbility ability_kind)
        {
            for (int i = 0; i < actives.Count; ++i)
            {
                if (actives[i].proto.ability == ability_kind)
                {
                    return actives[i];
                }
            }
            return null;
        }

        public ActiveAbility FindActive(uint ability_id)
        {
            for (int i = 0; i < actives.Count; ++i)
            {
                if (actives[i].proto.id == ability_id)
                {
                    return actives[i];
                }
            }
            return null;
        }

        /// <summary>
        /// True while any running ability has kind HEAL.
        /// </summary>
        public bool HaveActiveHealAbility()
        {
            for (int i = 0; i < actives.Count; ++i)
            {
                if (actives[i].proto.ability == EnumAbility.HEAL)
                {
                    return true;
                }
            }
            return false;
        }

        public ActiveAbility FindActive(int ability_index)
        {
            for (int i = 0; i < actives.Count; ++i)
            {
                if (actives[i].index == ability_index)
                {
                    return actives[i];
                }
            }
            return null;
        }

        /// <summary>
        /// The cooldown starts at activation, not when the script ends. The primary script is used
        /// only when primary_hint is set and the proto allows it; otherwise the background script
        /// is used. Scripts that override main behavior go through ai.Override, and others through
        /// ai.Add. Both are given a finish callback that routes to OnFinishActive.
        /// </summary>
        void MakeActive(Ability ab, bool primary_hint, ActiveAbility.OnFinishCb on_finish, bool is_autopilot = false)
        {
            SetCooldown(ab);

            var aa = new ActiveAbility();
            aa.proto = ab.proto;
            aa.index = ab.index;
            aa.is_autopilot = is_autopilot;
            if (primary_hint && ab.proto.CanBePrimary())
            {
                aa.script = Script.PoolRequest(ab.proto.prim_script);
                aa.is_primary = true;
            }
            else
            {
                aa.script = Script.PoolRequest(ab.proto.bkg_script);
                aa.is_primary = false;
            }
            // Stamps the ability id into the script's attack nodes before the script is handed on.
            PreprocessScript(aa);
            aa.OnFinish = on_finish;
            aa.time_stamp = Time.time;
            actives.Add(aa);

            AI ai = EnsureComponent<AI>();
            if (aa.is_primary && aa.proto.OverridesMainBehavior())
            {
                ai.Override(aa.script, (Brain b) => {
                    OnFinishActive(aa);
                });
            }
            else
            {
                ai.Add(aa.script, false, (Brain b) => {
                    OnFinishActive(aa);
                });
            }
        }

        /// <summary>
        /// Finish callback for a running script. It drops the pooled script reference, removes the
        /// entry from actives, refreshes the combat unit, and then calls the caller's OnFinish.
        /// </summary>
        void OnFinishActive(ActiveAbility aa)
        {
            aa.script = null;
            actives.Remove(aa);

            EnsureComponent<CombatUnit>().Refresh();

            if (aa.OnFinish != null)
            {
                aa.OnFinish();
            }
        }

        /// <summary>
        /// A value or multiply of -1 means unset, and value takes precedence. Value is in seconds:
        /// 2.5 gives 2500 ms. A multiply of 0.5 turns 6000 ms into 3000. Only the first ability of
        /// the kind is changed, and cooldown_total_ms is left as it is.
        /// </summary>
        public void SetAbilityCooldown(EnumAbility ability, float value, float multiply)
        {
            for (int i = 0; i < all.Count; ++i)
            {
                var ab = all[i];
                if (ab.proto.ability == ability)
                {
                    if (value != -1.0f)
                    {
                        ab.cooldown_ms = (uint)Mathf.Round(value * 1000);
                    }
                    else if (multiply != -1.0f)
                    {
                        ab.cooldown_ms = (uint)Mathf.Round(ab.cooldown_ms * multiply);
                    }
                    break;
                }
            }
        }

        public void SetAbilityStatus(ActiveAbility aa, EnumAbilityStatus status)
        {
            aa.status = status;
        }

        /// <summary>
        /// Only the first running ability of the kind is updated, and only this overload fires
        /// OnAbilityStatus.
        /// </summary>
        public void SetAbilityStatus(EnumAbility ability, EnumAbilityStatus status)
        {
            for (int i = 0; i < actives.Count; ++i)
            {
                if (actives[i].proto.ability == ability)
                {
                    SetAbilityStatus(actives[i], status);
                    if (OnAbilityStatus != null)
                    {
                        OnAbilityStatus(ability, status);
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Checks the first running ability of the kind. Returns false when none is running.
        /// </summary>
        public bool CheckAbilityStatus(EnumAbility ability, EnumAbilityStatus status)
        {
            for (int i = 0; i < actives.Count; ++i)
            {
                if (actives[i].proto.ability == ability)
                {
                    return actives[i].status == status;
                }
            }
            return false;
        }

        /// <summary>
        /// A held ability skips the countdown in Update, and StopActive clears its cooldown.
        /// </summary>
        public void HoldAbility(Ability ab, bool hold)
        {
            ab.is_holded = hold;
        }

        public void StopActive(uint ability_id, bool force_reset_cooldown = false, bool force_reset_mods = false)
        {
            var aa = FindActive(ability_id);
            if (aa == null)
            {
                return;
            }
            StopActive(aa, force_reset_cooldown, force_reset_mods);
        }

        public void StopActive(int ability_index, bool force_reset_cooldown = false, bool force_reset_mods = false)
        {
            var aa = FindActive(ability_index);
            if (aa == null)
            {
                return;
            }
            StopActive(aa, force_reset_cooldown, force_reset_mods);
        }

        /// <summary>
        /// Stops, in list order, the first running ability for each id. Ids that are not running
        /// are ignored.
        /// </summary>
        public void StopActive(List<uint> ids, bool force_reset_cooldown = false, bool force_reset_mods = false)
        {
            for (int i = 0; i < ids.Count; ++i)
            {
                StopActive(ids[i], force_reset_cooldown, force_reset_mods);
            }
        }

        public void HoldAbility(EnumAbility ability, bool hold)
        {
            for (int i = 0; i < all.Count; ++i)
            {
                if (all[i].proto.ability == ability)
                {
                    HoldAbility(all[i], hold);
                    break;
                }
            }
        }

        /// <summary>
        /// Ends a running ability. If it is held or force_reset_cooldown is set, its cooldown is
        /// cleared. Modifiers with ttl_sec 0 are removed, as are timed ones when force_reset_mods
        /// is set. The script is then ended through the same AI path that MakeActive used. Nothing
        /// happens if the ability is no longer in `all`. The entry is not taken out of actives
        /// here.
        /// </summary>
        public void StopActive(ActiveAbility aa, bool force_reset_cooldown = false, bool force_reset_mods = false)
        {
            var ab = Find(aa.proto.id);
            if (ab == null)
            {
                return;
            }
            if (ab.is_holded || force_reset_cooldown)
            {
                ab.cooldown_ms = 0;
                HighlightAbilitySlotAsRestored(ab);
            }

            var mods = this.EnsureComponent<Modifiers>();
            for (int i = 0; i < ab.proto.modifiers.Count; ++i)
            {
                var my = ab.proto.modifiers[i];
                if (my.ttl_sec == 0 || force_reset_mods)
                {
                    mods.Remove(my);
                }
            }

            this.EnsureComponent<CombatUnit>().Refresh();
            if (aa.is_primary && aa.proto.OverridesMainBehavior())
            {
                var ai = EnsureComponent<AI>();
                ai.OverrideFinish();
            }
            else
            {
                var ai = EnsureComponent<AI>();
                ai.Remove(aa.script);
            }
        }

        public void StopActive(EnumAbility ability, bool force_reset_cooldown = false, bool force_reset_mods = false)
        {
            for (int i = 0; i < actives.Count; ++i)
            {
                if (actives[i].proto.ability == ability)
                {
                    StopActive(actives[i], force_reset_cooldown, force_reset_mods);
                    break;
                }
            }
        }

        /// <summary>
        /// Walks backwards, so entries removed from actives while stopping do not shift those still
        /// to be visited.
        /// </summary>
        public void StopAllActive()
        {
            for (int i = actives.Count; (i--) > 0;)
            {
                var aa = actives[i];
                StopActive(aa);
            }
        }

        /// <summary>
        /// Highlights the slot only when this component belongs to the player's character.
        /// </summary>
        void HighlightAbilitySlotAsRestored(Ability ab)
        {
            if (gameObject.GetComponent<Character>() == G.self.player)
            {
                G.self.HighlightAbilitySlotAsRestored(ab);
            }
        }

        /// <summary>
        /// With total_time_mult &gt; 0, every ability restarts at that fraction of its total: 0.5
        /// of 6000 gives 3000 ms. Otherwise any running cooldown is zeroed and highlighted.
        /// except_healing skips healing abilities. show_unit_vfx spawns an effect at the unit's
        /// controller center, parented to this transform.
        /// </summary>
        public void ResetAllCooldowns(bool except_healing = false, bool show_unit_vfx = false, float total_time_mult = 0.0f)
        {
            for (int i = all.Count; (i--) > 0;)
            {
                var ab = all[i];
                if (ab.is_healing && except_healing != false)
                {
                    continue;
                }

                if (total_time_mult > 0)
                {
                    SetCooldown(ab, total_time_mult, -1);
                }
                    else if (ab.cooldown_ms > 0)
                {
                    ab.cooldown_ms = 0;
                    HighlightAbilitySlotAsRestored(ab);
                }
            }

            if (show_unit_vfx)
            {
                var unit = gameObject.GetComponent<Unit>();

                // Without a Unit component, the cooldowns are still reset but no effect is
                // spawned.
                if (unit == null)
                {
                    return;
                }

                var unit_position = transform.position + unit.controller.center;

                var effect = VFX.Create(Assets.R("effects/cooldownreset_fx"));
                effect.Transform(t => {
                    t.parent = transform;
                    t.position = unit_position;
                });
            }
        }

        public void ResetHoldAbilities()
        {
            for (int i = all.Count; (i--) > 0;)
            {
                var ab = all[i];
                ab.is_holded = false;
            }
        }

        /// <summary>
        /// A multiplier of 0 sets every cooldown_ms to 0 and also recomputes cooldown_total_ms.
        /// Every entry is highlighted, even one that was not cooling.
        /// </summary>
        public void RestoreAll()
        {
            for (int i = all.Count; (i--) > 0;)
            {
                var ab = all[i];

                SetCooldown(ab, 0);
                HighlightAbilitySlotAsRestored(ab);
            }
        }

        /// <summary>
        /// Maps a weapon category to its set. NONE or any other category falls back to current_set,
        /// which can be null before the first Refresh.
        /// </summary>
        Inventory ResolveSet(EnumEquipmentCategory cat)
        {
            switch (cat)
            {
                case EnumEquipmentCategory.WEAPON_MELEE:
                    return melee_set;
                case EnumEquipmentCategory.WEAPON_RANGED:
                    return ranged_set;
                case EnumEquipmentCategory.WEAPON_MAGIC:
                    return magic_set;
            }
            return current_set;
        }

        private bool CheckGroup(Inventory set, InventoryItem new_item, int to_index)
        {
            int dummy;
            return CheckGroup(set, new_item, to_index, out dummy);
        }

        /// <summary>
        /// Scans every slot except to_index for a gem whose ability shares the new gem's group. It
        /// reports the first clash through conflicting_index, or -1 when there is none. With
        /// to_index -1, every slot counts, so a new gem whose group matches slot 2 returns false
        /// with conflicting_index 2.
        /// </summary>
        private bool CheckGroup(Inventory set, InventoryItem new_item, int to_index, out int conflicting_index)
        {
            var ab = new_item.GetGemAbility();
            for (int i = 0; i < set.TOTAL_SLOTS; ++i)
            {
                if (i == to_index)
                {
                    continue;
                }
                var eab = set.GetSlot(i).GetGemAbility();
                if (eab != null && eab.group == ab.group)
                {
                    conflicting_index = i;
                    return false;
                }
            }
            conflicting_index = -1;
            return true;
        }

        /// <summary>
        /// Checks against the set of the current weapon category.
        /// </summary>
        public bool CheckGroup(InventoryItem new_item, int to_index)
        {
            return CheckGroup(current_set, new_item, to_index);
        }

        /// <summary>
        /// Moves a gem from an inventory slot into a set. With for_type NONE, the gem must suit the
        /// current weapon category. A group clash is not resolved here: process is handed to
        /// ReplaceAbilityUI as its confirm action with the clashing slot as target, and false is
        /// returned. Otherwise process runs immediately and its result is returned.
        /// </summary>
        public bool EquipFromInventory(Inventory inv, int from_index, int to_index = -1, EnumEquipmentCategory for_type = EnumEquipmentCategory.NONE)
        {
            var itm = inv.GetSlot(from_index);
            var gem = itm.proto as ProtoGem;
            if (gem == null)
            {
                return false;
            }
            var set = ResolveSet(for_type);
            if (set == null || (for_type == EnumEquipmentCategory.NONE && GuessCategory(gem) != current_category))
            {
                // The error names only the first category in suits_for.
                var cat = Equipment.WeaponCategoryName(gem.suits_for[0]);
                UI.ShowError(L.T("Can't equip"), string.Format(L.T("{0} can only be used with {1}"), itm.GetGemAbility().name, cat));
                return false;
            }

            int replace_slot = to_index;
            // A closure is used so the same steps can run now or later from ReplaceAbilityUI.
            // replace_slot is captured by reference, so the reassignment on a group clash is what
            // the deferred run will see.
            Func<bool> process = () =>
            {
                if (replace_slot >= 0)
                {
                    // With a target slot, the two slots trade contents, so any gem already there
                    // goes back to the inventory slot.
                    Inventory.Swap(inv, from_index, set, replace_slot);
                }
                else
                {
                    var remaining = set.AddItem(itm);
                    // The inventory copy is consumed only if the whole stack fit into the set.
                    if (remaining.IsEmpty())
                    {
                        inv.ConsumeItem(from_index, itm);
                    }
                    else
                    {
                        UI.ShowError(L.T("Can't equip"), L.T("A free ability slot is required"));
                        return false;
                    }
                }

                Assets.LoadSyncForResource(itm.proto_id);

                Sound.Event("interact_gem");

                var ab = itm.GetGemAbility();
                // A newly equipped gem starts on full cooldown.
                SetCooldown(ab.id);

                return true;
            };

            int conflicting_index;
            if (!CheckGroup(set, itm, to_index, out conflicting_index))
            {
                replace_slot = conflicting_index;
                // Tells the replace dialog when there was no target slot and the set has no empty
                // slot.
                var free_slot_needed = to_index < 0 && !HasFreeSlot(set);
                ReplaceAbilityUI.Show(itm, set.GetSlot(conflicting_index), process, free_slot_needed);
                return false;
            }
            return process();
        }

        /// <summary>
        /// Moves a gem from a set back to an inventory. An explicit target is swapped when it is
        /// empty, or when it holds a gem for the same first category that does not clash in group
        /// with the rest of the set; the clash check ignores from_index, the slot it will take. Any
        /// other case adds the gem to free inventory space. Returns false, after showing the
        /// expand-inventory UI, when it does not fit.
        /// </summary>
        public bool UnequipToInventory(Inventory inv, int from_index, int to_index = -1, EnumEquipmentCategory for_type = EnumEquipmentCategory.NONE)
        {
            var set = ResolveSet(for_type);
            var src = set.GetSlot(from_index);
            var gem = src.proto as ProtoGem;
            var dst = to_index >= 0 ? inv.GetSlot(to_index) : default(InventoryItem);
            var dst_gem = dst.proto as ProtoGem;
            if (to_index >= 0)
            {
                if (!dst.IsValid() || (dst_gem != null && dst_gem.suits_for[0] == gem.suits_for[0] && CheckGroup(set, dst, from_index)))
                {
                    Inventory.Swap(inv, to_index, set, from_index);
                    // A gem swapped into the set this way starts on full cooldown and has its
                    // resources loaded.
                    if (dst_gem != null)
                    {
                        SetCooldown(dst.GetGemAbility().id);
                        Assets.LoadSyncForResource(dst.proto_id);
                    }
                }
                else
                {
                    var remaining = inv.AddItem(src);
                    if (remaining.IsEmpty())
                    {
                        set.ConsumeItem(from_index, src);
                    }
                    else
                    {
                        ExpandInventoryUI.Show(ExpandInventoryUI.Type.CANT_UNEQUIP);
                        return false;
                    }
                }
            }
            else
            {
                var remaining = inv.AddItem(src);
                if (remaining.IsEmpty())
                {
                    set.ConsumeItem(from_index, src);
                }
                else
                {
                    ExpandInventoryUI.Show(ExpandInventoryUI.Type.CANT_UNEQUIP);
                    return false;
                }
            }

            Sound.Event("interact_gem");

            return true;
        }

        public void Swap(int idx1, int idx2, EnumEquipmentCategory for_type = EnumEquipmentCategory.NONE)
        {
            var set = ResolveSet(for_type);
            if (set != null)
            {
                Sound.Event("interact_gem");
                set.Swap(idx1, idx2);
            }
        }

        public InventoryItem GetAsItem(int idx, EnumEquipmentCategory for_type = EnumEquipmentCategory.NONE)
        {
            var set = ResolveSet(for_type);
            return set.GetSlot(idx);
        }

        /// <summary>
        /// Removes whatever sits in the slot, with no category or group checks.
        /// </summary>
        public void RemoveUnsafe(int idx, EnumEquipmentCategory for_type = EnumEquipmentCategory.NONE)
        {
            var set = ResolveSet(for_type);
            if (set != null)
            {
                var itm = set.GetSlot(idx);
                set.ConsumeItem(idx, itm);
            }
        }

        /// <summary>
        /// Adds a gem at idx, or at any free slot when idx is -1. Category, group and space are not
        /// checked, and the AddItem result is discarded. Non-gem items are ignored.
        /// </summary>
        public void EquipUnsafe(InventoryItem item, int idx = -1, EnumEquipmentCategory for_type = EnumEquipmentCategory.NONE)
        {
            var gem = item.proto as ProtoGem;
            if (gem == null)
            {
                return;
            }
            var set = ResolveSet(for_type);
            if (set != null)
            {
                Assets.LoadSyncForResource(item.proto_id);
                set.AddItem(item, new Inventory.Index(idx));
            }
        }

        /// <summary>
        /// Equips only if CanEquip and CheckCategory both pass. Returns the item unchanged on
        /// refusal, or item.GetEmpty() after equipping, so the caller receives what is left to
        /// keep.
        /// </summary>
        public InventoryItem EquipIfHaveEmptySlots(InventoryItem item)
        {
            if (!CanEquip(item) || !CheckCategory(item))
            {
                return item;
            }
            var gem = item.proto as ProtoGem;
            EquipUnsafe(item, -1, gem.suits_for[0]);
            return item.GetEmpty();
        }

        /// <summary>
        /// Looks only at the first SET_SIZE slots for an invalid (empty) item.
        /// </summary>
        bool HasFreeSlot(Inventory set)
        {
            for (int j = 0; j < SET_SIZE; ++j)
            {
                var old = set.GetSlot(j);
                if (!old.IsValid())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Judges the set of the gem's own first category, not the current set: it needs a free
        /// slot and no group clash anywhere in that set.
        /// </summary>
        public bool CanEquip(InventoryItem item)
        {
            var gem = item.proto as ProtoGem;
            if (gem == null)
            {
                return false;
            }
            var set = ResolveSet(gem.suits_for[0]);
            if (set == null)
            {
                return false;
            }
            return HasFreeSlot(set) && CheckGroup(set, item, -1);
        }

        public bool CheckCategory(InventoryItem item)
        {
            var gem = item.proto as ProtoGem;
            if (gem == null)
            {
                return false;
            }
            // Requires an active category and a gem whose first suits_for entry equals it.
            return current_set_enabled && gem.suits_for[0] == current_category;
        }

        /// <summary>
        /// Gems report their first suitable category. Any other item, or null, reports NONE.
        /// </summary>
        public static EnumEquipmentCategory GuessCategory(ProtoItem proto)
        {
            var gem = proto as ProtoGem;
            return gem != null ? gem.suits_for[0] : EnumEquipmentCategory.NONE;
        }

        /// <summary>
        /// Copies the three sets and the category. The lists are new List instances that still
        /// share the same Ability and ActiveAbility objects with `other`. current_set, saved
        /// cooldowns and callbacks are not copied.
        /// </summary>
        public void CopyFrom(Abilities other)
        {
            melee_set.CopyFrom(other.melee_set);
            ranged_set.CopyFrom(other.ranged_set);
            magic_set.CopyFrom(other.magic_set);
            current_category = other.current_category;
            all = new List<Ability>(other.all);
            actives = new List<ActiveAbility>(other.actives);
            valid_indices = new List<int>(other.valid_indices);
        }

        public void CommitNew()
        {
            melee_set.CommitNew();
            ranged_set.CommitNew();
            magic_set.CommitNew();
        }

        /// <summary>
        /// For each slot, splits off the item's new portion. The slot keeps the remainder, or is
        /// emptied if nothing remains, and each non-empty portion is collected into dst.
        /// </summary>
        private static void ExtractNew(Inventory set, ref HList<InventoryItem> dst)
        {
            for (int i = 0; i < set.TOTAL_SLOTS; ++i)
            {
                var old = set.GetSlot(i);
                var rest = old.ExtractNew();
                set.SetItem(new Inventory.Index(i), (old.amount > 0) ? old : new InventoryItem());
                if (rest.amount > 0)
                {
                    dst.Add(rest);
                }
            }
        }

        /// <summary>
        /// Collects new portions from melee, ranged and magic in that order, then calls Refresh,
        /// since the sets' contents may have changed.
        /// </summary>
        public HList<InventoryItem> ExtractNew()
        {
            HList<InventoryItem> dst = new HList<InventoryItem>();
            ExtractNew(melee_set, ref dst);
            ExtractNew(ranged_set, ref dst);
            ExtractNew(magic_set, ref dst);
            Refresh();
            return dst;
        }

        public void GetNewItems(List<InventoryItem> new_items)
        {
            melee_set.GetNewItems(new_items);
            ranged_set.GetNewItems(new_items);
            magic_set.GetNewItems(new_items);
        }

        void GetItems(Inventory set, List<InventoryItem> res)
        {
            for (int i = 0; i < set.TOTAL_SLOTS; ++i)
            {
                res.Add(set.GetSlot(i));
            }
        }

        /// <summary>
        /// Replaces res with every slot of melee, ranged and magic in that order, empty slots
        /// included, so each set fills a fixed run of TOTAL_SLOTS entries.
        /// </summary>
        public void GetAllAsItems(List<InventoryItem> res)
        {
            res.Clear();
            GetItems(melee_set, res);
            GetItems(ranged_set, res);
            GetItems(magic_set, res);
        }

        /// <summary>
        /// Returns the first healing entry in `all`, or null.
        /// </summary>
        public Ability GetHealing()
        {
            for (int i = 0; i < all.Count; i++)
            {
                var curr = all[i];
                if (curr != null && curr.is_healing)
                {
                    return curr;
                }
            }
            return null;
        }

        public static void PreprocessScript(ActiveAbility aa)
        {
            PreprocessScript(aa.script, aa.proto.id);
        }

        /// <summary>
        /// Tree visitor that writes the given ability id into every node of the listed script node
        /// types. Other leaf nodes and all internal nodes are left unchanged, and push and pop do
        /// nothing.
        /// </summary>
        class Attack2AbilityMapper : bhl.BehaviorVisitor
        {
            uint ability_id;

            public Attack2AbilityMapper(uint ability_id)
            {
                this.ability_id = ability_id;
            }

            public void push() { }
            public void pop() { }

            public void visit(bhl.BehaviorTreeNode node)
            {
                {
                    var curr = node as Node_Script_ProjectileFire;
                    if (curr != null)
                    {
                        curr.ability_id = ability_id;
                    }
                }

                {
                    var curr = node as Node_Script_UnitMeleeAttack;
                    if (curr != null)
                    {
                        curr.ability_id = ability_id;
                    }
                }

                {
                    var curr = node as Node_Script_SplashHit;
                    if (curr != null)
                    {
                        curr.ability_id = ability_id;
                    }
                }

                {
                    var curr = node as Node_Script_KeepSplashHit;
                    if (curr != null)
                    {
                        curr.ability_id = ability_id;
                    }
                }

                {
                    var curr = node as Node_Script_DamageWave;
                    if (curr != null)
                    {
                        curr.ability_id = ability_id;
                    }
                }

                {
                    var curr = node as Node_Script_StartScript;
                    if (curr != null)
                    {
                        curr.ability_id = ability_id;
                    }
                }

                {
                    var curr = node as Node_Script_Override;
                    if (curr != null)
                    {
                        curr.ability_id = ability_id;
                    }
                }

                {
                    var curr = node as Node_Script_ScriptArea;
                    if (curr != null)
                    {
                        curr.ability_id = ability_id;
                    }
                }

                {
                    var curr = node as Node_Script_StatusEffectOverTime;
                    if (curr != null)
                    {
                        curr.ability_id = ability_id;
                    }
                }
            }

            public void visit(bhl.BehaviorTreeInternalNode node)
            {
            }
        }

        /// <summary>
        /// Passes a mapper to script.accept so the nodes it visits are tagged with ability_id.
        /// </summary>
        public static void PreprocessScript(bhl.BehaviorTreeNode script, uint ability_id)
        {
            var preprocessor = new Attack2AbilityMapper(ability_id);
            script.accept(preprocessor);
        }

        /// <summary>
        /// Per-ability count of running scripts. The proto lookup is cached in _ability_proto, but
        /// the struct is read by copy, so a cache filled on a copy does not reach the stored
        /// element.
        /// </summary>
        struct RunningScriptsCount
        {
            public uint ability_id;
            public int count;

            ProtoAbility _ability_proto;
            public ProtoAbility ability_proto => _ability_proto ?? (_ability_proto = G.conf.Get<ProtoAbility>(ability_id));

            public EnumAbility ability_kind => ability_proto.ability;
        }

        List<RunningScriptsCount> script_counters = new List<RunningScriptsCount>();
        
        /// <summary>
        /// Returns the index of the counter for this id, appending a zeroed one if there is none.
        /// </summary>
        int FindOrAddRunningScriptsCounter(uint ability_id)
        {
            for (var i = 0; i < script_counters.Count; i++)
            {
                if (script_counters[i].ability_id == ability_id)
                {
                    return i;
                }
            }

            var new_counter = new RunningScriptsCount
            {
                ability_id = ability_id
            };
            script_counters.Add(new_counter);
            return script_counters.Count - 1;
        }

        /// <summary>
        /// The struct is copied out, changed and written back; incrementing
        /// script_counters[idx].count in place would not compile, since the indexer returns a copy.
        /// </summary>
        public void PushStartedScript(uint ability_id)
        {
            var idx = FindOrAddRunningScriptsCounter(ability_id);
            var counter = script_counters[idx];
            counter.count++;
            script_counters[idx] = counter;
        }

        /// <summary>
        /// Same copy-and-store pattern as the push. An id that was never pushed gets a new counter,
        /// which drops to -1.
        /// </summary>
        public void PopStartedScript(uint ability_id)
        {
            var idx = FindOrAddRunningScriptsCounter(ability_id);
            var counter = script_counters[idx];
            counter.count--;
            script_counters[idx] = counter;
        }

        /// <summary>
        /// Several ability ids can share one kind, so all matching counters are summed.
        /// </summary>
        public int GetRunningScriptsCount(EnumAbility ability_kind)
        {
            var res = 0;
            for (var i = 0; i < script_counters.Count; i++)
            {
                var counter = script_counters[i];
                if (counter.ability_kind == ability_kind)
                {
                    res += counter.count;
                }
            }
            return res;
        }
    }
}
