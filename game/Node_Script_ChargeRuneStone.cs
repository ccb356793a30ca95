namespace game {
    public class Node_Script_ChargeRuneStone : ScriptNode<Script_ChargeRuneStone> {

        public Node_Script_ChargeRuneStone() {
        }

        public override bhl.BHS execute(object agent) {
            var agent_go = agent as UnityEngine.GameObject;
            var target_go = TargetUtils.Resolve(conf.target, agent_go);
            // Resolve gives null where there is no such target (no TARGET, a tag or id not
            // found): the node fails then.
            if (target_go == null)
                return bhl.BHS.FAILURE;
            var target_comp = target_go.GetComponent<Unit>();

            if (target_comp) {
                target_comp.ai.state = EnumScriptState.RUNE_STONE_CHARGED;
                return bhl.BHS.SUCCESS;
            }

            return bhl.BHS.FAILURE;
        }
    }
}
