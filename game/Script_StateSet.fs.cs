/*
 * Holds a ConfTarget and two EnumScriptState values, state and provided, on top of the ScriptBase
 * data. writeFields sends the base fields, then target through its own write, then state and
 * provided as 32-bit integers. readFields resets the instance and consumes them in that same
 * order. Because copyFrom and readFields both begin with reset(), anything the source does not
 * supply ends up at the reset defaults.
 */
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
    public class Script_StateSet : ScriptBase, IMetaStruct
    {
        /// <summary>
        /// Starts as default(ConfTarget). reset() later resets it and sets its type to SELF.
        /// </summary>
        public ConfTarget target = default(ConfTarget);
        public EnumScriptState state = EnumScriptState.NONE;
        /// <summary>
        /// Defaults to NONE and is reset to NONE along with state.
        /// </summary>
        public EnumScriptState provided = EnumScriptState.NONE;
        public static uint STATIC_CLASS_ID = 170354252U;

        public uint CLASS_ID()
        {
            return 170354252U;
        }

        public string CLASS_NAME()
        {
            return "Script_StateSet";
        }

        /// <summary>
        /// Hides ScriptBase.reset with new, so calls through a ScriptBase reference skip the resets
        /// below. After target.reset(), target.type is forced to SELF, so a reset target always has
        /// type SELF whatever ConfTarget.reset leaves.
        /// </summary>
        public new void reset()
        {
            base.reset();
            // ClassReset AssignmentExpressionSyntax
            target.reset();
            // PrimitiveResetExpression
            target.type = EnumTargetType.SELF;
            // PrimitiveResetExpression
            state = EnumScriptState.NONE;
            // PrimitiveResetExpression
            provided = EnumScriptState.NONE;
        }

        /// <summary>
        /// The cast throws InvalidCastException if other is not a Script_StateSet.
        /// </summary>
        public override void copy(IMetaStruct other)
        {
            copyFrom((Script_StateSet)other);
        }

        /// <summary>
        /// target is filled through its own copyFrom rather than by assignment, while state and
        /// provided are copied as plain enum values.
        /// </summary>
        public void copyFrom(Script_StateSet other)
        {
            reset();
            base.copyFrom(other);
            // ClassAssignmentExpressionSyntax "target = other.target"
            target.copyFrom(other.target);
            // PrimitiveAssignmentExpressionSyntax "state = other.state"
            state = other.state;
            // PrimitiveAssignmentExpressionSyntax "provided = other.provided"
            provided = other.provided;
        }

        public override IMetaStruct clone()
        {
            // The new instance is filled through copy, which passes to copyFrom.
            Script_StateSet other = new Script_StateSet();
            other.copy(this);
            return other;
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
            // The order here, base then target then state then provided, must match readFields
            // exactly.
            ret = target.write(writer);
            if (ret != MetaIoError.NONE)
            {
                return ret;
            }
            // Both enums are written as their underlying int values.
            ret = writer.WriteI32((int)state);
            if (ret != MetaIoError.NONE)
            {
                return ret;
            }
            ret = writer.WriteI32((int)provided);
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
                // A missing key at the opening array is reported as TYPE_MISMATCH.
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
            var readTarget = target.read(reader);
            ret = readTarget;
            // On failure the error is logged with the field name and returned, and state and
            // provided keep their reset value NONE.
            if (readTarget != MetaIoError.NONE)
            {
                MetaHelper.LogError("Failed read 'Script_StateSet.target', " + ret);
                return ret;
            }
            // PrimitiveReadFieldExpression: EnumScriptState "state"
            int state_value = 0;
            ret = reader.ReadI32(ref state_value);
            if (ret != MetaIoError.NONE)
            {
                MetaHelper.LogError("Failed read 'Script_StateSet.state', " + ret);
                return ret;
            }
            // The cast is unchecked, so any int is accepted as an EnumScriptState.
            state = (EnumScriptState)state_value;
            // PrimitiveReadFieldExpression: EnumScriptState "provided"
            int provided_value = 0;
            ret = reader.ReadI32(ref provided_value);
            if (ret != MetaIoError.NONE)
            {
                MetaHelper.LogError("Failed read 'Script_StateSet.provided', " + ret);
                return ret;
            }
            // provided, the last value in the record, uses the same unchecked cast.
            provided = (EnumScriptState)provided_value;
            return ret;
        }

        /// <summary>
        /// Returns 3 for target, state and provided.
        /// </summary>
        public override int getFieldsCount()
        {
            return 3;
        }
    }
}
