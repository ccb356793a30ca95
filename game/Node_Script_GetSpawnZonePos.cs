/*
 * Stores the world position of the scene object found through the configured spawn-zone value
 * under conf.var in the agent's memory. The none value fails.
 */
using UnityEngine;
using bhl;

namespace game
{
    public class Node_Script_GetSpawnZonePos : ScriptNode<Script_GetSpawnZonePos>
    {
        public override BHS execute(object agent)
        {
            var unit = agent.AsComponent<Unit>();
            var zone_type = conf.zone;
            if (zone_type != EnumSpawnZone.none)
            {
                // The enum member's name is used as the lookup path.
                var zone = ScriptUtils.ResolvePath(zone_type.ToString());
                unit.memory.Set(conf.var, zone.transform.position);
                return BHS.SUCCESS;
            }
            return BHS.FAILURE;
        }
    }
}
