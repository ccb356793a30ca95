/*
 * Extends ScriptBase with three settings, a prefab string, an integer use_color and a ConfColor,
 * and copies, resets and serializes them after the base fields. On the wire they follow the
 * ScriptBase fields in the order prefab, use_color, color, all inside one array opened by write.
 * readFields reads them back in that same order and must stay in step with writeFields, and every
 * step stops at the first MetaIoError that is not OK.
 */
using ObscuredFloat = CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat;

namespace game
{
    public class Script_KeepWeaponTrail : ScriptBase, IMetaStruct
    {
        public static uint STATIC_CLASS_ID = 34914105;
        public uint CLASS_ID()
        {
            return Script_KeepWeaponTrail.STATIC_CLASS_ID;
        }
        public string CLASS_NAME()
        {
            return "Script_KeepWeaponTrail";
        }
        public string prefab = string.Empty;
        /// <summary>
        /// Stored and serialized as a 32-bit signed integer; the code here puts no limit on its
        /// range.
        /// </summary>
        public int use_color = 0;
        public ConfColor color = new ConfColor();
        public void reset()
        {
            base.reset();
            prefab = string.Empty;
            use_color = 0;
            color.reset();
            // Whatever ConfColor.reset leaves in the components, these four assignments make a
            // reset color all zeros: r, g, b and a of 0.0f.
            color.r = 0.0f;
            color.g = 0.0f;
            color.b = 0.0f;
            color.a = 0.0f;
        }
        public override void copy(IMetaStruct other)
        {
            // The cast throws InvalidCastException unless other is a Script_KeepWeaponTrail.
            copyFrom((Script_KeepWeaponTrail)other);
        }
        public void copyFrom(Script_KeepWeaponTrail other)
        {
            reset();
            base.copyFrom(other);
            // Strings are immutable in C#, so sharing the reference is enough. color, by contrast,
            // is copied into this instance's own ConfColor.
            prefab = other.prefab;
            use_color = other.use_color;
            color.copyFrom(other.color);
        }
        /// <summary>
        /// 此类不会主动销毁其下所有子类MetaStruct，请调用者主动释放其子类对象
        /// </summary>
        /// <returns>拷贝出来的新对象</returns>
        public override IMetaStruct clone()
        {
            Script_KeepWeaponTrail object_clone = new Script_KeepWeaponTrail();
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
            if ((writer_error = writer.WriteString(prefab)) != MetaIoError.OK)
            {
                return writer_error;
            }
            if ((writer_error = writer.WriteI32(use_color)) != MetaIoError.OK)
            {
                return writer_error;
            }
            if ((writer_error = color.write(writer)) != MetaIoError.OK)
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
                // ELEMENT_NOT_ARRAY is turned into READ_CLASS_ERROR; all other failures are
                // returned unchanged.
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
            // Starting from defaults means a read that fails partway leaves the later fields at
            // their reset values. For example, if ReadString fails, use_color stays 0 and color
            // stays all zeros.
            reset();
            if ((reader_error = base.readFields(reader)) != MetaIoError.OK)
            {
                return reader_error;
            }
            if ((reader_error = reader.ReadString(ref prefab)) != MetaIoError.OK)
            {
                MetaHelper.LogError("Failed read 'Script_KeepWeaponTrail.prefab', " + reader_error);
                return reader_error;
            }
            if ((reader_error = reader.ReadI32(ref use_color)) != MetaIoError.OK)
            {
                MetaHelper.LogError("Failed read 'Script_KeepWeaponTrail.use_color', " + reader_error);
                return reader_error;
            }
            if ((reader_error = color.read(reader)) != MetaIoError.OK)
            {
                MetaHelper.LogError("Failed read 'Script_KeepWeaponTrail.color', " + reader_error);
                return reader_error;
            }
            return reader_error;
        }
        /// <summary>
        /// Matches the three fields declared here and sizes the array header in write.
        /// </summary>
        public override int getFieldsCount()
        {
            return 3;
        }

    }
}
