/*
 * Waits until the agent's AI state differs from the last state seen, then returns SUCCESS and
 * records the transition for inspect. -1 is a sentinel meaning no state has been seen. init
 * captures the current state only when the sentinel is present, and deinit restores the sentinel,
 * so an init without a preceding deinit keeps comparing against the older state.
 */
using UnityEngine;
using bhl;

namespace game
{
    public class Node_Script_StateChanged : ScriptNode<Script_StateChanged>
    {
        EnumScriptState last_state = unchecked((EnumScriptState)(-1));
        EnumScriptState prev_state = unchecked((EnumScriptState)(-1));
        public Node_Script_StateChanged() {}
        public override void init(object agent)
        {
            var me_ai = agent.AsComponent<AI>();
            if (last_state == unchecked((EnumScriptState)(-1)))
            {
                last_state = me_ai.state;
            }
        }
        public override void deinit(object agent)
        {
            last_state = unchecked((EnumScriptState)(-1));
        }
        public override BHS execute(object agent)
        {
            var me_ai = agent.AsComponent<AI>();
            if (me_ai.state == last_state)
            {
                return BHS.RUNNING;
            }
            // Example: with state A seen at init and state B appearing later, prev_state becomes
            // A, last_state becomes B, and inspect shows (A -> B).
            prev_state = last_state;
            last_state = me_ai.state;
            return BHS.SUCCESS;
        }
        public override string inspect(object agent)
        {
            return "(" + prev_state+ " -> "+ last_state + ")";
        }
    }
} // namespace
