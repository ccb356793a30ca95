/*
 * Debug helpers that change game state directly: hiring a generated friend, starting or stopping
 * the configured bot AI script, generating or loading equipment on a character, and forcing the
 * remote data version. The bot helpers find the script through Settings.BOT_SCRIPT and identify it
 * in the player's AI by the hash code of its nodes object.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

namespace game
{
    public static class Cheats
    {
        public static void HireFriend(EnumWeaponType weapon_type)
        {
            var friend_level    = (uint)G.self.player.combat.avg_level;
            // The level is the player's average combat level but at least 6: an average of 3 gives
            // 6, and 10 stays 10.
            friend_level        = (uint)Mathf.Clamp((float)friend_level, 6f, (float)friend_level);

            // The player id is random in 1000..9999, since Random.Range's integer maximum is
            // exclusive.
            FriendInfo fi = FriendInfo.Make(
                player_id:  (uint)UnityEngine.Random.Range(1000, 10000),
                name:       "Hired Friend",
                level:      friend_level,
                items:      Stranger.MakeEquipment(friend_level, weapon_type)
            );

            FriendCharacter.Hire(fi);

            // The friend panel is refreshed only when UI.Find returns the main UI.
            var ui = UI.Find<MainUI>();
            if (ui != null)
            {
                ui.ShowFriend(HasHiredFriend: FriendCharacter.Exists(), in_anim: false);
            }
        }

        public static void HireMelee()
        {
            HireFriend(EnumWeaponType.MELEE);
        }

        public static void HireArcher()
        {
            HireFriend(EnumWeaponType.RANGED);
        }

        public static void HireWizard()
        {
            HireFriend(EnumWeaponType.MAGIC);
        }

        // ===================================================================
        // Bot

        public static bool IsBotRunning()
        {
            var script = GetBotScript();
            if(script == null)
                return false;
            return G.self.player.ai.IsRunning(script.nodes.GetHashCode());
        }

        /// <summary>
        /// Logs an error and returns null when the setting is "None"; otherwise it looks the script
        /// up in the config by that name.
        /// </summary>
        public static ConfStandaloneScript GetBotScript()
        {
            if (Settings.BOT_SCRIPT == "None")
            {
                Log.Error("BOT_SCRIPT setting is set to None. Setup bot script in Settings before turning it on");
                return null;
            }
            return G.conf.Get<ConfStandaloneScript>(Settings.BOT_SCRIPT);
        }

        // ===================================================================
        // Equipment

        public static void Equip(Character unit, EnumWeaponType weapon_type)
        {
            unit.GenerateEquipment(weapon_type);
        }

        public static void EquipAsDungeonGuy(Character unit, EnumWeaponType weapon_type)
        {
            unit.GenerateEquipmentAsDungeonGuy(weapon_type);
        }

        /// <summary>
        /// Spawns one item per prototype in the set at the player's XP level, marks each as part of
        /// the equip list, and loads that list into the unit's equipment.
        /// </summary>
        public static void EquipSet(Character unit, uint proto_id)
        {
            var set = G.conf.Get<ProtoEquipSet>(proto_id);
            var items=new List<DataItem>();
            foreach(var proto in set.items)
            {
                InventoryItem ii = LootSpawn.Spawn(proto, 1, (uint)G.self.player.xp.level);
                DataItem item = ii.ToData();
                item.list = (uint)EnumItemList.EQUIP;
                items.Add(item);
            }

            unit.equipment.Load(items, 0);
        }

        /// <summary>
        /// Adds the script only when it is not already running and removes it only when it is,
        /// keeping G.BOT_RUNNING in step; with no script configured, it returns first.
        /// </summary>
        public static void SetBotRunning(bool val)
        {
            var script = GetBotScript();
            if (GetBotScript() == null) return;

            if (val == true && IsBotRunning() == false)
            {
                G.self.player.ai.AddUnique((NodeSpec)script.nodes, script.nodes.GetHashCode());
                G.BOT_RUNNING = true;
            }
            else if (val == false && IsBotRunning())
            {
                G.self.player.ai.RemoveByID(script.nodes.GetHashCode());
                G.BOT_RUNNING = false;
            }
        }

        /// <summary>
        /// Sets the remote state version to the largest uint value.
        /// </summary>
        public static void SetDataVersionMismatch()
        {
            G.REMOTE_STATE_VERSION = uint.MaxValue;
        }
    }
}
