/*
 * Condition node that succeeds when the configured special offer is active and fails otherwise.
 */
namespace game {
    public class Node_Script_IsOfferActive : ScriptNode<Script_IsOfferActive> {

        public override bhl.BHS execute(object agent) {
            if (!SpecialOffers.IsActive(conf.offer_id)) {
                return bhl.BHS.FAILURE;
            }
            return bhl.BHS.SUCCESS;
        }
        
        /// <summary>
        /// Inspection label that shows the offer's strid, in the form (offer:name).
        /// </summary>
        public override string inspect(object agent) {
            return "(offer:" + conf.offer_id.AsConf<ConfBase>().strid + ")";
        }
    }
}
