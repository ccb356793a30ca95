namespace game
{
    /// <summary>
    /// Kind of an EquipmentEvent (see the factories in EquipmentEvent.cs).
    /// </summary>
    public enum EquipmentEventType
    {
        EQUIP,
        EQUIP_FROM_INV,
        EQUIP_REPLACE,
        UNEQUIP,
        UNEQUIP_TO_INV,
        CONSUME,
        RESET,
    }
}
