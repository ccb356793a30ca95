using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Sets the AI state of a resolved target to the configured state, but only when provided is 0
    /// or equals the target's current state. A missing target gives FAILURE; when the condition is
    /// not met, the state is unchanged and the result is still SUCCESS.
    /// </summary>
    public class Node_Script_StateSet : ScriptNode<Script_StateSet>
    {
        public Node_Script_StateSet() {}
        public override BHS execute(object agent)
        {
            var go = TargetUtils.Resolve(conf.target, agent as GameObject);
            if (go == null)
                return BHS.FAILURE;
            var ai = go.AsComponent<AI>();
            if (conf.provided == 0 || conf.provided == ai.state)
            {
                ai.state = conf.state;
            }
            return BHS.SUCCESS;
        }
        public override string inspect(object agent)
        {
            return "(" + conf.state + " provided " + conf.provided + ")";
        }
    }
} // namespace
