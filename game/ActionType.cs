namespace game
{
    public enum ActionType
    {
        NONE,
        UNIT,
        POSITION,
        ABILITY,
    }
}
