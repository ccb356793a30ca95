using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace game
{
    /// <summary>
    /// Strangers: players who are not friends (offered for hire in the tavern and the arena),
    /// and the generated heroes (PvP guys, dungeon guys) whose gear is rolled by the
    /// Stranger*Maker loot selectors.
    /// </summary>
    public static class Stranger
    {
        public const int MAX_STRANGERS = 6;

        /// <summary>
        /// Online players found by the last Request.
        /// </summary>
        public static List<FriendInfo> info = new List<FriendInfo>();

        /// <summary>
        /// Refills info with online players rated near the player.
        /// </summary>
        public static IEnumerator Request()
        {
            List<FriendInfo> found = new List<FriendInfo>();
            yield return G.self.StartCoroutine(FriendsAPI.RequestOnlinePlayers(MAX_STRANGERS, found));
            info.Clear();
            for (int i = 0; i < found.Count; ++i)
            {
                if (!found[i].is_me && !FriendsList.IsFriend(found[i].player_id))
                    info.Add(found[i]);
            }
        }

        /// <summary>
        /// A known stranger, or else the hero with this id on the field.
        /// </summary>
        public static FriendInfo GetInfo(uint player_id)
        {
            for (int i = 0; i < info.Count; ++i)
                if (info[i].player_id == player_id)
                    return info[i];

            for (int i = 0; i < G.self.units.Count; ++i)
            {
                Character ch = G.self.units[i] as Character;
                if (ch != null && (uint)ch.id == player_id)
                    return FriendInfo.Make(ch);
            }
            return null;
        }

        /// <summary>
        /// Weapon, armor, accessories and abilities of a level, for the weapon type.
        /// </summary>
        public static List<DataItem> MakeEquipment(uint level, EnumWeaponType weapon_type)
        {
            return Make(level, weapon_type, StrangerAccessoriesMaker.NOMINAL);
        }

        /// <summary>
        /// As MakeEquipment, with accessories tuned to the real (not the nominal) level.
        /// </summary>
        public static List<DataItem> MakeDungeonGuyEquipment(uint level, EnumWeaponType weapon_type)
        {
            return Make(level, weapon_type, StrangerAccessoriesMaker.REAL);
        }

        static List<DataItem> Make(uint level, EnumWeaponType weapon_type, bool real_level)
        {
            List<DataItem> items = new List<DataItem>();
            DataItem weapon = StrangerWeaponMaker.MakeWeapon(level, weapon_type);
            if (weapon.proto_id != 0)
                items.Add(weapon);
            items.AddRange(StrangerArmorMaker.MakeArmorList(level, level, level, weapon_type));
            items.AddRange(StrangerAccessoriesMaker.MakeList(level, real_level));
            items.AddRange(StrangerAbilitiesMaker.MakeAbilitiesList(level, weapon_type));
            return items;
        }

        /// <summary>
        /// A generated hero's stats come from its level and gear (hit points at full).
        /// </summary>
        static void StatsFromGear(Character c)
        {
            c.combat.is_fixed_hp = false;
            c.combat.is_fixed_effect_resistance = false;
            c.combat.Refresh();
            c.combat.MaxHP();
        }

        /// <summary>
        /// A companion enters the field at full health.
        /// </summary>
        public static void TweakCommonFriendHp(Character c)
        {
            StatsFromGear(c);
        }

        /// <summary>
        /// A generated PvP opponent fights at its own level.
        /// </summary>
        public static void TweakPvPGuyForArenaTest(Character c)
        {
            StatsFromGear(c);
        }

        /// <summary>
        /// A generated dungeon guy attacks at the nominal level of the location for its level.
        /// </summary>
        public static void TweakDungeonGuy(Character c)
        {
            StatsFromGear(c);
            c.combat.RecalcAttackLevel();
        }

        /// <summary>
        /// Takes a stranger off the field.
        /// </summary>
        public static void Remove(Unit unit)
        {
            if (unit == null)
                return;
            G.self.units.Remove(unit);
            unit.combat.Unregister();
            Character ch = unit as Character;
            if (ch != null)
            {
                info.RemoveAll(i => i.player_id == (uint)ch.id);
                FriendHelper.Release(ch);
            }
            else
                Entity.Release(unit);
        }

        /// <summary>
        /// Debug: a generated stranger of the player's level fights beside the player (a hero whose
        /// gear averages below level 1 gets a level-1 stranger: no gear is made for level 0).
        /// </summary>
        public static Character SpawnTestStranger(EnumWeaponType weapon_type, string name)
        {
            uint level = System.Math.Max(1u, (uint)G.self.player.combat.avg_level);
            FriendInfo finfo = FriendInfo.Make((uint)Random.Range(1000, 10000), name, level, MakeEquipment(level, weapon_type));
            Character c = FriendHelper.Create(finfo, "@unit/character/stranger", EnumParty.FRIEND, true);
            c.Wakeup();
            Transform m = G.self.player.transform;
            c.transform.position = m.position + m.right;
            TweakPvPGuyForArenaTest(c);
            c.ai.state = EnumScriptState.ACTIVE;
            c.ai.Update();
            G.self.units.Add(c);
            return c;
        }
    }
}
