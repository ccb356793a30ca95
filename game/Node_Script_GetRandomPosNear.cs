/*
 * Stores into the agent's memory a point at conf.radius from the resolved target, in a random
 * horizontal direction. Fails only when there is no player.
 */
namespace game {
    using UnityEngine;
    
    public class Node_Script_GetRandomPosNear : ScriptNode<Script_GetRandomPosNear> {
        public override bhl.BHS execute(object agent) {
        
            if (G.self.player == null) {
                return bhl.BHS.FAILURE;
            }

            Vector3 pos = TargetUtils.Resolve(conf.target, agent as UnityEngine.GameObject).transform.position;
            // The integer form of Random.Range excludes 361, so the angle is a whole number of
            // degrees from 0 to 360.
            Quaternion rot = Quaternion.AngleAxis(UnityEngine.Random.Range(0, 361), Vector3.up);
            Vector3 test_pos = pos + rot * (Vector3.forward * conf.radius);

            agent.AsComponent<Memory>().Set(conf.var, test_pos);

            return bhl.BHS.SUCCESS;
        }
    }
}
