using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Renames the target character with the string in the agent's conf.var; the hero's new name is also
    /// written to the player's memory, as the name window does. Fails while the variable is unset.
    /// </summary>
    public class Node_Script_SetCharacterName : ScriptNode<Script_SetCharacterName>
    {
        public override BHS execute(object agent)
        {
            var go = TargetUtils.Resolve(conf.target, agent as GameObject);
            Character c = go != null ? go.GetComponent<Character>() : null;
            if (c == null)
                return BHS.FAILURE;
            DynVal val;
            if (!agent.AsComponent<Memory>().TryGet(conf.var, out val))
                return BHS.FAILURE;
            c.name = val.s;
            if (c == G.self.player)
                G.self.PlayerName2Mem();
            return BHS.SUCCESS;
        }
    }
}
