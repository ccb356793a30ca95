/*
 * Stores a wait length in two forms, a uint millisecond count ms and an ObscuredFloat second count
 * sec, alongside the ScriptBase data. writeFields sends the base fields, then ms as an unsigned
 * 32-bit value, then sec as a float. readFields resets the instance and reads the values back in
 * that order. sec uses the Anti-Cheat Toolkit's ObscuredFloat and is converted to and from a plain
 * float at the read and write boundary.
 */
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
    public class Script_Wait : ScriptBase, IMetaStruct
    {
        /// <summary>
        /// Zero after construction and after reset.
        /// </summary>
        public uint ms = 0U;
        /// <summary>
        /// Set from, and passed as, a plain float through ObscuredFloat's implicit conversions.
        /// </summary>
        public ObscuredFloat sec = 0f;
        public static uint STATIC_CLASS_ID = 200986968U;

        public uint CLASS_ID()
        {
            return 200986968U;
        }

        public string CLASS_NAME()
        {
            return "Script_Wait";
        }

        /// <summary>
        /// Hides ScriptBase.reset with new, so a call through ScriptBase does not zero ms or sec.
        /// </summary>
        public new void reset()
        {
            base.reset();
            // PrimitiveResetExpression
            ms = 0u;
            // ClassReset ObjectCreationExpressionSyntax
            sec = 0f;
        }

        /// <summary>
        /// The cast throws InvalidCastException if other is not a Script_Wait.
        /// </summary>
        public override void copy(IMetaStruct other)
        {
            copyFrom((Script_Wait)other);
        }

        /// <summary>
        /// Both values are copied as they are, and nothing here converts between ms and sec.
        /// </summary>
        public void copyFrom(Script_Wait other)
        {
            reset();
            base.copyFrom(other);
            // PrimitiveAssignmentExpressionSyntax "ms = other.ms"
            ms = other.ms;
            // PrimitiveAssignmentExpressionSyntax "sec = other.sec"
            sec = other.sec;
        }

        public override IMetaStruct clone()
        {
            Script_Wait metaStruct = new Script_Wait();
            metaStruct.copy(this);
            return metaStruct;
        }

        public override MetaIoError write(IDataWriter writer)
        {
            MetaIoError ret = writer.BeginArray(getFieldsCount());
            if (ret != MetaIoError.NONE)
            {
                return ret;
            }
            ret = writeFields(writer);
            if (ret != MetaIoError.NONE)
            {
                return ret;
            }
            return writer.EndArray();
        }

        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError ret = MetaIoError.NONE;
            ret = base.writeFields(writer);
            if (ret != MetaIoError.NONE)
            {
                return ret;
            }
            // ms is written before sec, and readFields relies on this order.
            ret = writer.WriteU32(ms);
            if (ret != MetaIoError.NONE)
            {
                return ret;
            }
            // sec is converted to a plain float for the writer.
            ret = writer.WriteFloat(sec);
            if (ret != MetaIoError.NONE)
            {
                return ret;
            }
            return ret;
        }

        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError ret = MetaIoError.NONE;
            ret = reader.BeginArray();
            if (ret != MetaIoError.NONE)
            {
                return (ret != MetaIoError.KEY_NOT_FOUND) ? ret : MetaIoError.TYPE_MISMATCH;
            }
            ret = readFields(reader);
            if (ret != MetaIoError.NONE)
            {
                return ret;
            }
            ret = reader.EndArray();
            if (ret != MetaIoError.NONE)
            {
                return ret;
            }
            return ret;
        }

        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError ret = MetaIoError.NONE;
            reset();
            ret = base.readFields(reader);
            if (ret != MetaIoError.NONE)
            {
                return ret;
            }
            // PrimitiveReadFieldExpression: uint "ms"
            ret = reader.ReadU32(ref ms);
            // ms is read straight into the field by ref.
            if (ret != MetaIoError.NONE)
            {
                MetaHelper.LogError("Failed read 'Script_Wait.ms', " + ret);
                return ret;
            }
            // PrimitiveReadFieldExpression: ObscuredFloat "sec"
            float sec_value = 0f;
            // sec is first read into a plain float local, because ReadFloat takes a float by ref,
            // and is assigned only after a successful read. On failure sec stays 0 from reset,
            // while ms keeps the value already read.
            ret = reader.ReadFloat(ref sec_value);
            if (ret != MetaIoError.NONE)
            {
                MetaHelper.LogError("Failed read 'Script_Wait.sec', " + ret);
                return ret;
            }
            sec = sec_value;
            return ret;
        }

        /// <summary>
        /// Returns 2 for ms and sec.
        /// </summary>
        public override int getFieldsCount()
        {
            return 2;
        }
    }
}
