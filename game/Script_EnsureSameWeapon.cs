/*
 * Carries no settings beyond those of ScriptBase, and each copy, reset and field-level read or
 * write hands straight over to the base class. write frames the base fields with BeginArray and
 * EndArray, and read expects the same framing, so the two must stay paired for a round trip to
 * succeed. clone makes a new instance and goes through copy, which requires the argument to be a
 * Script_EnsureSameWeapon.
 */
namespace game
{
    public class Script_EnsureSameWeapon : ScriptBase, IMetaStruct
    {
        public static uint STATIC_CLASS_ID = 20292257;
        public uint CLASS_ID()
        {
            return Script_EnsureSameWeapon.STATIC_CLASS_ID;
        }
        public string CLASS_NAME()
        {
            return "Script_EnsureSameWeapon";
        }
        public void reset()
        {
            base.reset();
        }
        public override void copy(IMetaStruct other)
        {
            // A mismatched argument type fails here with InvalidCastException.
            copyFrom((Script_EnsureSameWeapon)other);
        }
        public void copyFrom(Script_EnsureSameWeapon other)
        {
            reset();
            base.copyFrom(other);
        }
        /// <summary>
        /// 此类不会主动销毁其下所有子类MetaStruct，请调用者主动释放其子类对象
        /// </summary>
        /// <returns>拷贝出来的新对象</returns>
        public override IMetaStruct clone()
        {
            Script_EnsureSameWeapon object_clone = new Script_EnsureSameWeapon();
            object_clone.copy(this);
            return object_clone;
        }
        public override MetaIoError write(IDataWriter writer)
        {
            // The header size comes from getFieldsCount, which is 0 for this class.
            MetaIoError writer_error = writer.BeginArray(getFieldsCount());
            if (writer_error != MetaIoError.OK)
            {
                return writer_error;
            }
            writer_error = writeFields(writer);
            if (writer_error != MetaIoError.OK)
            {
                return writer_error;
            }
            // Only reached when both the header and the fields were written; any earlier error is
            // returned instead.
            return writer.EndArray();
        }

        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError writer_error = MetaIoError.OK;
            if ((writer_error = base.writeFields(writer)) != MetaIoError.OK)
            {
                return writer_error;
            }
            return writer_error;
        }
        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError reader_error = MetaIoError.OK;
            reader_error = reader.BeginArray();
            if (reader_error != MetaIoError.OK)
            {
                // Input that is not an array is reported as READ_CLASS_ERROR rather than
                // ELEMENT_NOT_ARRAY.
                return ((reader_error != MetaIoError.ELEMENT_NOT_ARRAY) ? reader_error : MetaIoError.READ_CLASS_ERROR);
            }
            reader_error = readFields(reader);
            if(reader_error != MetaIoError.OK)
            {
                return reader_error;
            }
            reader_error = reader.EndArray();
            if (reader_error != MetaIoError.OK)
            {
                return reader_error;
            }
            return reader_error;
        }
        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError reader_error = MetaIoError.OK;
            // Defaults are restored before the base fields are read, so no earlier state survives
            // a read.
            reset();
            if ((reader_error = base.readFields(reader)) != MetaIoError.OK)
            {
                return reader_error;
            }
            return reader_error;
        }
        public override int getFieldsCount()
        {
            return 0;
        }

    }
}
