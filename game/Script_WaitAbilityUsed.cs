/*
 * Script node holding a numeric ability_id and an EnumAbility, with copy and stream serialization.
 * reset zeroes the id and sets ability to NONE, and copyFrom takes both after the base state. The
 * serialized order is base fields, ability_id as U32, then ability as I32, and readFields reads in
 * that order, so moving either write would break loading of data already stored.
 */
namespace game
{
    public class Script_WaitAbilityUsed : ScriptBase, IMetaStruct
    {
        /// <summary>
        /// Unsigned and 0 by default; this class does not relate it to ability.
        /// </summary>
        public uint ability_id;
        public EnumAbility ability;

        static public uint STATIC_CLASS_ID = 254136149;
        public uint CLASS_ID() 
        {
            // Kept equal to STATIC_CLASS_ID only by hand.
            return 254136149;
        }
        public string CLASS_NAME()
        {
            return "Script_WaitAbilityUsed";
        }

        public void reset()
        {
            base.reset();
            ability_id = 0;
            ability = EnumAbility.NONE;
        }

        public override void copy(IMetaStruct other)
        {
            // The cast throws if other is not this type or a subclass.
            this.copyFrom((Script_WaitAbilityUsed)other);
        }

        public void copyFrom(Script_WaitAbilityUsed other)
        {
            this.reset();
            base.copyFrom(other);
            this.ability_id = other.ability_id;
            this.ability = (EnumAbility)other.ability;
        }

        public override IMetaStruct clone()
        {
            Script_WaitAbilityUsed clone = new Script_WaitAbilityUsed();
            clone.copy(this);
            return clone;
        }

        public override MetaIoError write(IDataWriter writer)
        {
            // The header counts ability_id and ability, not the base fields written alongside
            // them.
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
            // ability_id goes before ability; readFields depends on this order.
            if ((err = writer.WriteU32(ability_id)) != MetaIoError.OK)
                return err;
            if ((err = writer.WriteI32((int)ability)) != MetaIoError.OK)
                return err;
            return err;
        }

        public override MetaIoError read(IDataReader reader) 
        {
            MetaIoError err = MetaIoError.OK;
            err = reader.BeginArray();
            // NULL turns into UNEXPECTED_DATA; other failures return as reported.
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

            if ((err = base.readFields(reader)) != MetaIoError.OK) return err;
            // Read by ref straight into the field; if this fails, ability is not attempted and
            // stays NONE.
            if ((err = reader.ReadU32(ref ability_id)) != MetaIoError.OK)
            {
                MetaHelper.LogError("Failed read 'Script_WaitAbilityUsed.ability_id', " + err);
                return err;
            }
            {
                int tmp = 0;
                if ((err = reader.ReadI32(ref tmp)) != MetaIoError.OK)
                {
                    MetaHelper.LogError("Failed read 'Script_WaitAbilityUsed.ability', " + err);
                    return err;
                }
                // Any integer passes the cast, named member or not.
                ability = (EnumAbility)tmp;

            }

            return err;
        }

        public override int getFieldsCount()
        {
            return 2;
        }
    } // Script_WaitAbilityUsed
} // namespace game
