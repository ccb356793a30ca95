/*
 * Numbers seven kinds of display object consecutively from zero to six.
 */
namespace game
{
    using game;
    
    public enum EnumDisplayObject
    {
        LAYOUT = 0,
        IMAGE = 1,
        TEX_IMAGE = 2,
        MOVIE_CLIP = 3,
        TEXT = 4,
        SPRITE_ANIM = 5,
        MASK = 6,
    }
}
