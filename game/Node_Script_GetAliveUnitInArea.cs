/*
 * Resolves a centre point from conf.pos relative to the agent, then walks the agent's matched
 * units in order and keeps the first one in range. Its instance id goes into the Memory component
 * under conf.var, and the variable is removed when nothing is found.
 */
namespace game {
    /// <summary>
    /// Stores the first matched unit within the radius of conf.pos. It fails at once when no pos is
    /// configured.
    /// </summary>
    public class Node_Script_GetAliveUnitInArea : ScriptNode<Script_GetAliveUnitInArea> {

        public Node_Script_GetAliveUnitInArea() {
        }

        public override bhl.BHS execute(object agent) {
            var memory = agent.AsComponent<Memory>();
            var agent_comp = agent.AsComponent<Unit>();

            Unit found = null;
            UnityEngine.Vector3 unit_pos = UnityEngine.Vector3.zero;
            if (conf.pos.type != EnumPositionType.NONE) {
                PosUtils.Apply(conf.pos, agent_comp.transform, ref unit_pos);
            }
            else{
                // This early Failure leaves conf.var unchanged.
                return bhl.BHS.FAILURE;
            }
            var targets = agent_comp.GetUnitsByMatcher(conf.matcher);
            for (int i=0; i<targets.Count; ++i) {
                Unit target = targets[i];

                // With a radius of 0 or less, every matched unit passes, so the first one in the
                // list is taken.
                if (conf.radius > 0 && !Combat.IsAttackDistanceOk(unit_pos,conf.radius,0,target.combat)) {
                    continue;
                }
                found = target;
                break;
            }
            if (found) {
                memory.Set(conf.var, (DynVal)found.GetInstanceID());
                return bhl.BHS.SUCCESS;
            }

            memory.Unset(conf.var);
            return bhl.BHS.FAILURE;
        }
    }
}
