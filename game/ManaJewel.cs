namespace game
{
    /// <summary>
    /// A mana jewel seen through its mana: the rolled value (extra_value_1, see LootSpawn) that
    /// the jeweller drains into the player's mana stock, which ManaLimit caps.
    /// </summary>
    public struct ManaJewel
    {
        public InventoryItem item;
        public ProtoManaJewel proto;
        public uint Mana;

        public static ManaJewel Make(InventoryItem item)
        {
            ManaJewel j = new ManaJewel();
            j.item = item;
            j.proto = item.proto as ProtoManaJewel;
            j.Mana = (uint)(int)item.extra_value_1;
            if (j.Mana == 0 && j.proto != null && j.proto.mana_value.Count > 0)
                j.Mana = j.proto.mana_value[0];
            return j;
        }

        /// <summary>
        /// The part of the mana that still fits under the mana limit.
        /// </summary>
        public uint ManaToAdd()
        {
            uint have = G.self.player.inventory.GetTotalAmount((uint)EnumStock.MANA);
            uint limit = ManaLimit.Get();
            uint room = have >= limit ? 0 : limit - have;
            return Mana < room ? Mana : room;
        }

        /// <summary>
        /// The part of the mana that the mana limit would cut off.
        /// </summary>
        public uint TruncatedMana()
        {
            return Mana - ManaToAdd();
        }
    }
}
