/*
 * Builds a matcher from conf.matcher relative to the agent and tests the agent itself against it,
 * succeeding only on a match.
 */
namespace game {
    public class Node_Script_UnitCorrespondsByFilter : ScriptNode<Script_UnitCorrespondsByFilter> {

        public Node_Script_UnitCorrespondsByFilter() {
        }

        public override bhl.BHS execute(object agent) {
            Unit comp = agent.AsComponent<Unit>();
            var matcher = UnitMatcher.Create(comp, conf.matcher);
            if (!matcher.Match(comp))
                return bhl.BHS.FAILURE;
            return bhl.BHS.SUCCESS;
        }
    }
}
