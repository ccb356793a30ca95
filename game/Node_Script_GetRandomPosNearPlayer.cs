using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Stores a point at conf.radius from the hero in a random horizontal direction in conf.var.
    /// </summary>
    public class Node_Script_GetRandomPosNearPlayer : ScriptNode<Script_GetRandomPosNearPlayer>
    {
        public override BHS execute(object agent)
        {
            if (G.self.player == null)
                return BHS.FAILURE;
            Quaternion rot = Quaternion.AngleAxis(Random.Range(0f, 360f), Vector3.up);
            Vector3 pos = G.self.player.transform.position + rot * (Vector3.forward * conf.radius);
            agent.AsComponent<Memory>().Set(conf.var, pos);
            return BHS.SUCCESS;
        }
    }
}
