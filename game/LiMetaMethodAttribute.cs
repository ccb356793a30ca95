using System;

namespace game
{
    /// <summary>
    /// Marks a generated method of a meta struct.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class LiMetaMethodAttribute : Attribute
    {
    }
}
