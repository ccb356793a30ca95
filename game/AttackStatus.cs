namespace game
{
    public enum AttackStatus
    {
        OK, MISS,
    }
}
