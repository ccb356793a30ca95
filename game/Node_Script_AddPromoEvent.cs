namespace game {
    /// <summary>
    /// Starts the promo events (an offer's bonus); an event whose tag runs already is kept.
    /// </summary>
    public class Node_Script_AddPromoEvent : ScriptNode<Script_AddPromoEvent> {

        public override bhl.BHS execute(object agent) {
            for (int i = 0; i < conf.events.Count; ++i)
                PromoEvents.Add(conf.events[i]);
            return bhl.BHS.SUCCESS;
        }
    }
}
