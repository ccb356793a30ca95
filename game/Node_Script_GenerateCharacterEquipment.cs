using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Dresses the target character in generated gear for its level and conf.weapon_type.
    /// </summary>
    public class Node_Script_GenerateCharacterEquipment : ScriptNode<Script_GenerateCharacterEquipment>
    {
        public override BHS execute(object agent)
        {
            var go = TargetUtils.Resolve(conf.target, agent as GameObject);
            Character c = go != null ? go.GetComponent<Character>() : null;
            if (c == null)
                return BHS.FAILURE;
            c.GenerateEquipment(conf.weapon_type);
            return BHS.SUCCESS;
        }
    }
}
