using System;
using System.Collections.Generic;

namespace game
{
    /// <summary>
    /// Helpers the generated meta structs call: error and warning logging (here), polymorphic
    /// reading and writing of a struct by its class id, and the localized text of string fields.
    /// </summary>
    public static partial class MetaHelper
    {
        public static Action<string> LogError = msg => Console.Error.WriteLine(msg);
        public static Action<string> LogWarn = msg => Console.Error.WriteLine(msg);
    }
}
