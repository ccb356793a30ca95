/*
 * Extends ScriptBase with a single ConfVarName field, var, and copies and serializes it after the
 * base fields. copyFrom and readFields both reset first and then fill var in place through its own
 * copyFrom or read, so the field object is reused rather than replaced. On the wire the base
 * fields come first, then var as written by ConfVarName.write, all inside one array that write
 * opens and read expects.
 */
namespace game
{
    public class Script_GetTargetTiltWeight : ScriptBase, IMetaStruct
    {
        public static uint STATIC_CLASS_ID = 196342971;
        public uint CLASS_ID()
        {
            return Script_GetTargetTiltWeight.STATIC_CLASS_ID;
        }
        public string CLASS_NAME()
        {
            return "Script_GetTargetTiltWeight";
        }
        /// <summary>
        /// Created up front and recreated by reset if it has been set to null, so the calls into it
        /// made after a reset have an object to work on.
        /// </summary>
        public ConfVarName var = new ConfVarName();
        public void reset()
        {
            base.reset();
            if (var == null)
            {
                var = new ConfVarName();
            }
            var.reset();
        }
        public override void copy(IMetaStruct other)
        {
            // Throws InvalidCastException for any argument that is not a
            // Script_GetTargetTiltWeight.
            copyFrom((Script_GetTargetTiltWeight)other);
        }
        public void copyFrom(Script_GetTargetTiltWeight other)
        {
            reset();
            base.copyFrom(other);
            // Fills this instance's own var from other.var; the field reference itself is not
            // shared.
            var.copyFrom(other.var);
        }
        /// <summary>
        /// 此类不会主动销毁其下所有子类MetaStruct，请调用者主动释放其子类对象
        /// </summary>
        /// <returns>拷贝出来的新对象</returns>
        public override IMetaStruct clone()
        {
            Script_GetTargetTiltWeight object_clone = new Script_GetTargetTiltWeight();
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
            if ((writer_error = var.write(writer)) != MetaIoError.OK)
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
                // Non-array input maps to READ_CLASS_ERROR; other errors pass through.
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
            // var is read after the base fields, matching the order in which writeFields writes
            // them. On failure the error is logged and returned.
            if ((reader_error = var.read(reader)) != MetaIoError.OK)
            {
                MetaHelper.LogError("Failed read 'Script_GetTargetTiltWeight.var', " + reader_error);
                return reader_error;
            }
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
