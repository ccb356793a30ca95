/*
 * Succeeds when the resolved target unit is triggered by the collider found at a configured path.
 * It can also store the collider's closest point to that unit in the agent's memory.
 */
using UnityEngine;

namespace game {
/********** Node_Script_CheckCollision **********/
public class Node_Script_CheckCollision : ScriptNode<Script_CheckCollision> {
    public Node_Script_CheckCollision() 
    {
    }

    public override bhl.BHS execute(object agent) 
    {
        GameObject collider_go = ScriptUtils.ResolvePath(conf.collider_path);

        // With no resolvable target the check fails before any component lookup.
        var target = TargetUtils.Resolve(conf.target, agent as GameObject);
        if(target == null)
            return bhl.BHS.FAILURE;
        Unit unit = target.GetComponent<Unit>();

        if(unit.IsTriggered(collider_go)) { 

            // An empty position variable name means the caller wants only the yes/no result and no
            // point is stored.
            if(!conf.pos_var.IsEmpty()) {
                var memory = agent.AsComponent<Memory>();
                // The stored point is the spot on the collider's bounds nearest the unit's
                // position.
                memory.Set(conf.pos_var, collider_go.collider.ClosestPointOnBounds(unit.transform.position));
            }

            return bhl.BHS.SUCCESS; 
        }

        return bhl.BHS.FAILURE;
    }
}

}
