/*
 * Extends ScriptBase with two ConfVarName fields, var_path and var_idx, and copies and serializes
 * them after the base fields. reset makes sure both exist and are reset, and both copyFrom and
 * readFields call it first, so neither keeps values from an earlier state. write opens one array,
 * writes the base fields, then var_path, then var_idx, and closes it; read expects the same layout
 * and returns the first error it meets.
 */
namespace game
{
    public class Script_PatrolNextPosIdx : ScriptBase, IMetaStruct
    {
        public static uint STATIC_CLASS_ID = 66456146;
        public uint CLASS_ID()
        {
            return Script_PatrolNextPosIdx.STATIC_CLASS_ID;
        }
        public string CLASS_NAME()
        {
            return "Script_PatrolNextPosIdx";
        }
        public ConfVarName var_path = new ConfVarName();
        public ConfVarName var_idx = new ConfVarName();
        /// <summary>
        /// Null fields are recreated before their reset call, which would otherwise throw
        /// NullReferenceException.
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
        }
        public override void copy(IMetaStruct other)
        {
            // An argument of any other type makes this cast throw InvalidCastException.
            copyFrom((Script_PatrolNextPosIdx)other);
        }
        public void copyFrom(Script_PatrolNextPosIdx other)
        {
            reset();
            base.copyFrom(other);
            // Values are copied into this instance's own ConfVarName objects; the references held
            // by other are never stored.
            var_path.copyFrom(other.var_path);
            var_idx.copyFrom(other.var_idx);
        }
        /// <summary>
        /// 此类不会主动销毁其下所有子类MetaStruct，请调用者主动释放其子类对象
        /// </summary>
        /// <returns>拷贝出来的新对象</returns>
        public override IMetaStruct clone()
        {
            Script_PatrolNextPosIdx object_clone = new Script_PatrolNextPosIdx();
            object_clone.copy(this);
            return object_clone;
        }
        public override MetaIoError write(IDataWriter writer)
        {
            // getFieldsCount gives 2 here, one per declared field, and sizes the header.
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

        /// <summary>
        /// Writes the base fields first, then var_path and var_idx, stopping at the first result
        /// that is not OK.
        /// </summary>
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
            return writer_error;
        }
        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError reader_error = MetaIoError.OK;
            reader_error = reader.BeginArray();
            if (reader_error != MetaIoError.OK)
            {
                // ELEMENT_NOT_ARRAY from BeginArray is reported as READ_CLASS_ERROR; any other
                // code is passed back unchanged.
                return ((reader_error != MetaIoError.ELEMENT_NOT_ARRAY) ? reader_error : MetaIoError.READ_CLASS_ERROR);
            }
            reader_error = readFields(reader);
            if(reader_error != MetaIoError.OK)
            {
                return reader_error;
            }
            // EndArray is only reached after every field read has succeeded.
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
            // var_path comes before var_idx to match writeFields. The failing field's name is
            // logged before the error is returned.
            if ((reader_error = var_path.read(reader)) != MetaIoError.OK)
            {
                MetaHelper.LogError("Failed read 'Script_PatrolNextPosIdx.var_path', " + reader_error);
                return reader_error;
            }
            if ((reader_error = var_idx.read(reader)) != MetaIoError.OK)
            {
                MetaHelper.LogError("Failed read 'Script_PatrolNextPosIdx.var_idx', " + reader_error);
                return reader_error;
            }
            return reader_error;
        }
        public override int getFieldsCount()
        {
            return 2;
        }

    }
}
