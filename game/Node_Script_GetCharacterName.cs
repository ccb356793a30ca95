using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Stores the target character's name in conf.var; fails when the target is no character.
    /// </summary>
    public class Node_Script_GetCharacterName : ScriptNode<Script_GetCharacterName>
    {
        public override BHS execute(object agent)
        {
            var go = TargetUtils.Resolve(conf.target, agent as GameObject);
            Character c = go != null ? go.GetComponent<Character>() : null;
            if (c == null)
                return BHS.FAILURE;
            agent.AsComponent<Memory>().Set(conf.var, c.name);
            return BHS.SUCCESS;
        }
    }
}
