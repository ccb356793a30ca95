namespace game
{
    /// <summary>
    /// A modifier in force on a unit: its config, the tag it was added under and the seconds it
    /// has left (0 or less: until removed).
    /// </summary>
    public struct ActiveModifier
    {
        public ConfModifier conf;
        public int tag;
        public float ttl_sec;
    }
}
