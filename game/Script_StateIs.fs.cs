/*
 * Carries one EnumScriptState value, state, on top of the ScriptBase data and joins the same
 * reset, copy, clone and read/write cycle. writeFields emits the base fields and then state as a
 * 32-bit integer. readFields resets, reads the base fields and that integer, and casts the integer
 * back to the enum.
 */
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
    public class Script_StateIs : ScriptBase, IMetaStruct
    {
        /// <summary>
        /// NONE is both the starting value and the value that reset() restores.
        /// </summary>
        public EnumScriptState state = EnumScriptState.NONE;
        public static uint STATIC_CLASS_ID = 153774118U;

        public uint CLASS_ID()
        {
            return 153774118U;
        }

        public string CLASS_NAME()
        {
            return "Script_StateIs";
        }

        /// <summary>
        /// Hides rather than overrides ScriptBase.reset, so only calls typed as Script_StateIs also
        /// restore state to NONE.
        /// </summary>
        public new void reset()
        {
            base.reset();
            // PrimitiveResetExpression
            state = EnumScriptState.NONE;
        }

        /// <summary>
        /// The cast throws InvalidCastException for any other type.
        /// </summary>
        public override void copy(IMetaStruct other)
        {
            copyFrom((Script_StateIs)other);
        }

        /// <summary>
        /// state is an enum, so it is copied by value.
        /// </summary>
        public void copyFrom(Script_StateIs other)
        {
            reset();
            base.copyFrom(other);
            // PrimitiveAssignmentExpressionSyntax "state = other.state"
            state = other.state;
        }

        public override IMetaStruct clone()
        {
            Script_StateIs metaStruct = new Script_StateIs();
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
            // The enum is written as its underlying int, so the numbers behind EnumScriptState
            // members define the stored data, and renumbering them changes how existing data is
            // read.
            ret = writer.WriteI32((int)state);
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
                // KEY_NOT_FOUND at the opening array becomes TYPE_MISMATCH.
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
            // PrimitiveReadFieldExpression: EnumScriptState "state"
            int state_value = 0;
            // ReadI32 reads into a local int because it takes an int by ref and the field is an
            // enum.
            ret = reader.ReadI32(ref state_value);
            if (ret != MetaIoError.NONE)
            {
                MetaHelper.LogError("Failed read 'Script_StateIs.state', " + ret);
                return ret;
            }
            // The cast does no range check, so an int that matches no member still becomes an
            // EnumScriptState. If the read fails, state stays NONE from reset.
            state = (EnumScriptState)state_value;
            return ret;
        }

        /// <summary>
        /// Returns 1 for the single field, state, declared in this class.
        /// </summary>
        public override int getFieldsCount()
        {
            return 1;
        }
    }
}
