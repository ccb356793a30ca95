/*
 * Picks a random POI under the configured path, registers it in WeakRegistry, and stores its id in
 * memory. Fails when the path has no POI.
 */
namespace game {
    using UnityEngine;
    
     public class Node_Script_POI_Find : ScriptNode<Script_POI_Find> {
        
        public override bhl.BHS execute(object agent) {
            GameObject path = ScriptUtils.ResolvePath(conf.path);
            global::POI[] pois = path.GetComponentsInChildren<global::POI>();
            if (pois.Length == 0) {
                return bhl.BHS.FAILURE;
            }
            Unit unit = agent.AsComponent<Unit>();
            // The integer form of Range excludes its upper bound, so every index it returns is
            // valid.
            int ind = UnityEngine.Random.Range(0, pois.Length);
            global::POI poi = pois[ind];
            int poi_id = WeakRegistry.Add(poi);
            unit.memory.Set(conf.var, poi_id);
            return bhl.BHS.SUCCESS;
        }
    }
}
