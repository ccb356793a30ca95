using UnityEngine;

namespace game
{
    /// <summary>
    /// Finds an object that a script names by a string: in the level first (see
    /// ScriptUtils.ResolvePath), then among the windows of the UI.
    /// </summary>
    public static class ObjectSearchRef
    {
        public static GameObject Resolve(string name)
        {
            GameObject go = ScriptUtils.ResolvePath(name);
            if (go != null)
                return go;
            if (UI.top_layer != null)
                return UI.top_layer.FindChildRecursive(name);
            return null;
        }
    }
}
