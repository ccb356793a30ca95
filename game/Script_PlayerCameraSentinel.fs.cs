/*
 * Gives the ScriptBase copy and serialization cycle a concrete type that carries no data of its
 * own. Reset, copy, clone, read and write all forward to the base class, and this class adds only
 * the outer array framing and a class id.
 */
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
    public class Script_PlayerCameraSentinel : ScriptBase, IMetaStruct
    {
        /// <summary>
        /// Must match the value that CLASS_ID() returns.
        /// </summary>
        public static uint STATIC_CLASS_ID = 215776268U;

        public uint CLASS_ID()
        {
            return 215776268U;
        }

        public string CLASS_NAME()
        {
            return "Script_PlayerCameraSentinel";
        }

        /// <summary>
        /// Hides ScriptBase.reset with new, and there is only base state to reset.
        /// </summary>
        public new void reset()
        {
            base.reset();
        }

        /// <summary>
        /// The cast throws InvalidCastException if other is a different type.
        /// </summary>
        public override void copy(IMetaStruct other)
        {
            copyFrom((Script_PlayerCameraSentinel)other);
        }

        /// <summary>
        /// Resetting before base.copyFrom makes the result depend only on other.
        /// </summary>
        public void copyFrom(Script_PlayerCameraSentinel other)
        {
            reset();
            base.copyFrom(other);
        }

        public override IMetaStruct clone()
        {
            Script_PlayerCameraSentinel metaStruct = new Script_PlayerCameraSentinel();
            metaStruct.copy(this);
            return metaStruct;
        }

        /// <summary>
        /// Writes an array whose declared size is getFieldsCount(), which is 0 here, around
        /// whatever the base fields emit.
        /// </summary>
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
            return ret;
        }

        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError ret = MetaIoError.NONE;
            ret = reader.BeginArray();
            if (ret != MetaIoError.NONE)
            {
                // KEY_NOT_FOUND from the opening array becomes TYPE_MISMATCH, and other errors
                // pass through.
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

        /// <summary>
        /// Resets, then reads only the base fields, since this class has none of its own to read.
        /// </summary>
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
            return ret;
        }

        /// <summary>
        /// Returns zero because this class declares no fields.
        /// </summary>
        public override int getFieldsCount()
        {
            return 0;
        }
    }
}
