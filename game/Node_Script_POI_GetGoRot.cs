/*
 * Looks up the POI whose registry id is held in the conf.poi variable and stores its rotation, as
 * a Vector4, in the output variable.
 */
namespace game {
    using UnityEngine;
    
    public class Node_Script_POI_GetGoRot : ScriptNode<Script_POI_GetGoRot> {
    
        public override bhl.BHS execute(object agent) {
            Unit unit = agent.AsComponent<Unit>();
            global::POI poi = WeakRegistry.Get<global::POI>((int)unit.memory.Get(conf.poi));
            unit.memory.Set(conf.var, poi.transform.rotation.ToVector4());
            return bhl.BHS.SUCCESS;
        }
    }
}
