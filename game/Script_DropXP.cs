/*
 * Adds no fields of its own to ScriptBase: reset, copyFrom, writeFields and readFields just
 * delegate to the base class, while write and read wrap the base fields in one array. clone builds
 * a new instance and fills it through copy, which casts its argument to Script_DropXP and forwards
 * to copyFrom. Because getFieldsCount returns 0, write opens the array with a header of 0,
 * although writeFields still emits whatever ScriptBase writes.
 */
namespace game
{
    public class Script_DropXP : ScriptBase, IMetaStruct
    {
        public static uint STATIC_CLASS_ID = 184963284;
        public uint CLASS_ID()
        {
            return Script_DropXP.STATIC_CLASS_ID;
        }
        public string CLASS_NAME()
        {
            return "Script_DropXP";
        }
        public void reset()
        {
            base.reset();
        }
        public override void copy(IMetaStruct other)
        {
            // Passing any other IMetaStruct type makes the cast throw InvalidCastException.
            copyFrom((Script_DropXP)other);
        }
        public void copyFrom(Script_DropXP other)
        {
            // reset is called before base.copyFrom, so the copy starts from the default state.
            reset();
            base.copyFrom(other);
        }
        /// <summary>
        /// 此类不会主动销毁其下所有子类MetaStruct，请调用者主动释放其子类对象
        /// </summary>
        /// <returns>拷贝出来的新对象</returns>
        public override IMetaStruct clone()
        {
            Script_DropXP object_clone = new Script_DropXP();
            object_clone.copy(this);
            return object_clone;
        }
        public override MetaIoError write(IDataWriter writer)
        {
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
                // ELEMENT_NOT_ARRAY becomes READ_CLASS_ERROR; every other error is returned as it
                // came.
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
            // Resetting first means a failed base read leaves the object in its default state,
            // apart from anything the base managed to read.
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
