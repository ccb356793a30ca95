namespace game {
    public class Node_Script_RemovePromoEvent : ScriptNode<Script_RemovePromoEvent> {

        public override bhl.BHS execute(object agent) {
            // Never fails or keeps running; it succeeds once Remove returns.
            PromoEvents.Remove(conf.tag);
            return bhl.BHS.SUCCESS;
        }
    }
}
