/*
 * A one-field structure holding a single Int32, written as an outer array of one value and read
 * back the same way. Its read differs from MetaTestStruct.read in how a failed opening is
 * reported: EOF is translated, while NoData passes through unchanged instead of becoming
 * NotImplemented. reset, copyFrom and clone follow the same pattern as the other IMetaStruct types
 * alongside it.
 */
namespace game
{
    public class MetaTestStructParent : IMetaStruct
    {
        public int int_parent = 0;

        public static uint STATIC_CLASS_ID = 241100732;

        public uint CLASS_ID() => 241100732;

        public string CLASS_NAME() => "MetaTestStructParent";

        public MetaTestStructParent()
        {
        }

        public void reset()
        {
            int_parent = 0;
        }

        /// <summary>
        /// The cast throws InvalidCastException when other is not a MetaTestStructParent.
        /// </summary>
        public virtual void copy(IMetaStruct other) => copyFrom((MetaTestStructParent)other);
        public void copyFrom(MetaTestStructParent other)
        {
            reset();
            
            int_parent = other.int_parent;
        }

        public virtual IMetaStruct clone()
        {
            var result = new MetaTestStructParent();
            result.copy(this);
            return result;
        }

        public virtual MetaIoError write(IDataWriter writer)
        {
            // With int_parent 7, the output is BeginArray(1), I32 7, EndArray.
            MetaIoError err = writer.BeginArray(getFieldsCount());
            if (err != MetaIoError.None) return err;
            err = writeFields(writer);
            if (err != MetaIoError.None) return err;
            return writer.EndArray();
        }

        public virtual MetaIoError writeFields(IDataWriter writer)
        {
            var err = MetaIoError.None;
            if ((err = writer.WriteI32(int_parent)) != MetaIoError.None) { return err; }
            return err;
        }

        public virtual MetaIoError read(IDataReader reader)
        {
            MetaIoError err = MetaIoError.None;
            err = reader.BeginArray();
            if (err != MetaIoError.None)
            {
                // A stream that ends before the top-level array is reported as InsufficientSize
                // rather than EOF, the same convention as MetaTestStructChild.
                return err == MetaIoError.EOF
                    ? MetaIoError.InsufficientSize
                    : err;
            }
            // Only reached after the outer array opened, so readFields never sees the translated
            // errors above.
            err = readFields(reader);
            if (err != MetaIoError.None) return err;
            err = reader.EndArray();
            if (err != MetaIoError.None) return err;
            return err;
        }

        public virtual MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.None;
            // reset runs first, so the field starts at 0 before ReadI32 fills it by ref.
            reset();
            if ((err = reader.ReadI32(ref int_parent)) != MetaIoError.None) { MetaHelper.LogError("Failed read 'MetaTestStructParent.int_parent', " + err); return err; }
            return err;
        }

        public virtual int getFieldsCount()
        {
            // One field, matching the single value writeFields emits.
            return 1;
        }
    }
}
