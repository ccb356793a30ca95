/*
 * Script node carrying one unsigned integer named set, copied and serialized like the other script
 * nodes. reset zeroes it after the base defaults, and write and read put it after the base fields
 * as a U32 inside an array frame. Reading resets first, so a failure before set is read leaves it
 * at 0.
 */
namespace game
{
    public class Script_MarkNonTarget : ScriptBase, IMetaStruct
    {
        /// <summary>
        /// No range is checked in this class; any uint value is accepted on copy, write and read.
        /// </summary>
        public uint set;

        static public uint STATIC_CLASS_ID = 60984592;
        public uint CLASS_ID() 
        {
            // Returned as a literal, so it must match STATIC_CLASS_ID by hand.
            return 60984592;
        }
        public string CLASS_NAME()
        {
            return "Script_MarkNonTarget";
        }

        public void reset()
        {
            base.reset();
            set = 0;
        }

        public override void copy(IMetaStruct other)
        {
            // Throws InvalidCastException when other is not this type or a subclass.
            this.copyFrom((Script_MarkNonTarget)other);
        }

        public void copyFrom(Script_MarkNonTarget other)
        {
            this.reset();
            base.copyFrom(other);
            // Plain value copy of the uint after the reset and the base copy.
            this.set = other.set;
        }

        public override IMetaStruct clone()
        {
            Script_MarkNonTarget clone = new Script_MarkNonTarget();
            clone.copy(this);
            return clone;
        }

        public override MetaIoError write(IDataWriter writer)
        {
            // The header counts only set, while base.writeFields also writes into this array.
            var err = writer.BeginArray(getFieldsCount());
            if (err != MetaIoError.OK)
                return err;
            err = writeFields(writer);
            if (err != MetaIoError.OK)
                return err;
            return writer.EndArray();
        }

        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError err = MetaIoError.OK;
            if ((err = base.writeFields(writer)) != MetaIoError.OK)
                return err;
            if ((err = writer.WriteU32(set)) != MetaIoError.OK)
                return err;
            return err;
        }

        public override MetaIoError read(IDataReader reader) 
        {
            MetaIoError err = MetaIoError.OK;
            err = reader.BeginArray();
            // A null array counts as UNEXPECTED_DATA; other errors are returned unchanged.
            if (err != MetaIoError.OK) return (err == MetaIoError.NULL) ? MetaIoError.UNEXPECTED_DATA : err;
            err = readFields(reader);
            if (err != MetaIoError.OK) return err;
            err = reader.EndArray();
            if (err != MetaIoError.OK) return err;
            return err;
        }

        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError err = MetaIoError.OK;

            // initialize values with default
            reset();

            if ((err = base.readFields(reader)) != MetaIoError.OK) return err;
            // Reads by ref straight into the field with no temporary, since the stored type
            // already matches the reader's.
            if ((err = reader.ReadU32(ref set)) != MetaIoError.OK)
            {
                MetaHelper.LogError("Failed read 'Script_MarkNonTarget.set', " + err);
                return err;
            }

            return err;
        }

        public override int getFieldsCount()
        {
            // One field: set.
            return 1;
        }
    } // Script_MarkNonTarget
} // namespace game
