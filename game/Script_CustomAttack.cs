/*
 * Script node with no data of its own, where reset, copyFrom and the read and write pairs only
 * forward to ScriptBase. Serialization still opens and closes an array frame around whatever the
 * base fields write, so the stored form keeps the same frame as the data-carrying nodes.
 */
namespace game
{
    public class Script_CustomAttack : ScriptBase, IMetaStruct
    {

        /// <summary>
        /// Only the class id and name set this type apart, and the literal in CLASS_ID must match
        /// this field.
        /// </summary>
        static public uint STATIC_CLASS_ID = 255030754;
        public uint CLASS_ID() 
        {
            return 255030754;
        }
        public string CLASS_NAME()
        {
            return "Script_CustomAttack";
        }

        public void reset()
        {
            base.reset();
        }

        public override void copy(IMetaStruct other)
        {
            // Casting to this type throws InvalidCastException for any other IMetaStruct.
            this.copyFrom((Script_CustomAttack)other);
        }

        public void copyFrom(Script_CustomAttack other)
        {
            this.reset();
            base.copyFrom(other);
        }

        public override IMetaStruct clone()
        {
            Script_CustomAttack clone = new Script_CustomAttack();
            clone.copy(this);
            return clone;
        }

        public override MetaIoError write(IDataWriter writer)
        {
            // The header announces 0 fields while base.writeFields may still put base data inside
            // the array.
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
            return err;
        }

        public override MetaIoError read(IDataReader reader) 
        {
            MetaIoError err = MetaIoError.OK;
            err = reader.BeginArray();
            // A null array is reported as UNEXPECTED_DATA, and any other failure is returned
            // unchanged.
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

            // reset runs before the base read, so reading starts from default state rather than
            // from whatever the node held before.
            if ((err = base.readFields(reader)) != MetaIoError.OK) return err;

            return err;
        }

        public override int getFieldsCount()
        {
            // Zero because this class adds no fields of its own.
            return 0;
        }
    } // Script_CustomAttack
} // namespace game
