/*
 * Sets the configured offer active when conf.active is above 0 and inactive otherwise. Fails when
 * SpecialOffers reports that the change did not succeed.
 */
namespace game {
    public class Node_Script_SetOfferActive : ScriptNode<Script_SetOfferActive> {

        public override bhl.BHS execute(object agent) {
            if (!SpecialOffers.SetActive(conf.offer_id, conf.active > 0)) {
                return bhl.BHS.FAILURE;
            }

            return bhl.BHS.SUCCESS;
        }

        /// <summary>
        /// Inspection label that shows the offer's strid and the raw active value.
        /// </summary>
        public override string inspect(object agent) {
            return "(offer:" + conf.offer_id.AsConf<ConfBase>().strid + ", active:" + conf.active + ")";
        }
    }
}
