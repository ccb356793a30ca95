/*
 * Creates one item of the configured proto and level, equips it into the target unit's ability
 * slot at the configured index, and then succeeds.
 */
namespace game {
    using UnityEngine;
    
    public class Node_Script_AddUnitAbility : ScriptNode<Script_AddUnitAbility> {

        public override bhl.BHS execute(object agent) {
            AddUnitAbility(TargetUtils.Resolve(conf.target, agent as UnityEngine.GameObject).AsComponent<Unit>());
            return bhl.BHS.SUCCESS;
        }

        void AddUnitAbility(Unit unit) {
            InventoryItem item = LootSpawn.CreateItem(conf.proto_id, 1, conf.level, 0);
            // The slot category is guessed from the new item's proto, not taken from the config.
            unit.abilities.EquipUnsafe(item, conf.index, Abilities.GuessCategory(item.proto));
        }
    }    
}
