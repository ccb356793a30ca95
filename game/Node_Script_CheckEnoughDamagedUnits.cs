/*
 * Counts matched units around the agent that are at least partly on screen and whose health share
 * is strictly under the threshold, then compares the count once with conf.amount. No state is kept
 * between calls.
 */
namespace game {
    /// <summary>
    /// Success when at least conf.amount visible matched units are below hp_percent.
    /// </summary>
    public class Node_Script_CheckEnoughDamagedUnits : ScriptNode<Script_CheckEnoughDamagedUnits> {

        public Node_Script_CheckEnoughDamagedUnits() {
        }

        public override bhl.BHS execute(object agent) {
            var wcamera = G.self.wcamera;
            Unit agent_comp = agent.AsComponent<Unit>();
            var amount_damaged = 0;
            var targets = agent_comp.GetUnitsByMatcher(conf.matcher);
            for (int i=0; i < targets.Count; ++i) {

                Unit target = targets[i];
                if (!wcamera.IsPartiallyInBounds(target))
                    continue;

                // A unit exactly at hp_percent is not counted. For example, 50 against a threshold
                // of 50 is skipped.
                if (target.combat.HP_PERCENT >= conf.hp_percent) {
                    continue;
                }

                amount_damaged++;
            }

            if (amount_damaged < conf.amount) {
                return bhl.BHS.FAILURE;
            }

            return bhl.BHS.SUCCESS;
        }
    }
}
