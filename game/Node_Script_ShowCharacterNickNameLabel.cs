using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Shows (show 1) or hides (show 0) the name label over the target character.
    /// </summary>
    public class Node_Script_ShowCharacterNickNameLabel : ScriptNode<Script_ShowCharacterNickNameLabel>
    {
        public override BHS execute(object agent)
        {
            var go = TargetUtils.Resolve(conf.target, agent as GameObject);
            Character c = go != null ? go.GetComponent<Character>() : null;
            if (c == null)
                return BHS.FAILURE;
            c.ShowNickNameLabel(conf.show != 0);
            return BHS.SUCCESS;
        }
    }
}
