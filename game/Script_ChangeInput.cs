/*
 * Script record carrying one unsigned value, enable, on top of ScriptBase, with reset, copy, clone
 * and array-framed serialization. write wraps writeFields in BeginArray and EndArray. writeFields
 * emits the base fields and then enable as a U32. readFields resets and reads them back in the
 * same order. A failed read of enable is logged with the field name and the error.
 */
using game;

namespace game
{
    public class Script_ChangeInput : ScriptBase, IMetaStruct
    {
        public static uint STATIC_CLASS_ID = 25922633;
        public uint CLASS_ID() {return 25922633;}
        public string CLASS_NAME() {return "Script_ChangeInput";}

        public Script_ChangeInput() : base()
        {
        }
        // members below here


        public uint enable = 0;

        public void reset()
        {
            base.reset();
            // for each in order
            enable = 0;
        }

        public override void copy(IMetaStruct other)
        {
            // The cast throws InvalidCastException if other is some other IMetaStruct type.
            copyFrom((Script_ChangeInput)other);
        }

        public void copyFrom(Script_ChangeInput other)
        {
            // Reset runs before the base copy, so no earlier value of enable can survive.
            reset();
            base.copyFrom(other);
            enable = other.enable;
        }

        public override IMetaStruct clone()
        {
            Script_ChangeInput copyValue = new Script_ChangeInput();
            copyValue.copy(this);
            return copyValue;
        }

        public override MetaIoError write(IDataWriter writer)
        {
            // BeginArray receives 1, the count of fields declared in this class.
            var error = writer.BeginArray(getFieldsCount());

            if (error != MetaIoError.None)
            {
                return error;
            }            

            error = writeFields(writer);

            if (error != MetaIoError.None)
            {
                return error;
            }

            return writer.EndArray();
        }

        public override MetaIoError writeFields(IDataWriter writer)
        {
            var error = MetaIoError.None;

            if ((error = base.writeFields(writer)) != MetaIoError.None)
            {
                return error;
            }


            if ((error = writer.WriteU32(enable)) != MetaIoError.None)
            {
                return error;
            }

            return error;
        }

        public override MetaIoError read(IDataReader reader)
        {
            var error = MetaIoError.None;

            error = reader.BeginArray();

            if (error != MetaIoError.None)
            {
                // Only an end of stream at the array start becomes UnexpectedEndOfStream; later
                // errors pass through as they are.
                return (error == MetaIoError.EndOfStream) ? MetaIoError.UnexpectedEndOfStream : error;
            }

            error = readFields(reader);

            if (error != MetaIoError.None)
            {
                return error;
            }

            error = reader.EndArray();

            if (error != MetaIoError.None)
            {
                return error;
            }


            return error;
        }

        public override MetaIoError readFields(IDataReader reader)
        {
            var error = MetaIoError.None;
            // Reset first, so if enable cannot be read, no stale value from before the call
            // remains.
            reset();
            if ((error = base.readFields(reader)) != MetaIoError.None)
            {
                return error;
            }


            if ((error = reader.ReadU32(ref enable)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_ChangeInput.enable', " + error);
                return error;
            }

            return error;
        }

        public override int getFieldsCount()
        {
            return 1;
        }

    }
}
