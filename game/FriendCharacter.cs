/*
 * Wraps the one PVE_FRIEND companion slot behind static calls, and each method looks up the slot
 * again from FriendHelper before forwarding to it. Besides forwarding, it keeps one hired player
 * as a pending invite: Hire sets it when that player is not in FriendsList, CanSendInvite checks
 * it, and SendInvite hands it to FriendCtlUI and clears it. RemoveIfActive also increments a
 * hire_friend limit keyed by the removed character's id. StrangerWeaponMaker rolls a weapon for a
 * melee, ranged or magic class from loot selectors loaded on first use, picking the loot entry by
 * level, and returns it as item data.
 */
using System.Collections.Generic;
using UnityEngine;

namespace game
{
    public static class FriendCharacter
    {
        /// <summary>
        /// Set only by Hire, and only for a player not yet in FriendsList, and cleared by
        /// SendInvite. Hiring someone who is already a friend leaves an earlier value in place.
        /// </summary>
        static FriendInfo pending_invite;

        /// <summary>
        /// GetCompanionSlot creates the slot when it is missing, so this never returns null. After
        /// FriendHelper.LoadCompanions clears the list, the next call returns a different instance.
        /// </summary>
        static CompanionSlot GetSlot()
        {
            return FriendHelper.GetCompanionSlot(EnumCompanionKind.PVE_FRIEND);
        }

        public static FriendInfo GetFriendInfo()
        {
            return GetSlot().GetFriendInfo();
        }

        public static Vector3 CalcSummonPos()
        {
            return GetSlot().CalcSummonPos();
        }

        public static void Summon()
        {
            GetSlot().Summon();
        }

        public static void Unsummon()
        {
            GetSlot().Unsummon();
        }

        /// <summary>
        /// The slot must be empty, so right after Hire this is false because the slot then holds a
        /// character. It becomes true once the companion is removed, as long as the hired player
        /// still isn't a friend.
        /// </summary>
        public static bool CanSendInvite()
        {
            return !GetSlot().Exists() && pending_invite != null && !FriendsList.IsFriend(pending_invite.player_id);
        }

        public static void SendInvite()
        {
            if(pending_invite == null) return;
            FriendCtlUI.SendInvite(pending_invite);
            // Clearing it makes each invite go out once, and CanSendInvite turns false until
            // another non-friend is hired.
            pending_invite = null;
          
        }

        public static void Hire(FriendInfo finfo)
        {
            // The slot's Hire removes any current character first, so this replaces the companion.
            // With no duration passed, its expiration_stamp becomes 0.
            GetSlot().Hire(finfo);
            if(!FriendsList.IsFriend(finfo.player_id))
                pending_invite = finfo;
        }

        public static void Sleep()
        {
            GetSlot().Sleep();
        }
        
        public static void RemoveIfActive()
        {
			CompanionSlot c = GetSlot();
			if (c.Exists())
			{
				// The id is read before RemoveIfActive, because Remove sets the slot's character
				// to null.
				uint uid = (uint)c.GetCharacter().id;
                c.RemoveIfActive();
				// This runs whenever a character exists, whether or not RemoveIfActive removed it.
				Limits.Inc(GameExtensions.AsId(EnumLimit.hire_friend, uid));
			}
        }
        // [Old Fashioned]
        // So we will know that were early days of this game
        public static void OldFashionedLoad(DataWorld w)
        {
            // Each entry replaces the previous one in the single slot, so the last entry ends up
            // hired. pending_invite ends as the last non-friend among the entries.
            for (int i=0; i<w.hired_friend.Count; i+=1)
            {
                FriendInfo finfo = FriendInfo.Load(w.hired_friend[i]);
                Hire(finfo);
            }
        }

        public static void OldFashionedSave(DataWorld w)
        {
            if(!Exists())
                return;
            Character character = Get();
            DataSomePlayer hire = new DataSomePlayer();
            // Player data and equipment go into one DataSomePlayer. Abilities are written into the
            // same equip list as the equipment.
            character.Save(ref hire.player);
            character.equipment.Save(ref hire.equip);
            character.abilities.Save(hire.equip);
            // Appends to w.hired_friend without clearing it, so the caller decides what the list
            // already holds.
            w.hired_friend.Add(hire);

        }

