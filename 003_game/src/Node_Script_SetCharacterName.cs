using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Renames the target character with the string in the agent's conf.var; the hero's new name is also
    /// written to the player's memory, as the name window does.
    /// </summary>
    public class Node_Script_SetCharacterName : ScriptNode<Script_SetCharacterName>
    {
        public override BHS execute(object agent)
        {
            var go = TargetUtils.Resolve(conf.target, agent as GameObject);
            Character c = go != null ? go.GetComponent<Character>() : null;
            if (c == null)
                return BHS.FAILURE;
            c.name = agent.AsComponent<Memory>().Get(conf.var).s;
            if (c == G.self.player)
                G.self.PlayerName2Mem();
            return BHS.SUCCESS;
        }
    }
}
