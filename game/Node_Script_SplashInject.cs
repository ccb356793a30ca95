/*
 * Injects conf.inject_script into the AI of every matched unit within conf.radius of an origin
 * point, optionally only into units no heavier than the agent. The node succeeds even when no unit
 * qualifies.
 */
using UnityEngine;

namespace game {
    public class Node_Script_SplashInject : ScriptNode<Script_SplashInject> {

        public Node_Script_SplashInject() {
        }

        public override bhl.BHS execute(object agent) {
            var agent_comp = agent.AsComponent<Unit>();
            var agent_transform = agent.AsComponent<Transform>();

            Vector3 origin_pos = Vector3.zero;
            // EnumTargetType.NONE means no position is set, and the agent's own position is used.
            if( conf.pos.type != EnumPositionType.NONE) {
                // Apply writes the resolved position into origin_pos through the ref argument.
                PosUtils.Apply(conf.pos, agent_transform, ref origin_pos);
            }
            else {
                origin_pos = agent_transform.position;
            }

            var targets = agent_comp.GetUnitsByMatcher(conf.matcher);
            
            for (int i=0; i < targets.Count; ++i) {
                Unit target = targets[i];
                // A radius of 0 or less turns off the distance filter.
                if (conf.radius>0 && !Combat.IsAttackDistanceOk(origin_pos,conf.radius,0,target.combat)) {
                    continue;
                }

                if(conf.check_mass == 1){
                    // Equal mass passes; only strictly heavier units are skipped.
                    if(agent_comp.mass < target.mass){
                        continue;
                    }
                }
                // The agent is passed as the inflictor of the injected script.
                target.ai.AddUnique(conf.inject_script, true, null, agent as GameObject);
            }
            return bhl.BHS.SUCCESS;
        }
    }
}
