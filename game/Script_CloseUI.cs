/*
 * Script record naming a UI prefab by string, with reset, copy, clone and array-framed
 * serialization over ScriptBase. writeFields writes the base fields and then ui_prefab. readFields
 * resets the record, reads them back in that order, and logs and returns the first failure.
 * copyFrom and clone share the same string reference with the source, which is harmless because C#
 * strings are immutable.
 */
using game;

namespace game
{
    public class Script_CloseUI : ScriptBase, IMetaStruct
    {
        public static uint STATIC_CLASS_ID = 65893929;
        public uint CLASS_ID() {return 65893929;}
        public string CLASS_NAME() {return "Script_CloseUI";}

        public Script_CloseUI() : base()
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
            // The cast throws InvalidCastException if other is not a Script_CloseUI.
            copyFrom((Script_CloseUI)other);
        }

        public void copyFrom(Script_CloseUI other)
        {
            reset();
            base.copyFrom(other);
            ui_prefab = other.ui_prefab;
        }

        public override IMetaStruct clone()
        {
            Script_CloseUI copyValue = new Script_CloseUI();
            copyValue.copy(this);
            return copyValue;
        }

        public override MetaIoError write(IDataWriter writer)
        {
            // BeginArray receives 1, the single field declared here.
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
                // An end of stream at the start of the array is reported as UnexpectedEndOfStream;
                // failures inside or at EndArray are returned unchanged.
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
            // Reset before reading so no value from the previous state survives, including when
            // the read fails.
            reset();
            if ((error = base.readFields(reader)) != MetaIoError.None)
            {
                return error;
            }


            if ((error = reader.ReadString(ref ui_prefab)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_CloseUI.ui_prefab', " + error);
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
