namespace game
{
    /// <summary>
    /// One ingredient slot of a craft (ProtoCraft.items): the spec an item must meet and the item
    /// put there, if any. A value type; changed copies are written back into their list.
    /// </summary>
    public struct CraftIngredient
    {
        public int slot_idx;
        public InventoryItem item;
        public ConfCraftItem spec;

        public bool Filled()
        {
            return item.IsValid() && !item.IsEmpty();
        }

        public bool MatchedTo(InventoryItem other)
        {
            return ItemMatchSpec(other, spec);
        }

        /// <summary>
        /// A filled slot holds a matching item; an empty one is fine when its spec accepts any item
        /// (it only adds rating) or allows emptiness.
        /// </summary>
        public bool ValidlyFilled()
        {
            if (Filled())
                return MatchedTo(item);
            return spec == null || spec.can_be_empty != 0 || !IsSpecial(spec);
        }

        /// <summary>
        /// True when the spec asks for something particular rather than any item.
        /// </summary>
        public static bool IsSpecial(ConfCraftItem spec)
        {
            return spec.type != EnumItemType.NONE ||
                spec.gem != EnumSocketType.NONE ||
                spec.equipment_slot != EnumEquipmentSlot.none ||
                spec.level >= 0 ||
                spec.quality != EnumItemQuality.COMMON ||
                spec.empty_ability_sockets > 0;
        }

        /// <summary>
        /// Every set field of the spec must hold: item type, gem socket type, equipment slot, exact
        /// level, at least the quality, and at least the given number of empty gem sockets.
        /// </summary>
        public static bool ItemMatchSpec(InventoryItem item, ConfCraftItem spec)
        {
            ProtoItem proto = item.proto;
            if (proto == null || item.IsEmpty())
                return false;
            if (spec == null)
                return true;
            if (spec.type != EnumItemType.NONE && proto.type != spec.type)
            {
                bool by_class = (spec.type == EnumItemType.MANA_JEWEL && proto is ProtoManaJewel) ||
                    (spec.type == EnumItemType.WEAPON && proto is ProtoWeapon);
                if (!by_class)
                    return false;
            }
            if (spec.gem != EnumSocketType.NONE)
            {
                ProtoGem gem = proto as ProtoGem;
                if (gem == null || gem.socket_type != spec.gem)
                    return false;
            }
            if (spec.equipment_slot != EnumEquipmentSlot.none && proto.equipment_slot != spec.equipment_slot)
                return false;
            if (spec.level >= 0 && (int)item.level != spec.level)
                return false;
            if (proto.quality < spec.quality)
                return false;
            if (spec.empty_ability_sockets > 0 && item.GetEmptySocketsCount() < spec.empty_ability_sockets)
                return false;
            return true;
        }
    }
}
