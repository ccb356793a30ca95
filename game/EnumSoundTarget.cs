/*
 * Numbers three sound targets from one to three, so zero names no member.
 */
namespace game
{
    using game;
    public enum EnumSoundTarget
    {
        GLOB = 1,
        SELF = 2,
        LOCATION = 3,
    }
}
