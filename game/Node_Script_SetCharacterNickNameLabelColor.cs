using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Colours the name label over the target character.
    /// </summary>
    public class Node_Script_SetCharacterNickNameLabelColor : ScriptNode<Script_SetCharacterNickNameLabelColor>
    {
        public override BHS execute(object agent)
        {
            var go = TargetUtils.Resolve(conf.target, agent as GameObject);
            Character c = go != null ? go.GetComponent<Character>() : null;
            // Fails, leaving every label unchanged, when the target is missing or has no
            // Character.
            if (c == null)
                return BHS.FAILURE;
            c.SetNickNameLabelColor(new Color(conf.color.r, conf.color.g, conf.color.b, conf.color.a));
            return BHS.SUCCESS;
        }
    }
}
