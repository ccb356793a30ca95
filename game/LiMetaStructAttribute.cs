using System;

namespace game
{
    /// <summary>
    /// Marks a generated meta struct.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct)]
    public class LiMetaStructAttribute : Attribute
    {
    }
}
