/*
 * Finds the first visible loot icon that passes the configured filters and renames it to a marker
 * name. Succeeds on the first match and fails if no icon matches.
 */
namespace game {
    using UnityEngine;

    public class Node_Script_FindLootIcon : ScriptNode<Script_FindLootIcon> {
        public override bhl.BHS execute(object agent) {
            for (int i = 0; i < G.self.loots.Count; i++) {
                Loot loot = G.self.loots[i];
                if (loot.icon == null || !loot.icon.activeSelf) {
                	continue;
                }

                // A proto_id of 0, or an empty type or at_parent string, turns that filter off.
                if (conf.proto_id != 0 && loot.item.proto_id != conf.proto_id) {
                    continue;
                }
                // type is compared with the class name of the item's stock object.
                if (conf.type.Length > 0 && loot.item.stock.GetType().Name != conf.type) {
                    continue;
                }
                if (conf.at_parent.Length > 0) {
                    var parent = loot.icon.GetParent();
                    if (parent == null || parent.name != conf.at_parent) {
                        continue;
                    }
                }
                // mark
                string new_name = "loot_icon(Clone)";
                if (conf.proto_id != 0) {
                    new_name += "_" + conf.proto_id;
                }
                if (conf.type.Length > 0) {
                    new_name += "_" + conf.type;
                }
                // Example: proto_id 12 with type X gives the name loot_icon(Clone)_12_X.
                loot.icon.name = new_name;
                return bhl.BHS.SUCCESS;
            }
            return bhl.BHS.FAILURE;
        }
    }    
}
