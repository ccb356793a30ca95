namespace game
{
    public enum DamageStatus
    {
        /// <summary>
        /// NONE is 0, so a default DamageStatus value reads as NONE.
        /// </summary>
        NONE,
        HIT,
        CRIT,
        DODGE,
        BLOCK,
    }
}
