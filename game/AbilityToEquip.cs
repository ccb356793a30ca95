namespace game
{
    /// <summary>
    /// A gem in the inventory that fits a free ability slot (see EquipUtils.FindAbilityToEquip);
    /// an index of -1 means none was found.
    /// </summary>
    public struct AbilityToEquip
    {
        public int ability_idx;
        public int inventory_idx;

        public void Clear()
        {
            ability_idx = -1;
            inventory_idx = -1;
        }

        public bool IsValid()
        {
            return ability_idx >= 0 && inventory_idx >= 0;
        }
    }
}
