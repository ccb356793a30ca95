/*
 * Condition that succeeds while the global battle-mode check reports true and fails otherwise.
 */
using UnityEngine;
using bhl;

namespace game
{
    public class Node_Script_IsInBattleMode : ScriptNode<Script_IsInBattleMode>
    {
        public override BHS execute(object agent)
        {
            if (!G.self.IsInBattleMode())
            {
                return BHS.FAILURE;
            }

            return BHS.SUCCESS;
        }
    }
}
