using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Stores the target character's experience level in conf.var; fails when the target is no character.
    /// </summary>
    public class Node_Script_GetCharacterLevel : ScriptNode<Script_GetCharacterLevel>
    {
        public override BHS execute(object agent)
        {
            var go = TargetUtils.Resolve(conf.target, agent as GameObject);
            Character c = go != null ? go.GetComponent<Character>() : null;
            if (c == null)
                return BHS.FAILURE;
            agent.AsComponent<Memory>().Set(conf.var, c.xp.level);
            return BHS.SUCCESS;
        }
    }
}
