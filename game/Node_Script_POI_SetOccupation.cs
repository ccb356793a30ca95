/*
 * Shows or hides the stored POI's object: a set value of 0 activates it, and any other value
 * deactivates it.
 */
namespace game {
    using UnityEngine;
    
    public class Node_Script_POI_SetOccupation : ScriptNode<Script_POI_SetOccupation> {
        
        public override bhl.BHS execute(object agent) {
            Unit unit = agent.AsComponent<Unit>();
            global::POI poi = WeakRegistry.Get<global::POI>((int)unit.memory.Get(conf.poi));
            poi.gameObject.SetActive(conf.set == 0);
            return bhl.BHS.SUCCESS;
        }
    }
}
