/*
 * Succeeds when a resolved object holds at least conf.amount matching items. The inventory is
 * checked first. If it falls short, equipment is checked when the spec's gem is NONE, and the
 * abilities' item view is checked otherwise. Counts are never summed across sources, so 2 in the
 * inventory plus 1 equipped fails a requirement of 3.
 */
using bhl;
using System.Collections.Generic;
using UnityEngine;

namespace game {
    public class Node_Script_UnitHasItem : ScriptNode<Script_UnitHasItem> {
        /// <summary>
        /// Reused on every call so GetAllAsItems fills the same list instead of allocating a new
        /// one.
        /// </summary>
        List<InventoryItem> abs_cache = new List<InventoryItem>(3 * Abilities.SET_SIZE);

        public Node_Script_UnitHasItem() {
        }

        uint GetInvItemAmount(Inventory inv) {
            // A nonzero proto_id counts by prototype and ignores the spec; zero switches to
            // matching the spec in every slot.
            if (conf.proto_id != 0) {
                return (uint)inv.GetTotalAmount(conf.proto_id);
            }

            uint amount = 0;
            for (int i = 0; i < inv.TOTAL_SLOTS; ++i) {
                InventoryItem item = inv.GetSlot(i);
                if (CraftIngredient.ItemMatchSpec(item, conf.spec)) {
                    amount += (uint)item.amount;
                }
            }
            return amount;
        } 

        uint GetEqItemAmount(Equipment eq) {
            if (conf.proto_id != 0) {
                return eq.GetAmount(conf.proto_id);
            }

            uint amount = 0;
            for (int i = 0; i < eq.slots.Count; ++i) {
                InventoryItem item = eq.slots[i].item;
                if (CraftIngredient.ItemMatchSpec(item, conf.spec)) {
                    amount += (uint)item.amount;
                }
            }
            return amount;
        } 

        uint GetAbsItemAmount(Abilities abs) {
            // Abilities have no proto_id shortcut, so they are always matched by spec.
            abs.GetAllAsItems(abs_cache);
            uint amount = 0;
            for (int i = 0; i < abs_cache.Count; ++i) {
                InventoryItem item = abs_cache[i];
                if (CraftIngredient.ItemMatchSpec(item, conf.spec)) {
                    amount += (uint)item.amount;
                }
            }
            return amount;
        } 

        public override BHS execute(object agent) {
            GameObject target = TargetUtils.Resolve(conf.target, agent as GameObject);

            var inv = target.GetComponent<Inventory>();
            if (inv != null && GetInvItemAmount(inv) >= conf.amount) {
                return BHS.SUCCESS;
            }

            // The gem field of the spec decides whether equipment or abilities are the second
            // source.
            if (conf.spec.gem == EnumSocketType.NONE) {
                var eq = target.GetComponent<Equipment>();
                if (eq != null && GetEqItemAmount(eq) >= conf.amount) {
                    return BHS.SUCCESS;
                }
            } else {
                var abs = target.GetComponent<Abilities>();
                if (abs != null && GetAbsItemAmount(abs) >= conf.amount) {
                    return BHS.SUCCESS;
                }
            }

            return BHS.FAILURE;
        }
    }
}
