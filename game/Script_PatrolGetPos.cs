/*
 * Extends ScriptBase with three ConfVarName fields, var_path, var_idx and var_dst, and keeps them
 * in that fixed order for copying, writing and reading. reset recreates any of the three that is
 * null and then resets it, so once reset has run, the later copyFrom, write and read calls have an
 * object to work on. Serialization places the base fields first and then the three names, wrapped
 * in one array by write. readFields must mirror that order exactly, since each value is simply
 * taken as the next in sequence.
 */
namespace game
{
    public class Script_PatrolGetPos : ScriptBase, IMetaStruct
    {
        public static uint STATIC_CLASS_ID = 209883442;
        public uint CLASS_ID()
        {
            return Script_PatrolGetPos.STATIC_CLASS_ID;
        }
        public string CLASS_NAME()
        {
            return "Script_PatrolGetPos";
        }
        public ConfVarName var_path = new ConfVarName();
        public ConfVarName var_idx = new ConfVarName();
        public ConfVarName var_dst = new ConfVarName();
        /// <summary>
        /// A field set to null from outside is replaced before reset is called on it; without the
        /// check, that reset call would throw NullReferenceException.
        /// </summary>
        public void reset()
        {
            base.reset();
            if (var_path == null)
            {
                var_path = new ConfVarName();
            }
            var_path.reset();
            if (var_idx == null)
            {
                var_idx = new ConfVarName();
            }
            var_idx.reset();
            if (var_dst == null)
            {
                var_dst = new ConfVarName();
            }
            var_dst.reset();
        }
        public override void copy(IMetaStruct other)
        {
            // Throws InvalidCastException if other is of a different IMetaStruct type.
            copyFrom((Script_PatrolGetPos)other);
        }
        public void copyFrom(Script_PatrolGetPos other)
        {
            reset();
            base.copyFrom(other);
            // Each name is filled in place from the matching field of other, so no ConfVarName
            // object is shared between the two instances.
            var_path.copyFrom(other.var_path);
            var_idx.copyFrom(other.var_idx);
            var_dst.copyFrom(other.var_dst);
        }
        /// <summary>
        /// 此类不会主动销毁其下所有子类MetaStruct，请调用者主动释放其子类对象
        /// </summary>
        /// <returns>拷贝出来的新对象</returns>
        public override IMetaStruct clone()
        {
            Script_PatrolGetPos object_clone = new Script_PatrolGetPos();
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
            if ((writer_error = var_path.write(writer)) != MetaIoError.OK)
            {
                return writer_error;
            }
            if ((writer_error = var_idx.write(writer)) != MetaIoError.OK)
            {
                return writer_error;
            }
            if ((writer_error = var_dst.write(writer)) != MetaIoError.OK)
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
                // Reports non-array input as READ_CLASS_ERROR and leaves other errors as they are.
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
            // Resetting first means a failure partway, for example on var_idx, leaves var_dst at
            // its reset state rather than holding data from an earlier read.
            reset();
            if ((reader_error = base.readFields(reader)) != MetaIoError.OK)
            {
                return reader_error;
            }
            // The read order is var_path, var_idx, var_dst, the same as in writeFields; swapping
            // two of these steps would assign values to the wrong fields.
            if ((reader_error = var_path.read(reader)) != MetaIoError.OK)
            {
                MetaHelper.LogError("Failed read 'Script_PatrolGetPos.var_path', " + reader_error);
                return reader_error;
            }
            if ((reader_error = var_idx.read(reader)) != MetaIoError.OK)
            {
                MetaHelper.LogError("Failed read 'Script_PatrolGetPos.var_idx', " + reader_error);
                return reader_error;
            }
            if ((reader_error = var_dst.read(reader)) != MetaIoError.OK)
            {
                MetaHelper.LogError("Failed read 'Script_PatrolGetPos.var_dst', " + reader_error);
                return reader_error;
            }
            return reader_error;
        }
        /// <summary>
        /// Three fields are declared here, and write passes this value to BeginArray.
        /// </summary>
        public override int getFieldsCount()
        {
            return 3;
        }

    }
}
