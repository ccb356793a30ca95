/*
 * Sets the agent Unit's alpha to the configured value in one step and always reports SUCCESS.
 */
using UnityEngine;
using bhl;

namespace game
{
    public class Node_Script_AlphaSet : ScriptNode<Script_AlphaSet>
    {
        public Node_Script_AlphaSet() {}
        public override BHS execute(object agent)
        {
            var u = agent.AsComponent<Unit>();
            u.SetAlpha(conf.value);
            return BHS.SUCCESS;
        }
    }
} // namespace
