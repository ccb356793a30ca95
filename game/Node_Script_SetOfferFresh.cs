/*
 * Marks the configured offer fresh when conf.fresh is above 0 and not fresh otherwise. Fails when
 * SpecialOffers reports that the change did not succeed.
 */
namespace game {
    public class Node_Script_SetOfferFresh : ScriptNode<Script_SetOfferFresh> {

        public override bhl.BHS execute(object agent) {
            if (!SpecialOffers.SetFresh(conf.offer_id, conf.fresh > 0)) {
                return bhl.BHS.FAILURE;
            }

            return bhl.BHS.SUCCESS;
        }

        /// <summary>
        /// Inspection label that shows the offer's strid and the raw fresh value.
        /// </summary>
        public override string inspect(object agent) {
            return "(offer:" + conf.offer_id.AsConf<ConfBase>().strid + ", fresh:" + conf.fresh + ")";
        }
    }
}
