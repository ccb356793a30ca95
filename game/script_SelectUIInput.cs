/*
 * Script record holding two strings, ui_prefab and ui_child, with reset, copy, clone and
 * array-framed serialization over ScriptBase. writeFields emits the base fields, then ui_prefab,
 * then ui_child. readFields resets and consumes the same sequence, so the write and read orders
 * must match or the two strings trade places. Each failed read is logged with its field name and
 * returned at once.
 */
using game;

namespace game
{
    public class Script_SelectUIInput : ScriptBase, IMetaStruct
    {
        public static uint STATIC_CLASS_ID = 60440665;
        public uint CLASS_ID() {return 60440665;}
        public string CLASS_NAME() {return "Script_SelectUIInput";}

        public Script_SelectUIInput() : base()
        {
        }
        // members below here


        public string ui_prefab = "";
        /// <summary>
        /// Both strings start empty rather than null, and reset brings them back to empty.
        /// </summary>
        public string ui_child = "";

        public void reset()
        {
            base.reset();
            // for each in order
            ui_prefab = "";
            ui_child = "";
        }

        public override void copy(IMetaStruct other)
        {
            // The cast throws InvalidCastException if other is not a Script_SelectUIInput.
            copyFrom((Script_SelectUIInput)other);
        }

        public void copyFrom(Script_SelectUIInput other)
        {
            // Reset runs first, so after copying both strings refer to other's values and nothing
            // earlier remains.
            reset();
            base.copyFrom(other);
            ui_prefab = other.ui_prefab;
            ui_child = other.ui_child;
        }

        public override IMetaStruct clone()
        {
            Script_SelectUIInput copyValue = new Script_SelectUIInput();
            copyValue.copy(this);
            return copyValue;
        }

        public override MetaIoError write(IDataWriter writer)
        {
            // BeginArray is given 2, the count of strings declared in this class.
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
            if ((error = writer.WriteString(ui_child)) != MetaIoError.None)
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
                // Running out of data at the array start becomes UnexpectedEndOfStream; errors
                // from the fields or EndArray are returned unchanged.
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
            // Reset first: if ui_child fails to read, ui_prefab keeps what was read and ui_child
            // stays empty.
            reset();
            if ((error = base.readFields(reader)) != MetaIoError.None)
            {
                return error;
            }


            if ((error = reader.ReadString(ref ui_prefab)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_SelectUIInput.ui_prefab', " + error);
                return error;
            }
            if ((error = reader.ReadString(ref ui_child)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_SelectUIInput.ui_child', " + error);
                return error;
            }

            return error;
        }

        public override int getFieldsCount()
        {
            return 2;
        }

    }
}
