/*
 * Finds the POI under the configured path that is nearest to the agent's current POI, within a
 * short range, and stores its registry id as the meeting point. Fails when no POI qualifies.
 */
namespace game {
    using UnityEngine;
    
    public class Node_Script_POI_ArrangeMeetPoint : ScriptNode<Script_POI_ArrangeMeetPoint> {
        
        public override bhl.BHS execute(object agent) {
            Unit unit = agent.AsComponent<Unit>();
            global::POI poi1 = WeakRegistry.Get<global::POI>((int)unit.memory.Get(conf.poi));
            GameObject path = ScriptUtils.ResolvePath(conf.path);
            global::POI[] pois = path.GetComponentsInChildren<global::POI>();
            global::POI closest = null;
            float closest_dist = float.PositiveInfinity;
            for (int i = 0; i < pois.Length; i++) {
                global::POI poi2 = pois[i];
                if (poi1 == poi2) {
                    continue;	
                }
                Vector3 v = poi2.transform.position - poi1.transform.position;
                float dist = v.sqrMagnitude;
                // Distances are squared here, so the limit of 10 means about 3.16 units.
                if (dist >= closest_dist || dist > 10f) {
                    continue;
                }
                closest_dist = dist;
                closest = poi2;
            }
            // Uses Unity's object truth test, so a null or destroyed POI counts as none.
            if (!closest) {
                return bhl.BHS.FAILURE;
            }
            // Each success adds the POI to WeakRegistry and stores the id it returns.
            int var_id = WeakRegistry.Add(closest);
            unit.memory.Set(conf.var_poi2, var_id);
            return bhl.BHS.SUCCESS;
        }
    }
}
