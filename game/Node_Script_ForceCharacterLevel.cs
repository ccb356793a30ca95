using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Puts the target character at experience level conf.level (the highest level the table has at
    /// most) and sets its combat level to match.
    /// </summary>
    public class Node_Script_ForceCharacterLevel : ScriptNode<Script_ForceCharacterLevel>
    {
        public override BHS execute(object agent)
        {
            var go = TargetUtils.Resolve(conf.target, agent as GameObject);
            Character c = go != null ? go.GetComponent<Character>() : null;
            if (c == null)
                return BHS.FAILURE;
            c.xp.ForceLevel(conf.level);
            c.NewLevel((uint)c.xp.level);
            return BHS.SUCCESS;
        }
    }
}
