using UnityEngine;
using bhl;

namespace game
{
    /// <summary>
    /// Returns SUCCESS when the agent's AI state equals the configured state, zeroing the AI's
    /// state_set_frame on a match. Otherwise it returns FAILURE and changes nothing.
    /// </summary>
    public class Node_Script_StateIs : ScriptNode<Script_StateIs>
    {
        public Node_Script_StateIs() {}
        public override BHS execute(object agent)
        {
            var me_ai = agent.AsComponent<AI>();
            if (me_ai.state == conf.state)
            {
                me_ai.state_set_frame = 0;
                return BHS.SUCCESS;
            }
            return BHS.FAILURE;
        }
        public override string inspect(object agent)
        {
            return "(" + conf.state + ")";
        }
    }
} // namespace
