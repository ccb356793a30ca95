/*
 * Stores which ability a script node asks about and serializes that choice. reset gives NONE after
 * the base defaults, copyFrom and clone duplicate the node through the base copy plus the ability
 * field, and write/read place the base fields and then ability, as a 32-bit integer, inside one
 * array frame.
 */
namespace game
{
    public class Script_IsAbilityReady : ScriptBase, IMetaStruct
    {
        public EnumAbility ability;

        /// <summary>
        /// The same number is returned as a literal by CLASS_ID, so a change here needs the same
        /// change there.
        /// </summary>
        static public uint STATIC_CLASS_ID = 186653466;
        public uint CLASS_ID() 
        {
            return 186653466;
        }
        public string CLASS_NAME()
        {
            return "Script_IsAbilityReady";
        }

        public void reset()
        {
            base.reset();
            ability = EnumAbility.NONE;
        }

        public override void copy(IMetaStruct other)
        {
            // Any IMetaStruct of another type fails this cast with an exception.
            this.copyFrom((Script_IsAbilityReady)other);
        }

        public void copyFrom(Script_IsAbilityReady other)
        {
            // copyFrom resets first, then lets the base copy its part before ability is taken from
            // other.
            this.reset();
            base.copyFrom(other);
            this.ability = (EnumAbility)other.ability;
        }

        public override IMetaStruct clone()
        {
            Script_IsAbilityReady clone = new Script_IsAbilityReady();
            clone.copy(this);
            return clone;
        }

        public override MetaIoError write(IDataWriter writer)
        {
            // One own field is announced, though base fields written by writeFields share the
            // array.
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
            // Written as an int after the base fields; readFields expects it at exactly this
            // position.
            if ((err = writer.WriteI32((int)ability)) != MetaIoError.OK)
                return err;
            return err;
        }

        public override MetaIoError read(IDataReader reader) 
        {
            MetaIoError err = MetaIoError.OK;
            err = reader.BeginArray();
            // UNEXPECTED_DATA replaces NULL so a missing struct is reported as bad data; other
            // errors are returned as they came.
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

            // Because of the earlier reset, a failure from here on leaves ability at NONE.
            if ((err = base.readFields(reader)) != MetaIoError.OK) return err;
            {
                int tmp = 0;
                if ((err = reader.ReadI32(ref tmp)) != MetaIoError.OK)
                {
                    MetaHelper.LogError("Failed read 'Script_IsAbilityReady.ability', " + err);
                    return err;
                }
                // No range check: any integer read becomes the stored EnumAbility value.
                ability = (EnumAbility)tmp;

            }

            return err;
        }

        public override int getFieldsCount()
        {
            return 1;
        }
    } // Script_IsAbilityReady
} // namespace game
