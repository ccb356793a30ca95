/*
 * Calls Stranger.Remove for the agent's unit in init, so the removal happens when the node starts
 * rather than on each tick.
 */
namespace game {
    using UnityEngine;

    public class Node_Script_StrangerRemove : ScriptNode<Script_StrangerRemove> {

        public override void init(object agent) {
            Unit unit = agent.AsComponent<Unit>();
            Stranger.Remove(unit);
        }
    }
}
