/*
 * Holds one script step's settings and moves them between memory and a data stream. The settings
 * are a ConfTarget unit, a uint count and an EnumCompareOp op. reset sets the defaults, and
 * copyFrom and clone build copies on top of reset. write and read wrap writeFields and readFields
 * in an array frame. The base ScriptBase fields always go first in the stream, then unit, count
 * and op in that fixed order, so writeFields and readFields must be changed together.
 */
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
    public class Script_CompareAttacksAmount: ScriptBase, IMetaStruct
    {
        /// <summary>
        /// Same number that CLASS_ID returns. The static field can be reassigned, but CLASS_ID
        /// returns the literal, so changing one does not change the other.
        /// </summary>
        public static uint STATIC_CLASS_ID = 256506486;

        public uint CLASS_ID()
        {
             return 256506486;
        }

        public string CLASS_NAME()
        {
             return "Script_CompareAttacksAmount";
        }

        public void reset()
        {
            base.reset();
            // unit is reset in place and then its type is forced to SELF, so after reset the
            // target type is SELF whatever ConfTarget.reset chose.
            unit.reset();
            unit.type = EnumTargetType.SELF;
            count = 0;
            op = EnumCompareOp.EQ;
        }

        /// <summary>
        /// The cast has no type check, so passing any other IMetaStruct throws
        /// InvalidCastException.
        /// </summary>
        public override void copy(IMetaStruct other)
        {
           copyFrom((Script_CompareAttacksAmount)other);
        }

        public void copyFrom(Script_CompareAttacksAmount other)
        {
            // Resetting first leaves any field not assigned below at its default. unit is filled
            // through copyFrom rather than by assigning the reference, so this instance keeps its
            // own ConfTarget object.
            reset();
            base.copyFrom(other);
            unit.copyFrom(other.unit);
            count = other.count;
            op = other.op;
        }

        public override IMetaStruct clone()
        {
           var other = new Script_CompareAttacksAmount();
           other.copy(this);
           return other;
        }

        public override MetaIoError write(IDataWriter writer)
        {
            // The array header gets getFieldsCount(), which is 3 here.
            var rc = writer.BeginArray(getFieldsCount());
            if(rc != MetaIoError.None) return rc;

            rc = writeFields(writer);
            if(rc != MetaIoError.None) return rc;

            return writer.EndArray();
        }

        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError rc = MetaIoError.None;

            // Base fields are written before this class's own, matching the order readFields
            // expects. The first non-None code stops the chain and is returned as is.
            if ((rc = base.writeFields(writer)) != MetaIoError.None)
                return rc;
            if ((rc = unit.write(writer)) != MetaIoError.None)
                return rc;
            if ((rc = writer.WriteU32(count)) != MetaIoError.None)
                return rc;
            if ((rc = writer.WriteI32((int)op)) != MetaIoError.None)
                return rc;
            return rc;
        }

        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError rc = MetaIoError.None;

            rc = reader.BeginArray();
            // A size mismatch at the array header is reported as ArraySizeMismatchExpected; every
            // other error is passed through unchanged.
            if(rc != MetaIoError.None) return rc == MetaIoError.ArraySizeMismatch ? MetaIoError.ArraySizeMismatchExpected : rc;

            rc = readFields(reader);
            if(rc != MetaIoError.None) return rc;

            rc = reader.EndArray();
            if(rc != MetaIoError.None) return rc;

            return rc;
        }

        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError rc = MetaIoError.None;
            // reset runs before any read. On an early return, the fields read so far hold new
            // values and the rest are at defaults. Errors from base.readFields are returned
            // without a log line here.
            reset();
            if ((rc = base.readFields(reader)) != MetaIoError.None)
                return rc;
            if ((rc = unit.read(reader)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_CompareAttacksAmount.unit', " + rc);
                return rc;
            }
            if ((rc = reader.ReadU32(ref count)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_CompareAttacksAmount.count', " + rc);
                return rc;
            }
            // op is read through an int, because a ref argument must be exactly int. The enum cast
            // accepts any int, so a stored 7 becomes (EnumCompareOp)7 even if no member has that
            // value.
            int tmp_op = 0;
            if ((rc = reader.ReadI32(ref tmp_op)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_CompareAttacksAmount.op', " + rc);
                return rc;
            }
            op = (EnumCompareOp)tmp_op;
            return rc;
        }

        /// <summary>
        /// Counts this class's own fields: unit, count and op.
        /// </summary>
        public override int getFieldsCount() { return 3; }

        public ConfTarget unit = new ConfTarget();
        public uint count = 0;
        public EnumCompareOp op;
    }
}
