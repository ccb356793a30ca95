/*
 * Keeps a static list of companion slots, found by uid. Each slot holds at most one companion
 * Character built from a FriendInfo, along with an expiration stamp. Create turns a FriendInfo
 * into a pooled, sleeping Character, a slot's Hire uses it, and Remove returns the character to
 * the pool through Release. Summon places the character beside the player, puts it in the FRIEND
 * party and adds it to G.self.units, while Unsummon and Sleep park it again. LoadCompanions
 * rebuilds the slots from saved companion records, giving each slot the items and boosters tagged
 * with its id, and SaveCompanions writes every occupied slot back with that tag.
 */
using System.Collections.Generic;
using UnityEngine;

namespace game
{
    /// <summary>
    /// The implicit conversion lets an EnumCompanionKind be passed wherever a CompanionId is
    /// expected.
    /// </summary>
    public struct CompanionId {
        public EnumCompanionKind kind;
        public CompanionId(EnumCompanionKind k) { kind = k; }
        public static implicit operator CompanionId(EnumCompanionKind v) { return new CompanionId(v);}
    }

    public class CompanionSlot
    {
        FriendInfo friend_info;
        /// <summary>
        /// A null value means the slot is empty. Exists, Active and IsSummoned all check this
        /// field.
        /// </summary>
        Character f;

        public uint uid;
        /// <summary>
        /// An absolute time in G.time_stamp units, where 0 means Hire set no expiry.
        /// </summary>
        public uint expiration_stamp;

        public CompanionSlot(uint uid)
        {
            this.uid = uid;
        }

        public FriendInfo GetFriendInfo() { return friend_info; }

        public Vector3 CalcSummonPos()
        {
            Transform m = G.self.player.transform;  
            // Searches between the points one unit to the player's left and right, using the
            // companion's nav tags. This needs a hired character, because f is dereferenced.
            return PosUtils.CapNavPosition(m.position - m.right, m.position + m.right, f.nav_tags_bits, EnumTraverseDir.TO_DEST);
        }

        public void Summon()
        {
            // There is no null check, so call this only after Hire. The steps run in order: wake,
            // place, switch to the FRIEND party, start AI execution with one AI update, then
            // register in G.self.units.
            Stranger.TweakCommonFriendHp(f);
            f.Wakeup();
            f.transform.position = CalcSummonPos();
            f.party = EnumParty.FRIEND;
            f.ai.state = EnumScriptState.EXECUTION;
            f.ai.Update();
            G.self.units.Add(f);
        }

        public void Unsummon()
        {
            // Does nothing for an empty slot or when the character's game object is inactive.
            if(!Active())
                return;
            f.combat.target = null;
            f.ai.state = EnumScriptState.BREAK;
            // The target is cleared and the AI is set to BREAK, then one Update call is run.
            f.Update();
        }

        public void Hire(FriendInfo finfo, uint duration=0)
        {
            Remove();
            friend_info = finfo;
            f = FriendHelper.Create(finfo, "@unit/character/friend", EnumParty.NONE, true);
            // For example, G.time_stamp 1000 with a duration of 600 gives an expiration_stamp of
            // 1600.
            if (duration > 0)
                expiration_stamp = (uint)G.time_stamp + duration;
            else
                expiration_stamp = 0;
        }

        public void Sleep()
        {
            if(Exists())
            {
                f.Sleep();
                // Resets the party to NONE, the party that Hire creates the character with.
                f.party = EnumParty.NONE;
            }
        }

        public bool RemoveIfActive()
        {
            if(!Active()) return false;
            return Remove();
        }

        public bool Remove()
        {
            if(f == null)
                return false;
            f.combat.target = null;
            f.Update();
            // Removes the character from the scene units before handing it back to the pool.
            G.self.units.Remove(f);
            FriendHelper.Release(f);
            // Clears the character and the friend info but keeps uid and expiration_stamp. Hire is
            // the only place in this file that sets a new expiration_stamp.
            f = null;
            friend_info = null;
            return true;
        }

        public bool Exists()
        {
            return f != null;
        }

        public bool Active()
        {
            return Exists() && f.gameObject.activeSelf;
        }

        public Character GetCharacter() { return f; }
        public bool IsSummoned() 
        {
            return f != null && f.is_interactive;
        }
    }
        
    public static class FriendHelper
    {
        static List<CompanionSlot> companions = new List<CompanionSlot>();
        
