/*
 * Unlocks the configured achievement through the game's socnet object and always reports success
 * to the behaviour tree.
 */
namespace game {
    using UnityEngine;

    public class Node_Script_AchievementUnlock : ScriptNode<Script_AchievementUnlock> {
        public override bhl.BHS execute(object agent) {
            G.self.socnet.AchievementUnlock(conf.achievement);
            return bhl.BHS.SUCCESS;
        }
    }
}
