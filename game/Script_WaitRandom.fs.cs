/*
 * Adds one ConfRange, range_ms, to the ScriptBase data and routes it through the shared reset,
 * copy, clone and read/write cycle. The range serializes itself: writeFields calls range_ms.write
 * after the base fields, and readFields calls range_ms.read after resetting and reading the base
 * fields. copyFrom resets first and then lets range_ms copy from the source's range.
 */
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
    public class Script_WaitRandom : ScriptBase, IMetaStruct
    {
        /// <summary>
        /// Starts as default(ConfRange), and reset() returns it to ConfRange's own reset state.
        /// </summary>
        public ConfRange range_ms = default(ConfRange);
        public static uint STATIC_CLASS_ID = 222470722U;

        public uint CLASS_ID()
        {
            return 222470722U;
        }

        public string CLASS_NAME()
        {
            return "Script_WaitRandom";
        }

        /// <summary>
        /// Hides ScriptBase.reset, so range_ms is reset only when the call is made through this
        /// type.
        /// </summary>
        public new void reset()
        {
            base.reset();
            range_ms.reset();
        }

        /// <summary>
        /// The cast throws InvalidCastException for any type other than Script_WaitRandom.
        /// </summary>
        public override void copy(IMetaStruct other)
        {
            copyFrom((Script_WaitRandom)other);
        }

        /// <summary>
        /// range_ms is filled through its own copyFrom rather than by assignment.
        /// </summary>
        public void copyFrom(Script_WaitRandom other)
        {
            reset();
            base.copyFrom(other);
            // ClassAssignmentExpressionSyntax "range_ms = other.range_ms"
            range_ms.copyFrom(other.range_ms);
        }

        public override IMetaStruct clone()
        {
            // The clone is built empty and then filled through copy.
            Script_WaitRandom metaStruct = new Script_WaitRandom();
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
            // The range writes its own framing and values, and its place after the base fields
            // must match readFields.
            ret = range_ms.write(writer);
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
                // KEY_NOT_FOUND at the opening array is reported as TYPE_MISMATCH.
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
            // ClassReadFieldExpression: ScriptBase "base"
            ret = base.readFields(reader);
            if (ret != MetaIoError.NONE)
            {
                return ret;
            }
            // ClassReadFieldExpression: ConfRange "range_ms"
            var readRange_ms = range_ms.read(reader);
            ret = readRange_ms;
            // A failed range read is logged with the field name and the error is returned to the
            // caller.
            if (readRange_ms != MetaIoError.NONE)
            {
                MetaHelper.LogError("Failed read 'Script_WaitRandom.range_ms', " + ret);
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Returns 1 for the single field, range_ms.
        /// </summary>
        public override int getFieldsCount()
        {
            return 1;
        }
    }
}
