namespace game {
    public class Node_Script_ChargeRuneStone : ScriptNode<Script_ChargeRuneStone> {

        public Node_Script_ChargeRuneStone() {
        }

        public override bhl.BHS execute(object agent) {
            var agent_go = agent as UnityEngine.GameObject;
            var target_go = TargetUtils.Resolve(conf.target, agent_go);
            // Note that Resolve's result is used here without a null check, unlike the other
            // nodes.
            var target_comp = target_go.GetComponent<Unit>();

            if (target_comp) {
                target_comp.ai.state = EnumScriptState.RUNE_STONE_CHARGED;
                return bhl.BHS.SUCCESS;
            }

            return bhl.BHS.FAILURE;
        }
    }
}
