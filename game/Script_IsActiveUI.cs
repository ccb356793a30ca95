/*
 * Script record holding two strings, ui_prefab and ui_child, with reset, copy, clone and
 * array-framed serialization over ScriptBase. writeFields writes the base fields, then ui_prefab,
 * then ui_child. readFields resets and reads in the same order, so swapping the order on only one
 * side would put each string into the other field. The first failed read is logged with its field
 * name and returned.
 */
using game;

namespace game
{
    public class Script_IsActiveUI : ScriptBase, IMetaStruct
    {
        public static uint STATIC_CLASS_ID = 45686856;
        public uint CLASS_ID() {return 45686856;}
        public string CLASS_NAME() {return "Script_IsActiveUI";}

        public Script_IsActiveUI() : base()
        {
        }
        // members below here


        public string ui_prefab = "";
        /// <summary>
        /// Both strings default to empty, not null, and reset restores that.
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
            // The cast throws InvalidCastException if other is not a Script_IsActiveUI.
            copyFrom((Script_IsActiveUI)other);
        }

        public void copyFrom(Script_IsActiveUI other)
        {
            // Resetting before copying leaves no earlier values behind; both strings then refer to
            // other's strings.
            reset();
            base.copyFrom(other);
            ui_prefab = other.ui_prefab;
            ui_child = other.ui_child;
        }

        public override IMetaStruct clone()
        {
            Script_IsActiveUI copyValue = new Script_IsActiveUI();
            copyValue.copy(this);
            return copyValue;
        }

        public override MetaIoError write(IDataWriter writer)
        {
            // BeginArray gets 2, the number of strings declared in this class.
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
                // An end of stream before the array opens becomes UnexpectedEndOfStream; later
                // errors are passed through.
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
            // Reset first: if ui_child fails, ui_prefab keeps what was read and ui_child stays
            // empty.
            reset();
            if ((error = base.readFields(reader)) != MetaIoError.None)
            {
                return error;
            }


            if ((error = reader.ReadString(ref ui_prefab)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_IsActiveUI.ui_prefab', " + error);
                return error;
            }
            if ((error = reader.ReadString(ref ui_child)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_IsActiveUI.ui_child', " + error);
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