        public static Character Create(FriendInfo finfo, string proto_strid, EnumParty party, bool with_abilities = true)
        {
            // Loads each equipped item's assets synchronously before the character is built.
            // Ability items are skipped when with_abilities is false.
            for(int i=0; i<finfo.eq_items.Count; i+=1)
            {
                DataItem item = finfo.eq_items[i];
                if(!with_abilities && item.list.IsInAbilities())
                    continue;
                Assets.LoadSyncForResource(item.proto_id);
            }
            DataPlayer tmp = default(DataPlayer);
            tmp.id = finfo.player_id;
            tmp.level = finfo.level;
            tmp.name = finfo.name;
            tmp.version = finfo.version;
            // When both from_fb and from_vk are set, only fb_id gets the social id.
            if(finfo.from_fb) tmp.fb_id = finfo.soc_id;
            else if(finfo.from_vk) tmp.vk_id = finfo.soc_id;
            tmp.pvp_rating = finfo.pvp_rating;
            tmp.league = finfo.league;
            tmp.best_pvp_rating = finfo.best_pvp_rating;
            tmp.best_league = finfo.best_league;
            tmp.position_in_top = finfo.position_in_top;
            ProtoUnit proto = G.conf.Get<ProtoUnit>(proto_strid);
            Character res;
            // A newer_version friend becomes a GhostCharacter. It gets only the ghost material,
            // with no equipment, abilities or boosters loaded.
            if(finfo.newer_version)
                res = Entity.Reuse<GhostCharacter>(proto.prefab);
            else
                res = Entity.Reuse<Character>(proto.prefab);
            res.Init(proto, tmp);

            if(finfo.newer_version)
            {
                (res as GhostCharacter).InitGhostMaterial();
            }
            else
            {
                res.equipment.Load(finfo.eq_items);
                if(with_abilities)
                    res.abilities.Load(finfo.eq_items);
                res.boosters.Load(finfo.boosters);
            }

            res.party = party;
            if(res.health_bar)
                res.health_bar.SetActive(true);
            res.nick_name_label.SetActive(true);
            res.combat.Refresh();
            // The character is returned asleep, and Summon wakes it later.
            res.Sleep();
            return res;
        }

        public static void Release(Character character)
        {
            Entity.Release<Character>(character);
        }

        static CompanionSlot FindCompanionSlot(uint uid)
        {
            for(int i=0; i<companions.Count; i += 1)
            {
                if(companions[i].uid == uid)
                    return companions[i];
            }
            return null;
        }

        public static CompanionSlot GetCompanionSlot(EnumCompanionKind kind)
        {
            // A missing slot is created and stored, so repeated calls return the same instance
            // until LoadCompanions clears the list.
            uint uid = kind.ToUid();
            CompanionSlot c = FindCompanionSlot(uid);
            if(c == null)
            {
                c = new CompanionSlot(uid);
                companions.Add(c);
            }
            return c;
        }

        public static FriendInfo MakeFriendInfo(DataCompanion companion, List<DataItem> equipment, List<DataBooster> boosters)
        {
            FriendInfo finfo = FriendInfo.Make(companion);

            for(int i=0; i<equipment.Count; i+=1)
            {
                DataItem item = equipment[i];
                // Keeps only items that belong to this companion's owner and are tagged with this
                // companion's slot id. The companion_slot_id of each kept item is set to 0.
                if(item.player_id != companion.player_id)
                    continue;
                if(companion.id != item.companion_slot_id)
                    continue;
                item.companion_slot_id = 0;
                finfo.eq_items.Add(item);
            }

            // Boosters may be null and are then skipped. Equipment must not be null.
            for(int i=0; boosters != null && i<boosters.Count; i+=1)
            {
                DataBooster booster = boosters[i];
                if(booster.player_id != companion.player_id)
                    continue;
                if(companion.id != booster.companion_slot_id)
                    continue;
                booster.companion_slot_id = 0;
                finfo.boosters.Add(booster);
            }

            return finfo;
        }

        public static void LoadCompanions(List<DataCompanion> players, List<DataItem> items, List<DataBooster> boosters)
        {
            // Replaces all slots. Each record is hired into a new slot keyed by its id, and then
            // the saved expiration stamp overwrites the 0 that Hire set.
            companions.Clear();
            for(int i=0; i<players.Count; i+=1)
            {
                DataCompanion client = players[i];
                CompanionSlot c = new CompanionSlot(client.id);
                c.Hire(MakeFriendInfo(client, items, boosters));
                c.expiration_stamp = client.expiration_stamp;
                companions.Add(c);
            }
        }

        public static void SaveCompanions(List<DataCompanion> players, List<DataItem> items, List<DataBooster> boosters)
        {
            for(int i=0; i<companions.Count; i+=1)
            {
                CompanionSlot canon = companions[i];
                // Empty slots are skipped, and the output lists are appended to, not cleared.
                if(!canon.Exists())
                    continue;
                DataCompanion client;
                client = new DataCompanion();
                client.player_id = G.PLAYER_ID;
                client.id = canon.uid;
                client.expiration_stamp = canon.expiration_stamp;
                Character character = canon.GetCharacter();
                character.SaveForCompanion(ref client);
                players.Add(client);
                // Equipment, abilities and boosters are saved with the slot uid. LoadCompanions
                // compares that uid against companion_slot_id when it gives items back to this
                // slot.
                character.equipment.Save(ref items, canon.uid);
                character.abilities.Save(items, canon.uid);
                character.boosters.Save(boosters, canon.uid);
            }
        }
    }
}
