/*
 * Script node with no data of its own; reset, copy and serialization defer entirely to ScriptBase.
 * It still writes and expects an array frame, declared with zero own fields, around whatever the
 * base fields contain.
 */
namespace game
{
    public class Script_UnitWorldUnregister : ScriptBase, IMetaStruct
    {

        /// <summary>
        /// The literal in CLASS_ID repeats this number and must be kept in step.
        /// </summary>
        static public uint STATIC_CLASS_ID = 160956457;
        public uint CLASS_ID() 
        {
            return 160956457;
        }
        public string CLASS_NAME()
        {
            return "Script_UnitWorldUnregister";
        }

        public void reset()
        {
            base.reset();
        }

        public override void copy(IMetaStruct other)
        {
            // A type other than this one throws on the cast.
            this.copyFrom((Script_UnitWorldUnregister)other);
        }

        public void copyFrom(Script_UnitWorldUnregister other)
        {
            this.reset();
            // Nothing follows the base copy because no fields are declared here.
            base.copyFrom(other);
        }

        public override IMetaStruct clone()
        {
            Script_UnitWorldUnregister clone = new Script_UnitWorldUnregister();
            clone.copy(this);
            return clone;
        }

        public override MetaIoError write(IDataWriter writer)
        {
            // A 0-field header, with base.writeFields still writing within the array.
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
            // Turns a null array into UNEXPECTED_DATA and passes other errors through.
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

            // Only the base fields are read, after reset has restored defaults.
            if ((err = base.readFields(reader)) != MetaIoError.OK) return err;

            return err;
        }

        public override int getFieldsCount()
        {
            // No fields beyond ScriptBase.
            return 0;
        }
    } // Script_UnitWorldUnregister
} // namespace game
