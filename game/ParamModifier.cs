namespace game
{
    /// <summary>
    /// A change to how a unit looks (rim colour, ...) that ModifierManager stacks per unit and
    /// re-applies when the one above it is removed.
    /// </summary>
    public interface ParamModifier
    {
        void Apply(Unit u);
        void Reset(Unit u);
    }
}
