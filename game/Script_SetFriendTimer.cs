/*
 * Extends ScriptBase with one floating-point setting, value, held as an ObscuredFloat, and copies
 * and serializes it after the base fields. The wire format is a plain float: writeFields converts
 * the ObscuredFloat implicitly when passing it to WriteFloat, and readFields reads into a float
 * local before assigning it back. reset, copyFrom and readFields all set value back to 0.0f before
 * anything else is assigned.
 */
using ObscuredFloat = CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat;

namespace game
{
    public class Script_SetFriendTimer : ScriptBase, IMetaStruct
    {
        public static uint STATIC_CLASS_ID = 224238276;
        public uint CLASS_ID()
        {
            return Script_SetFriendTimer.STATIC_CLASS_ID;
        }
        public string CLASS_NAME()
        {
            return "Script_SetFriendTimer";
        }
        /// <summary>
        /// Held as an ObscuredFloat rather than a float; assignments from float, such as 0.0f, go
        /// through the type's implicit conversion.
        /// </summary>
        public ObscuredFloat value = 0.0f;
        public void reset()
        {
            base.reset();
            value = 0.0f;
        }
        public override void copy(IMetaStruct other)
        {
            // The cast throws InvalidCastException if other is not a Script_SetFriendTimer.
            copyFrom((Script_SetFriendTimer)other);
        }
        public void copyFrom(Script_SetFriendTimer other)
        {
            reset();
            base.copyFrom(other);
            value = other.value;
        }
        /// <summary>
        /// 此类不会主动销毁其下所有子类MetaStruct，请调用者主动释放其子类对象
        /// </summary>
        /// <returns>拷贝出来的新对象</returns>
        public override IMetaStruct clone()
        {
            Script_SetFriendTimer object_clone = new Script_SetFriendTimer();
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
            if ((writer_error = writer.WriteFloat(value)) != MetaIoError.OK)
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
                // Non-array input is turned into READ_CLASS_ERROR; other errors are returned as
                // they are.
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
            reset();
            if ((reader_error = base.readFields(reader)) != MetaIoError.OK)
            {
                return reader_error;
            }
            // ReadFloat needs a ref float, and an ObscuredFloat field cannot be passed there, so
            // the value is read into this local first.
            float __value__ = 0;
            if ((reader_error = reader.ReadFloat(ref  __value__)) != MetaIoError.OK)
            {
                MetaHelper.LogError("Failed read 'Script_SetFriendTimer.value', " + reader_error);
                return reader_error;
            }
            // value is only assigned after a successful read, so a failed ReadFloat leaves it at
            // the 0.0f set by reset.
            value = __value__;
            return reader_error;
        }
        /// <summary>
        /// One field is declared here, and write uses this value as the array header size.
        /// </summary>
        public override int getFieldsCount()
        {
            return 1;
        }

    }
}
