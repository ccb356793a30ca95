/*
 * Carries one EnumAbility value as a script node's data and moves it between memory and an
 * IDataWriter/IDataReader stream. reset puts ability back to NONE after the base defaults,
 * copyFrom and clone make copies, and write/read wrap writeFields/readFields in an array frame.
 * Both directions handle ScriptBase's fields first and ability second, so writer and reader must
 * keep that order.
 */
namespace game
{
    public class Script_ActiveAbilityIsAutopilot : ScriptBase, IMetaStruct
    {
        public EnumAbility ability;

        /// <summary>
        /// CLASS_ID returns this number as a literal instead of reading the field, so the field and
        /// the method have to be edited together.
        /// </summary>
        static public uint STATIC_CLASS_ID = 171889551;
        public uint CLASS_ID() 
        {
            return 171889551;
        }
        public string CLASS_NAME()
        {
            return "Script_ActiveAbilityIsAutopilot";
        }

        public void reset()
        {
            base.reset();
            ability = EnumAbility.NONE;
        }

        public override void copy(IMetaStruct other)
        {
            // The cast accepts only this type or a subclass; any other IMetaStruct throws
            // InvalidCastException before anything is copied.
            this.copyFrom((Script_ActiveAbilityIsAutopilot)other);
        }

        public void copyFrom(Script_ActiveAbilityIsAutopilot other)
        {
            this.reset();
            base.copyFrom(other);
            this.ability = (EnumAbility)other.ability;
        }

        public override IMetaStruct clone()
        {
            Script_ActiveAbilityIsAutopilot clone = new Script_ActiveAbilityIsAutopilot();
            clone.copy(this);
            return clone;
        }

        public override MetaIoError write(IDataWriter writer)
        {
            // The header counts only the one field this class adds, yet whatever base.writeFields
            // emits also lands inside this same array.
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
            if ((err = writer.WriteI32((int)ability)) != MetaIoError.OK)
                return err;
            return err;
        }

        public override MetaIoError read(IDataReader reader) 
        {
            MetaIoError err = MetaIoError.OK;
            err = reader.BeginArray();
            // A null where this struct's array should start is turned into UNEXPECTED_DATA, while
            // other reader errors pass through unchanged.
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

            // reset has already run, so if the base read or the ability read fails, ability is
            // left at NONE.
            if ((err = base.readFields(reader)) != MetaIoError.OK) return err;
            {
                int tmp = 0;
                if ((err = reader.ReadI32(ref tmp)) != MetaIoError.OK)
                {
                    MetaHelper.LogError("Failed read 'Script_ActiveAbilityIsAutopilot.ability', " + err);
                    return err;
                }
                // The cast checks nothing, so an integer with no named EnumAbility member is
                // stored as it is.
                ability = (EnumAbility)tmp;

            }

            return err;
        }

        public override int getFieldsCount()
        {
            return 1;
        }
    } // Script_ActiveAbilityIsAutopilot
} // namespace game
