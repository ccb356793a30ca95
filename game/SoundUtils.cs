/*
 * Picks the object a clip plays from: the agent for SELF if it is a GameObject, otherwise null, as
 * for GLOB and other sources.
 */
namespace game
{
    using UnityEngine;

    public static class SoundUtils
    {
        public static GameObject ResolveSource(EnumClipSource source, object agent)
        {
            GameObject src_go = null;
            if (source == EnumClipSource.GLOB) // GUI
            {
                src_go = null;
            }
            else if (source == EnumClipSource.SELF) // 3D
            {
                src_go = agent as GameObject;
            }

            return src_go;
        }

    }
}
