/*
 * On init, calls SetFlags on the agent Unit with the configured flags and argument 1; nothing in
 * this node reverses it.
 */
using UnityEngine;
using bhl;

namespace game
{
    public class Node_Script_ChangeFlags : ScriptNode<Script_ChangeFlags>
    {
        public Node_Script_ChangeFlags() {}
        public override void init(object agent)
        {
            var u = agent.AsComponent<Unit>();
            u.SetFlags(conf.flags, 1);
        }
    }
} // namespace
