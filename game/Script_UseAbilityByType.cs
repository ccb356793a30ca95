/*
 * Stores the ability a script node is meant to use, as an EnumAbility defaulting to NONE, and
 * serializes it. copyFrom and clone duplicate the node through the base copy plus this field, and
 * write/read frame the base fields followed by ability, as a 32-bit integer, in one array.
 */
namespace game
{
    public class Script_UseAbilityByType : ScriptBase, IMetaStruct
    {
        public EnumAbility ability;

        /// <summary>
        /// CLASS_ID returns this number as a literal, so editing one means editing both.
        /// </summary>
        static public uint STATIC_CLASS_ID = 96556178;
        public uint CLASS_ID() 
        {
            return 96556178;
        }
        public string CLASS_NAME()
        {
            return "Script_UseAbilityByType";
        }

        public void reset()
        {
            base.reset();
            ability = EnumAbility.NONE;
        }

        public override void copy(IMetaStruct other)
        {
            // Passing any other IMetaStruct type makes this cast throw.
            this.copyFrom((Script_UseAbilityByType)other);
        }

        public void copyFrom(Script_UseAbilityByType other)
        {
            this.reset();
            base.copyFrom(other);
            // ability is taken from other only after the reset and the base copy.
            this.ability = (EnumAbility)other.ability;
        }

        public override IMetaStruct clone()
        {
            Script_UseAbilityByType clone = new Script_UseAbilityByType();
            clone.copy(this);
            return clone;
        }

        public override MetaIoError write(IDataWriter writer)
        {
            // Only ability is counted; base fields are written inside the same array.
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
            // Follows the base fields; readFields reads the integer back at this same spot.
            if ((err = writer.WriteI32((int)ability)) != MetaIoError.OK)
                return err;
            return err;
        }

        public override MetaIoError read(IDataReader reader) 
        {
            MetaIoError err = MetaIoError.OK;
            err = reader.BeginArray();
            // NULL is remapped to UNEXPECTED_DATA, while other errors are returned directly.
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

            // A failure here or on the ability read leaves ability at NONE, set by reset above.
            if ((err = base.readFields(reader)) != MetaIoError.OK) return err;
            {
                int tmp = 0;
                if ((err = reader.ReadI32(ref tmp)) != MetaIoError.OK)
                {
                    MetaHelper.LogError("Failed read 'Script_UseAbilityByType.ability', " + err);
                    return err;
                }
                // No validation: an integer matching no EnumAbility member is stored as it is.
                ability = (EnumAbility)tmp;

            }

            return err;
        }

        public override int getFieldsCount()
        {
            return 1;
        }
    } // Script_UseAbilityByType
} // namespace game
