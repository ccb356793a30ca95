/*
 * Computes a unit level for a coop chest and stores it in the agent's memory variable. It starts
 * from a 5:2 weighted mix of the player's real level and a hired friend's real level, plus a
 * delta. That value is capped by the chest level plus delta_cap and by MAX_LEVEL. When the current
 * location belongs to a dungeon, the result is then raised to that dungeon's difficulty level.
 */
namespace game {
    using UnityEngine;

    public class Node_Script_CalcCoopChestUnitsLevel : ScriptNode<Script_CalcCoopChestUnitsLevel> {

        private static uint MAX_LEVEL = 80;

        public override bhl.BHS execute(object agent)
        {
            uint final_level = CalcUnitLevelsWithCaps(agent);
            //save var
            agent.AsComponent<Memory>().Set(conf.var, final_level);
            return bhl.BHS.SUCCESS;
        }

        //calc level with attack_level of all party members and caps
        private uint CalcUnitLevelsWithCaps(object agent)
        {
            Chest chest = agent.AsComponent<Chest>();
            Error.Verify(chest != null, "CalcCoopChestUnitsLevel can only be used with chest_coop");

            // Example: a chest level of 10 with delta_cap 2.5 gives a cap of 13.
            uint level_cap = (uint)Mathf.Ceil(chest.level + conf.delta_cap);

            uint final_level = CalcPlayerWithFriendLevel();
            // A clamp whose minimum equals the value acts as a plain minimum: a level of 25 with a
            // cap of 13 becomes 13, while 9 stays 9.
            final_level = (uint)Mathf.Clamp(final_level, final_level, level_cap);
            final_level = (uint)Mathf.Clamp(final_level, final_level, MAX_LEVEL);
            
            BaseDungeon curr_dungeon = WorldNavigator.FindDungeonForLocation(G.self.curr_loc.proto.id);
            if (curr_dungeon != null) {
                uint curr_difficulty_level = curr_dungeon.GetCurrentDifficultyLevel();
                // This clamp can only raise the level: 13 with a difficulty of 15 becomes 15, and
                // a difficulty of 10 leaves it at 13.
                return (uint)Mathf.Clamp(final_level, curr_difficulty_level, final_level);
            }
            return final_level;
        }

        private uint CalcPlayerWithFriendLevel() {
            var pp = G.self.player_power;
            // This BeginCalc is paired with the EndCalc at the end of the method, after the level
            // has been read.
            pp.BeginCalc();
            uint real_level = pp.GetRealLevel();
            uint friend_level = real_level;
            Character friend = FriendCharacter.Get();
            if (friend != null) {
                PlayerPowerCalculator pp_friend = PlayerPowerCalculator.Open(friend);
                pp_friend.BeginCalc();
                friend_level = pp_friend.GetRealLevel();
                // Raises the friend's level so it is never below the player's own real level.
                friend_level = (uint)Mathf.Clamp(friend_level, real_level, friend_level);
                pp_friend.EndCalc();
            }
            
            // Example: a real level of 20 and a friend level of 27 give (100 + 54) / 7 = 22; the
            // delta is then added and the result rounded.
            float lvl = ((float)real_level * 5f + (float)friend_level * 2f) / 7f;
            lvl = Mathf.Round(lvl + (float)conf.delta);
            // A negative result becomes 0 here, before the uint cast.
            uint final_level = (uint)Mathf.Clamp(lvl, 0, lvl);
            pp.EndCalc();
            return final_level;
        }
    }
}
