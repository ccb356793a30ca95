using System;
using System.Collections.Generic;

namespace game
{
    /// <summary>
    /// Helpers the generated meta structs call: logging, polymorphic reading and writing of a
    /// struct by its class id (AutogenBundle builds the class back), and the localized text of
    /// their string fields.
    /// </summary>
    public static class MetaHelper
    {
        public static Action<string> LogError = msg => Console.Error.WriteLine(msg);
        public static Action<string> LogWarn = msg => Console.Error.WriteLine(msg);

        /// <summary>
        /// A text key to the current language; L plugs in its T when it starts. Until then the key
        /// is its own text.
        /// </summary>
        public static Func<string, string> L_T = text => text;

        /// <summary>
        /// A format key and its arguments to the current language; L plugs in its FromList when it
        /// starts. Until then the key is formatted as it is.
        /// </summary>
        public static Func<List<string>, string> L_FromList = list =>
            list.Count == 0 ? string.Empty : string.Format(list[0], list.GetRange(1, list.Count - 1).ToArray());

        /// <summary>
        /// Writes s as [class id, s] so that readGeneric can build the same class back.
        /// </summary>
        public static MetaIoError writeGeneric(IDataWriter writer, IMetaStruct s)
        {
            MetaIoError err;
            if ((err = writer.BeginArray(2)) != MetaIoError.OK) return err;
            if ((err = writer.WriteU32(s.CLASS_ID())) != MetaIoError.OK) return err;
            if ((err = s.write(writer)) != MetaIoError.OK) return err;
            return writer.EndArray();
        }

        /// <summary>
        /// Reads what writeGeneric wrote; returns null with err set when that fails.
        /// </summary>
        public static IMetaStruct readGeneric(IDataReader reader, ref MetaIoError err)
        {
            uint class_id = 0;
            if ((err = reader.BeginArray()) != MetaIoError.OK) return null;
            if ((err = reader.ReadU32(ref class_id)) != MetaIoError.OK) return null;
            IMetaStruct s = AutogenBundle.createById((int)class_id);
            if (s == null)
            {
                LogError("Unknown class id " + class_id);
                err = MetaIoError.TYPE_MISMATCH;
                return null;
            }
            if ((err = s.read(reader)) != MetaIoError.OK) return null;
            if ((err = reader.EndArray()) != MetaIoError.OK) return null;
            return s;
        }
    }
}