        public static bool Exists()
        {
            return GetSlot().Exists();
        }

        public static bool Active()
        {
            return GetSlot().Active();
        }

        public static Character Get()
        {
            return GetSlot().GetCharacter();
        }

        public static bool IsSummoned()
        {
            return GetSlot().IsSummoned();
        }
       
        public static bool IsHired()
        {
            return Exists();
        }
        
        public static bool IsHired(uint player_id)
        {
            // Compares the character's id, cast to uint, so it is false whenever the slot is
            // empty.
            return Exists() && (uint)Get().id == player_id;
        }

    }

    public static class StrangerWeaponMaker
    {
        /// <summary>
        /// Cached selectors, filled from G.conf on first access through the properties below.
        /// </summary>
        static ProtoLootOptions weapon_melee_;
        static ProtoLootOptions weapon_archer_;
        static ProtoLootOptions weapon_wizard_;

        static ProtoLootOptions weapon_melee
        {
            get
            {
                if (weapon_melee_ == null)
                    weapon_melee_ = G.conf.Get<ProtoLootOptions>("@loot/selector/weapon_stranger_melee");
                return weapon_melee_;
            }
        }

        static ProtoLootOptions weapon_archer
        {
            get
            {
                if (weapon_archer_ == null)
                    weapon_archer_ = G.conf.Get<ProtoLootOptions>("@loot/selector/weapon_stranger_archer");
                return weapon_archer_;
            }
        }

        static ProtoLootOptions weapon_wizard
        {
            get
            {
                if (weapon_wizard_ == null)
                    weapon_wizard_ = G.conf.Get<ProtoLootOptions>("@loot/selector/weapon_stranger_wizard");
                return weapon_wizard_;
            }
        }

        public static DataItem MakeWeapon(uint initial_level, EnumWeaponType weapon_type)
        {
            uint weapon_id = RollWeapon(initial_level, weapon_type);
            // A proto id of 0 means the roll gave nothing, and the caller then gets a default
            // DataItem.
            if(weapon_id == 0)
                return default(DataItem);
            // Spawns one item at initial_level.
            InventoryItem item = LootSpawn.Spawn(weapon_id, 1, initial_level, 0);
            DataItem weapon_data = item.ToData();
            weapon_data.list = 1;
            return weapon_data;
        }

        static uint RollWeapon(uint level, EnumWeaponType weapon_type)
        {
            ConfReward r = GetRollWeaponConfig(level, weapon_type);
            List<ItemAmount> rw = RewardGenerator.Generate(r);
            // Only the first generated item is used, and any further rewards are dropped.
            if(rw.Count > 0)
                return rw[0].proto_id;
            else
                return 0;
        }

        static ConfReward GetRollWeaponConfig(uint level, EnumWeaponType weapon_type)
        {
            ProtoLootOptions proto_loot_options = GetAllPossibleWeaponForClass(weapon_type);
            // The first option whose inclusive range levels[0]..levels[1] holds the level wins.
            // For example, with options [1,10] and [10,20], level 10 picks the first option.
            for (int i = 0; i < proto_loot_options.items.Count; i++)
            {
                ConfLootOption loot_option = proto_loot_options.items[i];
                if (loot_option.levels[0] <= level && loot_option.levels[1] >= level)
                {
                    return loot_option.loot;
                }
            }
            // When no range matches, an empty ConfReward is passed on to RewardGenerator.
            return new ConfReward();
        }

        static ProtoLootOptions GetAllPossibleWeaponForClass(EnumWeaponType weapon_type)
        {
            // Only MELEE, RANGED and MAGIC map to a selector, and any other value gets null.
            switch (weapon_type)
            {
                case EnumWeaponType.MELEE:
                    return weapon_melee;
                case EnumWeaponType.RANGED:
                    return weapon_archer;
                case EnumWeaponType.MAGIC:
                    return weapon_wizard;
            }
            return null;
        }

    }
}
