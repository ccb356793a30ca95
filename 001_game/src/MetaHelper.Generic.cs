namespace game
{
    /// <summary>
    /// Polymorphic reading and writing of a meta struct: its class id goes first, and AutogenBundle
    /// builds the class back from it.
    /// </summary>
    public static partial class MetaHelper
    {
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
