using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Succeeds when the agent (the hero for an agent that is no unit) wears an item of conf.equip_category.
    /// </summary>
    public class Node_Script_IsEquipped : ScriptNode<Script_IsEquipped>
    {
        public override BHS execute(object agent)
        {
            Unit u = agent.AsComponent<Unit>();
            if (u == null)
                u = G.self.player;
            var slots = u.equipment.slots;
            for (int i = 0; i < slots.Count; ++i)
            {
                if (slots[i].item.CategoryIs(conf.equip_category))
                    return BHS.SUCCESS;
            }
            return BHS.FAILURE;
        }
    }
}
