/*
 * Script record holding an EnumAbility value and two unsigned settings, highlight and skip_bot,
 * with reset, copy, clone and array-framed serialization over ScriptBase. After the base fields,
 * writeFields emits ability as an I32 and the two settings as U32. readFields reads them back in
 * that order after a reset. Each read failure is logged with the field name and returned
 * immediately, leaving later fields at their reset values.
 */
using game;

namespace game
{
    public class Script_HighlightAbility : ScriptBase, IMetaStruct
    {
        public static uint STATIC_CLASS_ID = 268099810;
        public uint CLASS_ID() {return 268099810;}
        public string CLASS_NAME() {return "Script_HighlightAbility";}

        public Script_HighlightAbility() : base()
        {
        }
        // members below here


        public EnumAbility ability = EnumAbility.NONE;
        /// <summary>
        /// highlight and skip_bot both default to 1 and reset restores 1, so a freshly reset record
        /// has both set.
        /// </summary>
        public uint highlight = 1;
        public uint skip_bot = 1;

        public void reset()
        {
            base.reset();
            // for each in order
            ability = EnumAbility.NONE;
            highlight = 1;
            skip_bot = 1;
        }

        public override void copy(IMetaStruct other)
        {
            // The cast throws InvalidCastException if other is another IMetaStruct type.
            copyFrom((Script_HighlightAbility)other);
        }

        public void copyFrom(Script_HighlightAbility other)
        {
            reset();
            base.copyFrom(other);
            ability = other.ability;
            highlight = other.highlight;
            skip_bot = other.skip_bot;
        }

        public override IMetaStruct clone()
        {
            Script_HighlightAbility copyValue = new Script_HighlightAbility();
            copyValue.copy(this);
            return copyValue;
        }

        public override MetaIoError write(IDataWriter writer)
        {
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


            // The enum is written as its int value, so renumbering EnumAbility members changes
            // what stored data means.
            if ((error = writer.WriteI32((int)ability)) != MetaIoError.None)
            {
                return error;
            }
            if ((error = writer.WriteU32(highlight)) != MetaIoError.None)
            {
                return error;
            }
            if ((error = writer.WriteU32(skip_bot)) != MetaIoError.None)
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
                // End of stream at the array start becomes UnexpectedEndOfStream; errors after
                // that are returned unchanged.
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
            // Reset first: if highlight fails to read, ability keeps its new value and skip_bot
            // stays at 1.
            reset();
            if ((error = base.readFields(reader)) != MetaIoError.None)
            {
                return error;
            }


            // Read into an int first because a ref argument cannot bind to the enum field
            // directly.
            int ability_ = 0;
            if ((error = reader.ReadI32(ref ability_)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_HighlightAbility.ability', " + error);
                return error;
            }
            // The cast accepts any int, including values with no named EnumAbility member, e.g.
            // 999 becomes (EnumAbility)999 without error.
            ability = (EnumAbility)ability_;
            if ((error = reader.ReadU32(ref highlight)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_HighlightAbility.highlight', " + error);
                return error;
            }
            if ((error = reader.ReadU32(ref skip_bot)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'Script_HighlightAbility.skip_bot', " + error);
                return error;
            }

            return error;
        }

        public override int getFieldsCount()
        {
            // Three, matching the three writes after base.writeFields.
            return 3;
        }

    }
}
