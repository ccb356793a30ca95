namespace game
{
    public static class CompanionKindExtensions
    {
        /// <summary>
        /// A kind's companion slot id (DataCompanion.id and the companion_slot_id of its items and
        /// boosters): the kind's own value, so each kind has one slot.
        /// </summary>
        public static uint ToUid(this EnumCompanionKind kind)
        {
            return (uint)kind;
        }
    }
}
