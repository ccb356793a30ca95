namespace game
{
    /// <summary>
    /// Kind of an InventoryEvent (see the factories in Inventory.cs).
    /// </summary>
    public enum InventoryEventType
    {
        CHANGE,
        CONSUME,
        ADDED,
        STACKED,
        UPDATE_INDICATORS,
        UPGRADE_SLOTS,
    }
}
