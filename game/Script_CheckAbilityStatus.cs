/*
 * Holds an ability and the status it is checked against as a script node's data, and serializes
 * them. reset sets NONE and PREPARE on top of the base defaults, copyFrom resets, copies the base,
 * then both fields, and clone builds a new node through copy. write and read frame writeFields and
 * readFields in an array, and those handle the base fields, then ability, then status, each enum
 * as a 32-bit integer.
 */
namespace game
{
    public class Script_CheckAbilityStatus : ScriptBase, IMetaStruct
    {
        public EnumAbility ability;
        public EnumAbilityStatus status;

        static public uint STATIC_CLASS_ID = 41870702;
        public uint CLASS_ID() 
        {
            // Must stay equal to STATIC_CLASS_ID by hand, since this method returns a literal and
            // does not read the field.
            return 41870702;
        }
        public string CLASS_NAME()
        {
            return "Script_CheckAbilityStatus";
        }

        public void reset()
        {
            base.reset();
            ability = EnumAbility.NONE;
            status = EnumAbilityStatus.PREPARE;
        }

        public override void copy(IMetaStruct other)
        {
            // Only this type or a subclass can be passed; any other IMetaStruct makes the cast
            // throw.
            this.copyFrom((Script_CheckAbilityStatus)other);
        }

        public void copyFrom(Script_CheckAbilityStatus other)
        {
            this.reset();
            base.copyFrom(other);
            this.ability = (EnumAbility)other.ability;
            this.status = (EnumAbilityStatus)other.status;
        }

        public override IMetaStruct clone()
        {
            Script_CheckAbilityStatus clone = new Script_CheckAbilityStatus();
            clone.copy(this);
            return clone;
        }

        public override MetaIoError write(IDataWriter writer)
        {
            // getFieldsCount gives 2 here, counting ability and status but not the base fields
            // written into the same array.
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
            // ability precedes status, and readFields reads the two integers in this order, so
            // swapping these writes would swap the values on load.
            if ((err = writer.WriteI32((int)ability)) != MetaIoError.OK)
                return err;
            if ((err = writer.WriteI32((int)status)) != MetaIoError.OK)
                return err;
            return err;
        }

        public override MetaIoError read(IDataReader reader) 
        {
            MetaIoError err = MetaIoError.OK;
            err = reader.BeginArray();
            // NULL becomes UNEXPECTED_DATA because an absent array is not valid for this struct;
            // EndArray is reached only after every field has read.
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
            {
                int tmp = 0;
                if ((err = reader.ReadI32(ref tmp)) != MetaIoError.OK)
                {
                    MetaHelper.LogError("Failed read 'Script_CheckAbilityStatus.ability', " + err);
                    return err;
                }
                ability = (EnumAbility)tmp;

            }
            {
                // If ability was read but this read fails, the node is left with the loaded
                // ability and the default PREPARE status.
                int tmp = 0;
                if ((err = reader.ReadI32(ref tmp)) != MetaIoError.OK)
                {
                    MetaHelper.LogError("Failed read 'Script_CheckAbilityStatus.status', " + err);
                    return err;
                }
                // The cast accepts any integer, including ones with no named EnumAbilityStatus
                // member.
                status = (EnumAbilityStatus)tmp;

            }

            return err;
        }

        public override int getFieldsCount()
        {
            return 2;
        }
    } // Script_CheckAbilityStatus
} // namespace game
