using bhl;

namespace game
{
    // case cond
    //   AST
    // case cond
    //   AST
    // default
    //   AST

    public class SwitchNode : BehaviorTreeInternalNode
    {
        /// <summary>
        /// -1 means no branch is chosen yet. Otherwise it indexes the chosen condition, and its
        /// body sits at curr_pos + 1.
        /// </summary>
        private int curr_pos = -1;

        public override void init(object agent)
        {
            curr_pos = -1;
        }

        public override BHS execute(object agent)
        {
            if (curr_pos == -1)
            {
                curr_pos = 0;
                while (children[curr_pos].run(agent) == BHS.FAILURE)
                {
                    // Conditions sit at even indices, so stepping by 2 reaches the next one. With
                    // 4 children whose conditions at 0 and 2 both fail, curr_pos hits 4 and the
                    // node succeeds without running a body.
                    curr_pos += 2;
                    if (curr_pos >= children.Count)
                    {
                        curr_pos = -1;
                        return BHS.SUCCESS;
                    }
                }
            }
            // Later ticks rerun the chosen body directly without reevaluating any condition.
            return children[curr_pos + 1].run(agent);
        }
    }
}
