/*
 * Looks up the POI whose registry id is held in the conf.poi variable and stores its world
 * position in the output variable.
 */
namespace game {
    using UnityEngine;

    public class Node_Script_POI_GetGoPos : ScriptNode<Script_POI_GetGoPos> {
        
        public override bhl.BHS execute(object agent) {
            Unit unit = agent.AsComponent<Unit>();
            global::POI poi = WeakRegistry.Get<global::POI>((int)unit.memory.Get(conf.poi));
            Vector3 pos = poi.transform.position;
            unit.memory.Set(conf.var, pos);
            return bhl.BHS.SUCCESS;
        }
    }
}
