/*
 * Script record naming one UI prefab by string, with reset, copy, clone and array-framed
 * serialization over ScriptBase. The base fields are written before ui_prefab, and readFields
 * reads them in the same order after resetting the record. A failure while reading ui_prefab is
 * logged with the field name and the error code and then returned. Copies share the source's
 * string reference, which is harmless because strings are immutable.
 */
using game;

namespace game
{
    public class Script_WaitForUIGone : ScriptBase, IMetaStruct
    {
        public static uint STATIC_CLASS_ID = 123836374;
        public uint CLASS_ID() {return 123836374;}
        public string CLASS_NAME() {return "Script_WaitForUIGone";}

        public Script_WaitForUIGone() : base()
        {
        }
        // members below here


        public string ui_prefab = "";

        public void reset()
        {
            base.reset();
            // for each in order
            ui_prefab = "";
        }

        public override void copy(IMetaStruct other)
        {
            // The cast throws InvalidCastException when other is another IMetaStruct type.
            copyFrom((Script_WaitForUIGone)other);
        }

        public void copyFrom(Script_WaitForUIGone other)
        {
            // Resetting before the copy makes the result depend only on other.
            reset();
            base.copyFrom(other);
            ui_prefab = other.ui_prefab;
        }

        public override IMetaStruct clone()
        {
            Script_WaitForUIGone copyValue = new Script_WaitForUIGone();
            copyValue.copy(this);
            return copyValue;
        }

        public override MetaIoError write(IDataWriter writer)
        {
            // BeginArray is told 1, the number of fields declared here.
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


            if ((error = writer.WriteString(ui_prefab)) != MetaIoError.None)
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
                // An end of stream before the array begins is reported as UnexpectedEndOfStream;
                // later errors pass through unchanged.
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
            // Reset before reading, so a failure leaves no value from the previous state.
            reset();
            if ((error = base.readFields(reader)) != MetaIoError.None)
            {
                return error;
            }


            if ((error = reader.ReadString(ref ui_prefab)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_WaitForUIGone.ui_prefab', " + error);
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
