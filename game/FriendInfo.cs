/*
 * Holds what the game knows about a player shown in friend lists and portraits: ids, name, level,
 * ratings, equipped items and boosters. The Make overloads fill it from different data sources.
 * Summary, rating and level are lazy; when not supplied they come from PrecalcSummary, which loads
 * eq_items into one static dummy Character and reads its summary. Profiles without real equipment
 * get random gear from fixed item lists through MakeRandomEquipment and Pick, which also add up a
 * rating so no summary is needed for it. The name getter filters the stored name once after each
 * assignment.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
    public class FriendInfo
    {
        public uint player_id;
        public string soc_id;
        public string soc_name;
        public bool from_game;
        public bool from_soc;
        public List<DataItem> eq_items = new List<DataItem>();
        public List<DataBooster> boosters = new List<DataBooster>();
        public string version;
        public bool newer_version;
        
        /// <summary>
        /// Set only by the summary setter, which runs both when a summary is supplied and at the
        /// end of PrecalcSummary; nothing in this class clears it.
        /// </summary>
        private bool _has_summary = false;
        private CharacterSummary _summary;

        private string _name;
        private uint _level;
        public uint pvp_rating;
        public int league;
        public uint best_pvp_rating;
        public int best_league;
        public uint position_in_top;
        public bool is_banned;
        /// <summary>
        /// One Character shared by every FriendInfo, created on the first PrecalcSummary and
        /// reloaded with each profile's data on every later call.
        /// </summary>
        private static Character dummy;

        // auto generate randomized equipment
        private static List<uint> _weapons;
        private static List<uint> _body;
        private static List<uint> _pants;
        private static List<uint> _helmet;
        private static List<uint> _boots;
        private static List<uint> _gloves;

        /// <summary>
        /// Returns false while there is no local player, instead of failing on a null reference.
        /// </summary>
        public bool is_me
        {
            get 
            {
                if (G.self == null) return false;
                if (G.self.player == null) return false;
                return player_id == G.self.player.id;
            }
        }

        /// <summary>
        /// Both this and from_vk require a non-empty soc_id; PrecalcSummary uses them to pick which
        /// id field of the dummy receives soc_id.
        /// </summary>
        public bool from_fb
        {
            get { return !string.IsNullOrEmpty(soc_id) && SocNet.IsFBId(soc_id); }
        }

        public bool from_vk
        {
            get { return !string.IsNullOrEmpty(soc_id) && SocNet.IsVKId(soc_id); }
        }

        /// <summary>
        /// The getter computes on first read through PrecalcSummary, which ends by calling this
        /// setter; supplying a summary through the setter means it is never computed.
        /// </summary>
        public CharacterSummary summary
        {
            get {
                if (!_has_summary)
                    PrecalcSummary();
                return _summary;
            }
            set
            {
                _summary = value;
                _has_summary = true;
            }
        }

        /// <summary>
        /// Reading this or armor can run the dummy-based summary computation on first use.
        /// </summary>
        public float attack
        {
            get { return summary.attack; }
        }

        public float armor
        {
            get { return summary.armor; }
        }

        /// <summary>
        /// True after each assignment, so the getter runs MultiManager.ReplaceAll once per new name
        /// and repeated reads reuse the result.
        /// </summary>
        private bool _is_name_dirty = true;

        public string name
        {
            get
            {
                if (!_is_name_dirty)
                    return _name;
                // Filtering happens on read, not on write, so the setter stores the raw value.
                _name = Crosstales.BadWord.MultiManager.ReplaceAll(_name);
                _is_name_dirty = false;
                return _name;
            }

            set
            {
                _name = value;
                _is_name_dirty = true;
            }
        }

        /// <summary>
        /// -1 marks a rating not yet known; the value is kept as int and cast to and from uint by
        /// the property.
        /// </summary>
        private int _rating = -1;
        /// <summary>
        /// The first read takes summary.rating, which may run PrecalcSummary; Pick sets _rating to
        /// 0 beforehand so random gear never triggers that.
        /// </summary>
        public uint rating
        {
            get {
                if (_rating == -1)
                    _rating = (int)summary.rating; 
                return (uint)_rating;
            }
            set { _rating = (int)value; }
        }

        public uint level
        {
            get
            {
                // Zero means unknown, so the level is taken from the summary, which itself reads
                // level: a profile made without a summary needs a level above 0.
                if (_level == 0)
                    _level = summary.level;
                return _level;
            }

            set { _level = value; }
        }

        /// <summary>
        /// The random gear sets rating through Pick, so this profile's rating needs no summary;
        /// level is given, so its getter does not read the summary either.
        /// </summary>
        public static FriendInfo Make(uint player_id, string name, uint level)
        {
            FriendInfo result = new FriendInfo();
            result.player_id = player_id;
            result.name = name;
            result.level = level;
            result.MakeRandomEquipment();
            result.version = string.Empty;
            result.pvp_rating = 0;
            return result;
        }

        /// <summary>
        /// Keeps the caller's list object itself as eq_items, so later changes to that list show up
        /// here.
        /// </summary>
        public static FriendInfo Make(uint player_id,
            string name,
            uint level,
            List<DataItem> items)
        {
            FriendInfo result = new FriendInfo();
            result.player_id = player_id;
            result.name = name;
            result.level = level;
            result.eq_items = items;
            result.version = string.Empty;
            result.pvp_rating = 0;
            return result;
        }

        /// <summary>
        /// UnityEngine.Random.Range with int arguments excludes the upper bound, so the level is 1
        /// to 9.
        /// </summary>
        public static FriendInfo Make(
            uint player_id,
            string name,
            string soc_id)
        {
            FriendInfo result = new FriendInfo();
            result.player_id = player_id;
            result.name = name;
            result.soc_id = soc_id;
            result.level = (uint)UnityEngine.Random.Range(1, 10);
            result.MakeRandomEquipment();
            result.version = string.Empty;
            result.pvp_rating = 0;
            return result;
        }

        public uint hire_cost { get { return summary.hire_cost; } }
        public uint pvp_hire_cost { get { return summary.pvp_hire_cost; } }

        /// <summary>
        /// Copies the player record and keeps only equipment entries whose proto exists in the
        /// config and that sit in an equipment or abilities list; weapons and armor in equipment
        /// with loot_level 0 are dropped. Boosters stay when the proto id unpacked from their id
        /// exists.
        /// </summary>
        public static FriendInfo Make(DataSomePlayer d)
        {
            FriendInfo result = new FriendInfo();
            result.player_id = d.player.id;
            result.soc_id = d.player.GetSocId();
            result.name = d.player.name.UnescapeName();
            result.level = d.player.level;
            result.is_banned = d.player.is_banned != 0;
            result.version = d.player.version;
            // newer_version is set when VersionUtils.Compare ranks the local Settings.VERSION
            // below the player's version.
            result.newer_version = VersionUtils.Compare(Settings.VERSION, result.version) < 0;
            result.pvp_rating = d.player.pvp_rating;
            result.league = d.player.league;
            result.best_pvp_rating = d.player.best_pvp_rating;
            result.best_league = d.player.best_league;
            result.position_in_top = d.player.position_in_top;
            // Falls back to level 1 when the level is 0 or XP has no config for it, so level is
            // never 0 here and its getter never reads the summary.
            if (d.player.level == 0 || XP.FindLevelConfig(result.level) == null)
                result.level = 1;
            for (int i = 0; i < d.equip.Count; ++i)
            {
                DataItem itm = d.equip[i];
                if (!G.conf.EntryExists(itm.proto_id))
                    continue;
                if (!itm.list.IsInEquipment() && !itm.list.IsInAbilities())
                    continue;
                if (itm.list.IsInEquipment() && itm.loot_level == 0) {
                    var proto = G.conf.Find<ConfBase>(itm.proto_id);
                    if (proto is ProtoWeapon || proto is ProtoArmor) 
                        continue;
                }
                result.eq_items.Add(itm);
            }
            for (int i = 0; i < d.boosters.Count; ++i)
            {
                var itm = d.boosters[i];
                if (!G.conf.EntryExists(Booster.UnpackProtoId(itm.id)))
                    continue;
                result.boosters.Add(itm);
            }
            return result;
        }

        /// <summary>
        /// No equipment is copied, so a summary computed later comes from a dummy with empty
        /// eq_items; version is the local one, so newer_version stays false.
        /// </summary>
        public static FriendInfo Make(DataCompanion d)
        {
            FriendInfo result = new FriendInfo();
            result.player_id = d.friend_id;
            result.soc_id = d.GetSocId();
            result.name = d.name.UnescapeName();
            result.level = d.level;
            result.is_banned = false;
            result.version = Settings.VERSION;
            return result;
        }

        /// <summary>
        /// Same as the companion case but with ratings and league data; equipment stays empty.
        /// </summary>
        public static FriendInfo Make(DataPlayer d)
        {
            FriendInfo result = new FriendInfo();
            result.player_id = d.id;
            result.soc_id = d.GetSocId();
            result.name = d.name.UnescapeName();
            result.level = d.level;
            result.pvp_rating = d.pvp_rating;
            result.league = d.league;
            result.best_pvp_rating = d.best_pvp_rating;
            result.best_league = d.best_league;
            result.position_in_top = d.position_in_top;
            result.is_banned = false;
            result.version = Settings.VERSION;
            return result;
        }

        /// <summary>
        /// The summary comes from the live character and is stored through the setter, so
        /// PrecalcSummary never runs for this profile; _level stays 0 and the level getter reads
        /// summary.level. Equipment and abilities are both saved into eq_items.
        /// </summary>
        public static FriendInfo Make(Character p)
        {
            CharacterSummary sum = p.GetSummary();
            FriendInfo result = new FriendInfo();
            result.player_id = sum.id;
            result.name = sum.name;
            result.soc_id = p.soc_id;
            result.soc_name = string.Empty;
            result.version = p.version;
            result.pvp_rating = p.pvp_rating;
            result.summary = sum;
            p.equipment.Save(ref result.eq_items);
            p.abilities.Save(result.eq_items);
            p.boosters.Save(result.boosters);
            return result;
        }

        /// <summary>
        /// Loads this profile into the shared dummy (social id, player id, XP at _level, equipment
        /// and abilities from eq_items), refreshes combat and stores the dummy's summary. It reads
        /// _level rather than level because the level getter reads summary when _level is 0 and
        /// would call back into this method.
        /// </summary>
        private void PrecalcSummary()
        {
            if (dummy == null) {
                var proto_unit = G.conf.Get<ProtoUnit>("@unit/character/stranger");
                dummy = Entity.New<Character>(proto_unit.prefab);
                dummy.InitDummy(proto_unit);
                dummy.gameObject.name = "friends_list_dummy";
            }
            if (from_fb)
                dummy.fb_id = soc_id;
            else if (from_vk)
                dummy.vk_id = soc_id;
            // The dummy's id is an ObscuredUInt, so player_id is converted explicitly.
            dummy.id = (ObscuredUInt)player_id;
            dummy.xp.Init(_level, 0);
            dummy.equipment.Load(eq_items);
            dummy.abilities.Load(eq_items);
            dummy.combat.SetXpLevel(_level);
            dummy.combat.Refresh();
            summary = dummy.GetSummary();
        }

        /// <summary>
        /// Unlike Make(DataSomePlayer), takes name, equipment and boosters as they are, with no
        /// unescaping, filtering or level fallback, and shares the data's lists.
        /// </summary>
        public static FriendInfo Load(DataSomePlayer data)
        {
            DataPlayer d = data.player;
            FriendInfo result = new FriendInfo();
            result.player_id = d.id;
            result.level = d.level;
            result.name = d.name;
            result.soc_id = d.GetSocId();
            result.eq_items = data.equip;
            result.boosters = data.boosters;
            return result;
        }

        /// <summary>
        /// Chooses a random entry of array (the int Range excludes Count, so with 5 entries the
        /// index is 0 to 4) and a loot level from 6 to 15, spawns the item, adds its upgrade rating
        /// to rating and saves it into the taken-items list, where DynAvatar's prefab matching
        /// counts it.
        /// </summary>
        private DataItem Pick(IList<uint> array)
        {
            int index = UnityEngine.Random.Range(0, array.Count);
            int loot_level = UnityEngine.Random.Range(6, 16);

            var el = LootSpawn.Spawn(array[index], 1, (uint)loot_level);
            // The first call starts the rating from zero, so no summary is computed from
            // partly built gear.
            if (_rating == -1)
                _rating = 0;
            this.rating += ItemUpgrades.GetRating(el);
            DataItem di = el.ToData();
            di.list = (uint)EnumItemList.ITEMS_TAKEN;
            return di;
        }

        /// <summary>
        /// Built on first use rather than at type load, so ValidID is called only once the config
        /// is in use; the list is shared by all profiles, as are the five armor lists below.
        /// </summary>
        private static List<uint> weapons
        {
            get {
                if (_weapons == null)
                {
                    _weapons = new List<uint> {
                        G.conf.ValidID("@item/weapon/sword/longsword/2"),
                        G.conf.ValidID("@item/weapon/axe/soldiers_axe/2"),
                        G.conf.ValidID("@item/weapon/bow/long_bow/2"),
                        G.conf.ValidID("@item/weapon/bow/hunting_bow/4")
                    };
                }
                return _weapons;
            }
        }

        private static List<uint> body
        {
            get {
                if (_body == null)
                {
                    _body = new List<uint> {
                        G.conf.ValidID("@item/armor/leather/body_2"),
                        G.conf.ValidID("@item/armor/leather/body_1"),
                        G.conf.ValidID("@item/armor/quilted/body_3"),
                        G.conf.ValidID("@item/armor/padded/body_4"),
                        G.conf.ValidID("@item/armor/quilted/body_4")
                    };
                }
                return _body;
            }
        }

        private static List<uint> pants
        {
            get {
                if (_pants == null)
                {
                    _pants = new List<uint> {
                        G.conf.ValidID("@item/armor/leather/pants_2"),
                        G.conf.ValidID("@item/armor/leather/pants_1"),
                        G.conf.ValidID("@item/armor/padded/pants_4"),
                        G.conf.ValidID("@item/armor/quilted/pants_3"),
                        G.conf.ValidID("@item/armor/quilted/pants_4")
                    };
                }
                return _pants;
            }
        }

        private static List<uint> helmet
        {
            get {
                if (_helmet == null)
                {
                    _helmet = new List<uint> {
                        G.conf.ValidID("@item/armor/leather/helmet_2"),
                        G.conf.ValidID("@item/armor/leather/helmet_1"),
                        G.conf.ValidID("@item/armor/padded/helmet_4"),
                        G.conf.ValidID("@item/armor/quilted/helmet_3"),
                        G.conf.ValidID("@item/armor/quilted/helmet_4")
                    };
                }
                return _helmet;
            }
        }

        private static List<uint> boots
        {
            get {
                if (_boots == null)
                {
                    _boots = new List<uint> {
                        G.conf.ValidID("@item/armor/leather/boots_2"),
                        G.conf.ValidID("@item/armor/leather/boots_1"),
                        G.conf.ValidID("@item/armor/padded/boots_4"),
                        G.conf.ValidID("@item/armor/quilted/boots_3"),
                        G.conf.ValidID("@item/armor/quilted/boots_4")
                    };
                }
                return _boots;
            }
        }

        private static List<uint> gloves
        {
            get {
                if (_gloves == null)
                {
                    _gloves = new List<uint> {
                        G.conf.ValidID("@item/armor/leather/gloves_2"),
                        G.conf.ValidID("@item/armor/leather/gloves_1"),
                        G.conf.ValidID("@item/armor/padded/gloves_4"),
                        G.conf.ValidID("@item/armor/quilted/gloves_3"),
                        G.conf.ValidID("@item/armor/quilted/gloves_4")
                    };
                }
                return _gloves;
            }
        }

        /// <summary>
        /// Replaces eq_items with one random pick from each of six slot lists, then adds eight
        /// fixed gems: four saved at weapon slot positions 1 to 4 and four at armor slot positions
        /// 1 to 4.
        /// </summary>
        public void MakeRandomEquipment()
        {
            eq_items = new List<DataItem>();
            eq_items.Add(Pick(weapons));
            eq_items.Add(Pick(body));
            eq_items.Add(Pick(pants));
            eq_items.Add(Pick(helmet));
            eq_items.Add(Pick(boots));
            eq_items.Add(Pick(gloves));
            DataItem d;
            InventoryItem item;

            item = LootSpawn.CreateItem(G.conf.ValidID("@item/gem/reckless_strike/reckless_strike_B"), 1, 1);
            d = item.Save(EnumItemList.WEAPON_SLOT, 1);
            eq_items.Add(d);
            item = LootSpawn.CreateItem(G.conf.ValidID("@item/gem/whirlwind_of_blood/whirlwind_of_blood_B"), 1, 1);
            d = item.Save(EnumItemList.WEAPON_SLOT, 2);
            eq_items.Add(d);
            item = LootSpawn.CreateItem(G.conf.ValidID("@item/gem/arctic_defense/arctic_defense_B"), 1, 1);
            d = item.Save(EnumItemList.WEAPON_SLOT, 3);
            eq_items.Add(d);
            item = LootSpawn.CreateItem(G.conf.ValidID("@item/gem/charge_impact/charge_impact_B"), 1, 1);
            d = item.Save(EnumItemList.WEAPON_SLOT, 4);
            eq_items.Add(d);
            item = LootSpawn.CreateItem(G.conf.ValidID("@item/gem/critical_shot/critical_shot_B"), 1, 1);
            d = item.Save(EnumItemList.ARMOR_SLOT, 1);
            eq_items.Add(d);
            item = LootSpawn.CreateItem(G.conf.ValidID("@item/gem/arrow_barrage/arrow_barrage_B"), 1, 1);
            d = item.Save(EnumItemList.ARMOR_SLOT, 2);
            eq_items.Add(d);
            item = LootSpawn.CreateItem(G.conf.ValidID("@item/gem/hail_of_arrows/hail_of_arrows_B"), 1, 1);
            d = item.Save(EnumItemList.ARMOR_SLOT, 3);
            eq_items.Add(d);
            item = LootSpawn.CreateItem(G.conf.ValidID("@item/gem/quick_dash/quick_dash_B"), 1, 1);
            d = item.Save(EnumItemList.ARMOR_SLOT, 4);
            eq_items.Add(d);
        }
    }
}
