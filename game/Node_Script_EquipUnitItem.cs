/*
 * Creates one item of the configured proto and level, equips it on the resolved target unit, and
 * succeeds.
 */
namespace game {
    using UnityEngine;
    
    public class Node_Script_EquipUnitItem : ScriptNode<Script_EquipUnitItem> {

        public override bhl.BHS execute(object agent) {
            // There is no null check, so the target must resolve to a GameObject that has a Unit.
            EquipUnitItem(TargetUtils.Resolve(conf.target, agent as UnityEngine.GameObject).AsComponent<Unit>());
            return bhl.BHS.SUCCESS;
        }

        void EquipUnitItem(Unit unit) {
            InventoryItem item = LootSpawn.CreateItem(conf.proto_id, 1, conf.level, 0);
            unit.equipment.Equip(item);
        }
    }    
}
