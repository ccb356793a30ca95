/*
 * Condition node that succeeds when at least one special offer is active and fails otherwise.
 */
namespace game {
    public class Node_Script_ActiveOfferExists : ScriptNode<Script_ActiveOfferExists> {
        public override bhl.BHS execute(object agent) {
            return SpecialOffers.CountActive() <= 0 ? bhl.BHS.FAILURE : bhl.BHS.SUCCESS;
        }
    }
}
