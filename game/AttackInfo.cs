namespace game
{
    /// <summary>
    /// One attack a unit starts: whether it missed and the damage range it carries.
    /// </summary>
    public struct AttackInfo
    {
        public AttackStatus status;
        public ConfRange value;
    }
}
