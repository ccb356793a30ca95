using System.Collections.Generic;
using UnityEngine;

namespace game
{
    /// <summary>
    /// Generated characters that are nobody's account: opponents of the pvp and dungeon fights and
    /// strangers met in the world. Their gear is rolled for a level and class (armor, abilities,
    /// accessories; the weapon is the unit proto's own), and the ones met are listed in info.
    /// </summary>
    public static class Stranger
    {
        public static List<FriendInfo> info = new List<FriendInfo>();

        public static FriendInfo GetInfo(uint id)
        {
            for (int i = 0; i < info.Count; ++i)
            {
                if (info[i].player_id == id)
                    return info[i];
            }
            return null;
        }

        public static List<DataItem> MakeEquipment(uint level, EnumWeaponType weapon_type)
        {
            var res = new List<DataItem>();
            res.AddRange(StrangerArmorMaker.MakeArmorList(level, level, level, weapon_type));
            res.AddRange(StrangerAbilitiesMaker.MakeAbilitiesList(level, weapon_type));
            res.AddRange(StrangerAccessoriesMaker.MakeList(level));
            return res;
        }

        /// <summary>
        /// A dungeon guy's accessories follow his real level rather than the loot level.
        /// </summary>
        public static List<DataItem> MakeDungeonGuyEquipment(uint level, EnumWeaponType weapon_type)
        {
            var res = new List<DataItem>();
            res.AddRange(StrangerArmorMaker.MakeArmorList(level, level, level, weapon_type));
            res.AddRange(StrangerAbilitiesMaker.MakeAbilitiesList(level, weapon_type));
            res.AddRange(StrangerAccessoriesMaker.MakeList(level, true));
            return res;
        }

        /// <summary>
        /// The generated gear decides the stats: hit points follow level and items, at full.
        /// </summary>
        static void StatsFromGear(Character ch)
        {
            ch.combat.is_fixed_hp = false;
            ch.combat.is_fixed_effect_resistance = false;
            ch.combat.Refresh();
            ch.combat.MaxHP();
        }

        public static void TweakDungeonGuy(Character ch)
        {
            StatsFromGear(ch);
        }

        public static void TweakPvPGuyForArenaTest(Character ch)
        {
            StatsFromGear(ch);
        }

        public static void TweakCommonFriendHp(Character ch)
        {
            StatsFromGear(ch);
        }

        /// <summary>
        /// Takes a stranger out of the location and gives it back to the pool.
        /// </summary>
        public static void Remove(Unit u)
        {
            if (u == null)
                return;
            G.self.units.Remove(u);
            u.combat.Unregister();
            var ch = u as Character;
            if (ch != null)
            {
                info.RemoveAll(i => i.player_id == ch.id);
                FriendHelper.Release(ch);
            }
            else
                Entity.Release(u);
        }

        /// <summary>
        /// A stranger of the hero's level and the given class appears beside the hero.
        /// </summary>
        public static Character SpawnTestStranger(EnumWeaponType weapon_type, string name)
        {
            uint level = (uint)G.self.player.xp.level;
            var fi = FriendInfo.Make((uint)Random.Range(1000, 10000), name, level, MakeEquipment(level, weapon_type));
            info.Add(fi);
            Character ch = FriendHelper.Create(fi, "@unit/character/friend", EnumParty.NEUTRAL, true);
            TweakCommonFriendHp(ch);
            ch.Wakeup();
            ch.party = EnumParty.NEUTRAL;
            ch.transform.position = PosUtils.CapNavPosition(G.self.player, G.self.player.transform.position + G.self.player.transform.right * 2f);
            G.self.units.Add(ch);
            return ch;
        }
    }
}
