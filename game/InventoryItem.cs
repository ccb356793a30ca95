/*
 * Represents one stack of a configured item as a value type. It holds a proto id, an amount split
 * into a saved part (old_amount) and a part added since (new_amount), upgrade and loot levels, two
 * extra values, and gem and affix sockets. Make and Load build items and call InitUpgrades, which
 * raises the level to the proto's minimum and rolls a gemstone set. ToData and Save write items
 * back into a DataItem whose id encodes the list, order and companion slot. The amount property
 * and Add, Sub, Extract and ExtractNew move counts between the two parts, taking from new_amount
 * before old_amount. The conf property looks up the config by proto_id and caches it, and proto
 * and stock are typed views of it that most queries branch on.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace game
{
    /// <summary>
    /// Being a struct, an item read from a list is a copy, so changes must be written back, as
    /// StackNewItem does with its tmp variable.
    /// </summary>
    public struct InventoryItem
    {
        /// <summary>
        /// Cache for the conf property; it is reused only while its id still equals proto_id, so
        /// changing proto_id makes the next read look the config up again.
        /// </summary>
        ConfBase _conf;
        public uint proto_id;
        public ObscuredUInt old_amount; // saved to state
        /// <summary>
        /// ToData writes only old_amount as the amount, so whatever is still in new_amount is
        /// absent from the saved record.
        /// </summary>
        public ObscuredUInt new_amount; // calculated and should not be saved to state
        public ObscuredInt extra_value_1;
        public ObscuredInt extra_value_2;
        public ObscuredInt level;   // for gemstones and equipment = upgradeable level.
        public ObscuredInt loot_level;   // for gemstones and equipment = loot level
        public SocketsInfo gem_sockets;   // 3 gem sockets
        public SocketsInfo affix_sockets; // 5 affix sockets(those random bonuses)
        public double time_stamp;

        /// <summary>
        /// Sets every field before calling InitUpgrades, because a struct's methods cannot run
        /// until all of its fields are assigned; _conf starts null, so proto is resolved from
        /// G.conf by proto_id.
        /// </summary>
        private InventoryItem(uint proto_id_, uint old_amount_, uint new_amount_)
        {
            _conf = null;
            proto_id = proto_id_;
            old_amount = old_amount_;
            new_amount = new_amount_;
            extra_value_1 = 0;
            extra_value_2 = 0;
            level = 0;
            loot_level = 0;
            gem_sockets = new SocketsInfo(3);
            affix_sockets = new SocketsInfo(5);
            time_stamp = 0;
            InitUpgrades();
        }

        /// <summary>
        /// Save builds record ids as list * 10000000 + companion * 1000 + order_id, so order ids of
        /// 1000 or more would overlap the companion part.
        /// </summary>
        public static readonly int ITEM_LIST_CODE_OFFSET = 10000000;
        public static readonly int COMPANION_CODE_OFFSET = 1000;

        /// <summary>
        /// Returns the default struct: proto_id 0 makes IsValid false and IsEmpty true, and no
        /// SocketsInfo constructor is run for either socket field.
        /// </summary>
        public static InventoryItem Empty
        {
            get { return new InventoryItem(); }
        }

        /// <summary>
        /// Does nothing when proto is null, which covers an unknown id and configs that are not a
        /// ProtoItem; the level is only ever raised to proto.upgrade_level here, never lowered.
        /// </summary>
        void InitUpgrades()
        {
            if (proto == null) return;

            if (proto.upgrade_level > level)
            {
                level = (int)proto.upgrade_level;
            }

            List<ConfGemstoneSocket> gem_set = SelectGemstoneSet();
            // The null test sits in the loop condition, so a missing set skips the loop; sockets
            // beyond the rolled set's length keep whatever they already held.
            for (int i = 0; gem_set != null && i < gem_set.Count; ++i)
            {
                gem_sockets[i] = new ItemSocket(gem_set[i].stone, gem_set[i].stone_upgrade_level, 0);
            }
        }

        private List<ConfGemstoneSocket> SelectGemstoneSet()
        {
            // Each set has weight p. A roll in [0, sum) picks one. Example: weights 2 and 3 give
            // sum 5; rolls 0 to 1 pick set 0 and rolls 2 to 4 pick set 1.
            int N = proto.gem_sockets.Count;
            // A proto with no gemstone sets yields null, and InitUpgrades then leaves the gem
            // sockets untouched.
            if (N < 1) return null;
            int sum = 0;
            for (int i = 0; i < N; ++i)
            {
                // The cast to int drops any fraction of p before summing, and the same cast is
                // repeated when subtracting below, so both loops see identical weights.
                sum += (int)proto.gem_sockets[i].p;
            }
            // Range(int, int) excludes the max. If every weight is 0 the roll is 0 and the last
            // set is picked.
            int random = UnityEngine.Random.Range(0, sum);
            for (int i = 0; i < N; ++i)
            {
                random -= (int)proto.gem_sockets[i].p;
                // The test uses < 0, so a roll that lands exactly on a cumulative boundary goes
                // to the later set, and a set with weight 0 is never picked here.
                if (random < 0)
                {
                    return proto.gem_sockets[i].gems;
                }
            }
            // Reached only when the rounded weights never bring the roll below zero; the last
            // set is the fallback.
            return proto.gem_sockets[N - 1].gems;
        }

        /// <summary>
        /// The amount goes into old_amount, so a freshly made item counts as already saved rather
        /// than newly gained; InitUpgrades then resolves the config through G.conf.
        /// </summary>
        public static InventoryItem Make(uint proto_id_, uint amount_ = 1)
        {
            InventoryItem res = new InventoryItem();
            res.gem_sockets = new SocketsInfo(3);
            res.affix_sockets = new SocketsInfo(5);
            res.proto_id = proto_id_;
            res.new_amount = 0;
            res.old_amount = amount_;
            res.level = 0;
            res.loot_level = 0;
            res.time_stamp = 0;
            res.InitUpgrades();
            return res;
        }

        /// <summary>
        /// Seeds _conf with the given config, so the conf property returns it without a lookup as
        /// long as its id matches proto_id; MakeFromIDless depends on this.
        /// </summary>
        public static InventoryItem Make(ConfBase conf, uint amount_)
        {
            InventoryItem res = new InventoryItem();
            res._conf = conf;
            res.proto_id = conf.id;
            res.new_amount = 0;
            res.old_amount = amount_;
            res.level = 0;
            res.loot_level = 0;
            res.time_stamp = 0;
            res.InitUpgrades();
            return res;
        }

        // Allows to create item using conf without id
        // Which allows to use generated configs for making new items
        public static InventoryItem MakeFromIDless(ConfBase conf, uint amount_)
        {
            // EnsureID's result replaces conf, so the id that Make copies into proto_id comes from
            // the returned config.
            conf = G.conf.EnsureID(conf);
            return Make(conf, amount_);
        }

        /// <summary>
        /// A stored amount of 0 becomes 1 unless force_amount_at_least_one is false; Make runs
        /// InitUpgrades, so the proto's minimum level still applies when the saved level is lower.
        /// </summary>
        public static InventoryItem Load(DataItem data, bool force_amount_at_least_one = true)
        {
            uint final_amount = data.amount;
            if (force_amount_at_least_one && final_amount == 0)
            {
                final_amount = 1;
            }
            InventoryItem item = Make(data.proto_id, final_amount);

            if (data.level > item.level)
            {
                item.level = (int)data.level;
            }
            item.loot_level = (int)data.loot_level;
            item.extra_value_1 = data.extra_1;
            item.extra_value_2 = data.extra_2;

            // One socket value is reused for every slot; the gem slots copy only proto_id and
            // level, so their value stays 0, while each affix slot sets all three fields. Every
            // slot is overwritten, which replaces the gemstone set rolled by InitUpgrades.
            ItemSocket socket = default(ItemSocket);
            socket.proto_id = data.socket1; socket.level = data.socket1_level;
            item.gem_sockets[0] = socket;
            socket.proto_id = data.socket2; socket.level = data.socket2_level;
            item.gem_sockets[1] = socket;
            socket.proto_id = data.socket3; socket.level = data.socket3_level;
            item.gem_sockets[2] = socket;

            socket.proto_id = data.affix1; socket.level = data.affix1_level; socket.value = data.affix1_value;
            item.affix_sockets[0] = socket;
            socket.proto_id = data.affix2; socket.level = data.affix2_level; socket.value = data.affix2_value;
            item.affix_sockets[1] = socket;
            socket.proto_id = data.affix3; socket.level = data.affix3_level; socket.value = data.affix3_value;
            item.affix_sockets[2] = socket;
            socket.proto_id = data.affix4; socket.level = data.affix4_level; socket.value = data.affix4_value;
            item.affix_sockets[3] = socket;
            socket.proto_id = data.affix5; socket.level = data.affix5_level; socket.value = data.affix5_value;
            item.affix_sockets[4] = socket;

            return item;
        }

        public static uint Uid(EnumItemList list, int order_id)
        {
            // The arithmetic is done in int and then cast, e.g. list 2 and order_id 15 give 2 *
            // 10000000 + 15 = 20000015.
            int uid = ((int)list * ITEM_LIST_CODE_OFFSET) + order_id;
            return (uint)uid;
        }

        public DataItem Save(EnumItemList list, int order_id, uint companion_uid = 0)
        {
            DataItem data = ToData();
            // Adds the companion part to the list id, e.g. list 2, order 15, companion 3 give
            // 20000015 + 3000 = 20003015.
            data.id = Uid(list, order_id) + (uint)(COMPANION_CODE_OFFSET * companion_uid);
            data.list = (uint)list;
            data.companion_slot_id = companion_uid;
            return data;
        }

        /// <summary>
        /// Fills every field except id, list and companion slot, which Save adds. The Verify calls
        /// guard the casts of level and loot_level to uint, and socket levels are narrowed to byte,
        /// so only 0 to 255 round-trip.
        /// </summary>
        public DataItem ToData()
        {
            Error.Verify(level >= 0);
            Error.Verify(loot_level >= 0);
            DataItem data = new DataItem();
            data.player_id = G.PLAYER_ID;
            data.proto_id = proto_id;
            data.amount = old_amount;
            data.level = (uint)level;
            data.loot_level = (uint)loot_level;
            data.extra_1 = extra_value_1;
            data.extra_2 = extra_value_2;
            data.socket1 = gem_sockets[0].proto_id; data.socket1_level = (byte)gem_sockets[0].level;
            data.socket2 = gem_sockets[1].proto_id; data.socket2_level = (byte)gem_sockets[1].level;
            data.socket3 = gem_sockets[2].proto_id; data.socket3_level = (byte)gem_sockets[2].level;
            data.affix1 = affix_sockets[0].proto_id; data.affix1_level = (byte)affix_sockets[0].level; data.affix1_value = affix_sockets[0].value;
            data.affix2 = affix_sockets[1].proto_id; data.affix2_level = (byte)affix_sockets[1].level; data.affix2_value = affix_sockets[1].value;
            data.affix3 = affix_sockets[2].proto_id; data.affix3_level = (byte)affix_sockets[2].level; data.affix3_value = affix_sockets[2].value;
            data.affix4 = affix_sockets[3].proto_id; data.affix4_level = (byte)affix_sockets[3].level; data.affix4_value = affix_sockets[3].value;
            data.affix5 = affix_sockets[4].proto_id; data.affix5_level = (byte)affix_sockets[4].level; data.affix5_value = affix_sockets[4].value;
            return data;
        }

        /// <summary>
        /// Reads as the sum of both parts. When set, an increase goes entirely into new_amount, and
        /// a decrease drains new_amount first, then old_amount. Example: old 5, new 2, set to 3
        /// gives diff 4, which exceeds new, so new becomes 0 and old 5 - 2 = 3.
        /// </summary>
        public int amount
        {
            get { return (int)old_amount + (int)new_amount; }
            set
            {
                int diff = value - amount;
                if (diff == 0) return;
                if (diff > 0)
                {
                    new_amount += (uint)diff;
                }
                else
                {
                    diff = -diff;
                    if ((uint)new_amount >= (uint)diff)
                    {
                        new_amount -= (uint)diff;
                    }
                    else
                    {
                        diff -= (int)(uint)new_amount;
                    new_amount = 0;
                        old_amount -= (uint)diff;
                }
            }
        }
        }
        // returns the remainders of other
        public InventoryItem Add(InventoryItem other)
        {
            // Copies proto_id, sockets, levels and extras from other before adding, so the caller
            // is expected to pass a compatible item or to target an empty slot.
            proto_id = other.proto_id;
            gem_sockets = other.gem_sockets;
            affix_sockets = other.affix_sockets;
            level = other.level;
            loot_level = other.loot_level;
            extra_value_1 = other.extra_value_1;
            extra_value_2 = other.extra_value_2;

            ProtoItem proto = other.stock as ProtoItem;
            // The stack limit comes from other's config, and slot_max 0 means no limit. Example:
            // slot_max 10, this amount 7, other amount 5: room 3 < 5, so 3 move over, this becomes
            // 10, and other is returned holding 2.
            if(proto != null && proto.slot_max > 0 && (uint)(proto.slot_max - amount) < other.amount)
            {
                int slot_exceeded = ((int)(proto.slot_max - amount));
                // With no room left (amount equal to slot_max), nothing moves and other is
                // returned unchanged.
                if(slot_exceeded > 0)
                {
                    // Extract takes from other's new_amount first, and both parts are added so
                    // that the saved/new split survives the move.
                    InventoryItem extracted = other.Extract(slot_exceeded);
                    old_amount += extracted.old_amount;
                    new_amount += extracted.new_amount;
                }
                return other;
            }
            else
            {
                old_amount += other.old_amount;
                new_amount += other.new_amount; 
                // Everything fit, so the returned remainder is the default item, with proto_id 0,
                // which IsEmpty reports as empty.
                return default(InventoryItem);
            }
        }

        public void Sub(InventoryItem other)
        {
            // Subtracts part by part when each part is large enough; otherwise it falls back to
            // the amount setter. Example: old 5, new 1 minus new 3 gives amount 6 - 3 = 3, stored
            // as new 0 and old 3.
            if(old_amount >= other.old_amount && new_amount >= other.new_amount)
            {
                old_amount -= other.old_amount;
                new_amount -= other.new_amount;
            }
            else
            {
                amount -= other.amount;
            }
        }

        /// <summary>
        /// Returns a GetEmpty copy holding value units, taken from new_amount first. Example: new
        /// 2, old 5, extract 4 gives the extracted item new 2 and old 2, leaving new 0 and old 3.
        /// When new_amount equals value, the else branch takes it all with nothing from old.
        /// </summary>
        public InventoryItem Extract(int value) {
            InventoryItem extracted = GetEmpty();
            if (new_amount > value)
            {
                extracted.new_amount = (uint)value;
                new_amount -= (uint)value;
            }
            else
            {
                extracted.new_amount = (uint)new_amount;
                value -= (int)(uint)new_amount;
                extracted.old_amount = (uint)value;
                new_amount = 0;
                old_amount -= (uint)value;
            }
            return extracted;
        }

        // various helpers for quick checks:

        public InventoryItem ExtractNew() {
            // The result carries the item's identity and its new_amount with old_amount 0, and
            // this item keeps only its saved part; _conf is not copied, so the result looks its
            // config up again.
            InventoryItem res = new InventoryItem();
            res.proto_id = proto_id;
            res.new_amount = new_amount;
            res.gem_sockets = gem_sockets;
            res.affix_sockets = affix_sockets;
            res.level = level;
            res.loot_level = loot_level;
            res.extra_value_1 = extra_value_1;
            res.extra_value_2 = extra_value_2;
            new_amount = 0;
            return res;
        }

        public ConfBase conf
        {
            get
            {
                // An id of 0 returns null without consulting G.conf.
                if (proto_id == 0) return null;
                if (_conf != null && _conf.id == proto_id) return _conf;
                _conf = G.conf.Get<ConfBase>(proto_id);
                return _conf;
            }
        }

        public ProtoStock stock
        {
            get
            {
                return conf as ProtoStock;
            }
        }

        public ProtoItem proto
        {
            get
            {
                return conf as ProtoItem;
            }
        }


        /// <summary>
        /// Checks only the id, so a valid item can still have an amount of 0.
        /// </summary>
        public bool IsValid()
        {
            return proto_id != 0;
        }

        public bool IsEmpty()
        {
            return proto_id == 0 || amount == 0;
        }

        /// <summary>
        /// Configs that are not a ProtoItem, and resources, match on id alone; any other item also
        /// needs equal levels, extras and both socket sets. The check reads this item's proto, not
        /// other's.
        /// </summary>
        public bool IsCompatible(InventoryItem other)
        {
            bool result = proto_id == other.proto_id;
            if (proto == null || proto is ProtoResource)
                return result;
            return result && level == other.level && loot_level == other.loot_level && extra_value_1 == other.extra_value_1 &&
                extra_value_2 == other.extra_value_2 && affix_sockets.IsEqual(other.affix_sockets) && gem_sockets.IsEqual(other.gem_sockets);
        }

        /// <summary>
        /// Copies the identity fields with both amounts 0 and _conf unset; Extract uses this as the
        /// container for the amount it removes.
        /// </summary>
        public InventoryItem GetEmpty()
        {
            return new InventoryItem
            {
                proto_id = proto_id,
                gem_sockets = gem_sockets,
                affix_sockets = affix_sockets,
                level = level,
                loot_level = loot_level,
                extra_value_1 = extra_value_1,
                extra_value_2 = extra_value_2
            };
        }
        public bool IsFull()
        {
            ProtoItem item_conf = stock as ProtoItem;
            // A non-item config or a slot_max of 0 means the stack has no limit and is never full.
            if (item_conf == null || item_conf.slot_max == 0) return false;
            return amount >= item_conf.slot_max;
        }
        public bool IsUpgradeable()
        {
            // A proto with N levels uses levels 0 to N-1, so a single-level proto cannot be
            // upgraded.
            return proto != null && proto.GetLevelsCount() > 1;
        }

        public bool CanUpgrade()
        {
            // Example: with 5 levels the top level is 4, so an item at level 4 cannot be upgraded
            // further.
            return IsUpgradeable() && level < proto.GetLevelsCount() - 1;
        }

        public bool CanBeEquipped()
        {
            return proto != null && proto.equipment_slot != EnumEquipmentSlot.none;
        }
        public bool CanEquipMore(InventoryItem item)
        {
            // An empty slot accepts the item when the item's own proto allows equip_multiple 1; an
            // occupied slot needs a compatible item and this proto's equip_multiple of 1. Neither
            // case applies when the stack is already full.
            return ((IsEmpty() && item.proto.equip_multiple == 1) || (IsCompatible(item) && proto.equip_multiple == 1)) && !IsFull();
        }
        public bool IsEqual(InventoryItem other)
        {
            // Also requires the same saved/new split, so two stacks with equal totals but
            // different splits are not equal.
            return IsCompatible(other) &&
                new_amount == other.new_amount &&
                old_amount == other.old_amount;
        }
        public static bool TypeRequiresSlot(ConfBase conf)
        {
            if (conf == null) return false;
            Type t = conf.GetType();
            // GetType compares exact types, so subclasses of the four listed types still count as
            // needing a slot.
            return (t != typeof(ProtoSpecialStock)) && (t != typeof(ProtoStock)) && (t != typeof(ProtoKeystone)) && (t != typeof(ProtoDynamicStock));
        }

        private bool TypeRequiresSlot()
        {
            return TypeRequiresSlot(stock);
        }

        /// Returns true if item looks like an item, not an ingridient. Items are put into inventory.
        public bool RequiresSlot()
        {
            return proto_id != 0 && TypeRequiresSlot();
        }

        public HList<ConfModifier> GetAllModifiers()
        {
            // Items that are not equipment get an empty list. Equipment gets its base modifiers
            // plus one per occupied affix socket, scaled by the actual level from EquipmentMaker.
            ProtoEquipment EQ = proto as ProtoEquipment;
            HList<ConfModifier> modifiers = new HList<ConfModifier>();
            if (EQ != null)
            {
                modifiers.AddRange(EQ.modifiers);
            }
            else
            {
                return modifiers;
            }
            // Walks the whole affix capacity, and empty sockets are skipped through the null affix
            // check.
            for (int i = 0, N = affix_sockets.Capacity; i < N; ++i)
            {
                ProtoAffix affix = affix_sockets[i].affix;
                if (affix != null)
                {
                    modifiers.Add(affix_sockets[i].AsModifierOf(proto, EquipmentMaker.GetItemActualLevel(this)));
                }
            }
            return modifiers;
        }

        public ItemLevelInfo GetLevelInfo()
        {
            // A rating of -1 means no value: it stays -1 for a null proto, and next_level_rating
            // stays -1 at the top level. Example: max_upgrades 4 at level 4 leaves
            // next_level_rating -1.
            ItemLevelInfo result = new ItemLevelInfo();
            result.level = (int)level;
            result.level_rating = -1;
            result.next_level_rating = -1;

            if (proto == null) return result;
            result.max_upgrades = proto.GetLevelsCount() - 1;
            result.level_rating = (int)ItemUpgrades.GetRating(this, (int)level);
            if(level < result.max_upgrades) {
                result.next_level_rating = (int)ItemUpgrades.GetRating(this, (int)level + 1);
            }
            return result;
        }

        public bool HasEmptySocket() {
            if (proto == null) return false;
            // Only the item's socket count is checked. Unused capacity past that count is
            // not counted as empty.
            for (int i = 0, N = GetSocketsCount(); i < N; ++i) {
                if (gem_sockets[i].proto_id == 0) return true;
            }
            return false;
        }

        private string GetBaseName()
        {
            // Falls back to the stock name for configs that are not a ProtoItem.
            return proto != null ? proto.name : stock.name;
        }

        public string GetName()
        {
            // Items belonging to an equipment set keep their plain name, with no affix words.
            bool equipment_set = GetEquipmentSetId() != 0;            
            if (equipment_set)
                return GetBaseName();
            string prefix_name = GetAffixNameSurplus(EnumAffixTitleType.PREFIX);
            string suffix_name = GetAffixNameSurplus(EnumAffixTitleType.SUFFIX);
            // Spaces are added only next to non-empty parts, e.g. a prefix, the base name and an
            // empty suffix give "prefix base" with no trailing space.
            return (!string.IsNullOrEmpty(prefix_name) ? prefix_name + " " : string.Empty) + GetBaseName() + (!string.IsNullOrEmpty(suffix_name) ? " " + suffix_name : string.Empty);
        }

        private string GetAffixNameSurplus(EnumAffixTitleType type)
        {
            // The first affix socket whose affix has the requested title type wins; later affixes
            // of the same type are ignored.
            for (int i = 0, N = affix_sockets.Capacity; i < N; ++i)
            {
                ProtoAffix affix = affix_sockets[i].affix;
                if (affix != null && affix.affix_type == type)
                {
                    return GetAffixTitle(affix, affix_sockets[i].value);
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Tries each variation that shares a category with the item. Within a variation it keeps
        /// the last name whose threshold is at or below value; e.g. thresholds 1, 5, 10 and value 7
        /// pick the 5 entry.
        /// </summary>
        private string GetAffixTitle(ProtoAffix affix, float value)
        {
            for (int i = 0; i < affix.variations.Count; ++i)
            {
                ConfAffixInCategory variation = affix.variations[i];
                if (!ItemMatchedAffixVariation(proto, variation))
                    continue;
                ConfAffixName name = new ConfAffixName();
                for (int j = 0; j < variation.names.Count; ++j)
                {
                    ConfAffixName current = variation.names[j];
                    if (current.value <= value)
                        name = current;
                }
                // If no threshold qualified, name keeps its default value of 0 and the next
                // variation is tried, so a name with a threshold of 0 or below is never returned.
                if (name.value > 0)
                    return name.name;
            }
            return string.Empty;
        }

        public static bool ContainsCategory(List<EnumEquipmentCategory> list, EnumEquipmentCategory val)
        {
            for (int i = 0; i < list.Count; ++i)
            {
                if (list[i] == val)
                    return true;
            }
            return false;
        }

        public static bool ItemMatchedAffixVariation(ProtoItem item_proto, ConfAffixInCategory affix_variation)
        {
            // A match needs only one category shared between the item and the variation.
            for (int i = 0; i < item_proto.categories.Count; ++i)
            {
                EnumEquipmentCategory cat = item_proto.categories[i];
                if (ContainsCategory(affix_variation.categories, cat))
                    return true;
            }
            return false;
        }

        public ConfAtlasItem GetIcon()
        {
            return proto == null
                ? stock.icon
                : proto.icon;
        }

        public static void EnumAbilities(InventoryItem item, ref HList<ProtoAbility> abilities) {
            // The proto's abilities are added only for potions. Any item can still add its gem
            // ability.
            if (item.proto == null) return;

            for (int i = 0; i < item.proto.abilities.Count; ++i) {
                if (item.proto is ProtoPotion) {
                    abilities.Add(item.proto.abilities[i].AsConf<ProtoAbility>()); // potions are neing handled in a simplified way. Allow usage (potions are usually used up, so won't lead to inv...  etc)
                }
            }

            ProtoAbility gem_ability = item.GetGemAbility();
            if (gem_ability != null) {
                abilities.Add(gem_ability);
            }
        }

        public ProtoAbility GetGemAbility()
        {
            ProtoGem gem = proto as ProtoGem;
            // levels is indexed by the current level, and an ability id of 0 means that level
            // grants no ability.
            if (gem != null && gem.levels[(int)level].ability != 0) {
                return gem.levels[(int)level].ability.AsConf<ProtoAbility>();
            }
            return null;
        }

        public HList<ProtoAbility> EnumAbilities() {
            HList<ProtoAbility> abilities = new HList<ProtoAbility>();
            InventoryItem.EnumAbilities(this, ref abilities);
            return abilities;
        }

        /// each item shows up in new once. If the same item is spawned twice, they get coalesced into one.
        public static void StackNewItem(List<InventoryItem> new_items, InventoryItem item) {
            for (int i = 0; i < new_items.Count; ++i) {
                if (new_items[i].IsCompatible(item)) {
                    InventoryItem tmp = new_items[i];
                    tmp.new_amount += item.new_amount;
                    new_items[i] = tmp;
                    return;
                }
            }
            new_items.Add(item);
        }

        public bool CategoryIs(EnumEquipmentCategory cat)
        {
            if (proto == null) return false;

            for(var i = 0; i < proto.categories.Count; ++i)
            {
                if (proto.categories[i] == cat) return true;
            }
            return false;
        }

        public int GetSocketsCount()
        {
            // A proto without gemstone sets has no sockets. Otherwise weapons have 3, runes 2, and
            // every other item 0.
            if (proto == null || proto.gem_sockets.Count == 0) {
                return 0;
            }
            if (proto is ProtoWeapon) {
                return 3;
            }
            if (CategoryIs(EnumEquipmentCategory.RUNE)) {
                return 2;
            }
            return 0;
        }

        public int GetEmptySocketsCount()
        {
            int sockets = GetSocketsCount();
            // Subtracts every filled slot across the full capacity, not just the first
            // GetSocketsCount slots.
            for (int i = 0; i < gem_sockets.Capacity; ++i)
            {
                if (gem_sockets[i].proto_id > 0)
                    --sockets;
            }
            return sockets;
        }

        /// <summary>
        /// Shared by every item; it maps an equipment id to its set id, and an item listed in
        /// several sets keeps the last set visited.
        /// </summary>
        static Dictionary<uint, uint> item2set = new Dictionary<uint, uint>();

        /// <summary>
        /// The callback is created once and kept in map_set_items. Foreach passes it every config
        /// entry, and only ProtoEquipSet entries add mappings.
        /// </summary>
        static void BuildItem2SetMap()
        {
            if (map_set_items == null) {
                map_set_items = new ConfigCb((ConfEntry ce) => {
                    if (ce.class_type != typeof(ProtoEquipSet)) return;
                    ProtoEquipSet set = G.conf.Get<ProtoEquipSet>(ce.id);
                    for (int i = 0; i < set.items.Count; i++) {
                        item2set[set.items[i]] = set.id;
                    }
                    return;
                });
            }
            G.conf.Foreach(map_set_items);
        }

        static ConfigCb map_set_items;

        public uint GetEquipmentSetId()
        {
            ProtoEquipment equipment = proto as ProtoEquipment;
            if (equipment == null)
            return 0;
            
            // The map is built when it is empty, so if no sets exist it is rebuilt on every call;
            // 0 means the item belongs to no set.
            if (item2set.Count == 0 ) BuildItem2SetMap();
            if(item2set.ContainsKey(equipment.id))
                return item2set[equipment.id];
            return 0;
        }


        public override string ToString()
        {
            // Example output: "sword(42) x3 (slot)", with "null" in place of the strid when the
            // item has no stock config.
            return string.Format("{0}({1}) x{2}{3}",
                stock != null ? stock.strid : "null", proto_id, amount,
                RequiresSlot() ? " (slot)" : string.Empty);
        }

        // item is an article that's in inventory. It's unrelated to ingridients, as in the buildings. 
        public static bool ShouldPreloadPrefab(ref DataItem data) {
            if (data.proto_id == 0 || data.amount == 0) {
                return false;
            }
            // Prefabs are preloaded only for the bag (its backpack, loot, currency and resources all
            // stand in the inventory list) and only when the record has a real proto and a nonzero amount.
            return data.list == (uint)EnumItemList.INVENTORY;
        }
    }

}
