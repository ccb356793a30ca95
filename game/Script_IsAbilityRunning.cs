/*
 * Script node naming an ability and a ConfTarget, with copy and stream serialization. The target
 * object is created with the node, and this class resets it, copies into it and reads into it in
 * place without reassigning it. Writing goes base fields, then the target through its own write,
 * then ability as an int, and reading follows the same order after a reset that leaves the target
 * at SELF and ability at NONE.
 */
namespace game
{
    public class Script_IsAbilityRunning : ScriptBase, IMetaStruct
    {
        public EnumAbility ability;
        /// <summary>
        /// Because copyFrom and readFields fill this object in place rather than reassigning it, a
        /// clone holds its own ConfTarget object instead of the source's.
        /// </summary>
        public ConfTarget target = new ConfTarget();

        static public uint STATIC_CLASS_ID = 19197540;
        public uint CLASS_ID() 
        {
            return 19197540;
        }
        public string CLASS_NAME()
        {
            return "Script_IsAbilityRunning";
        }

        public void reset()
        {
            base.reset();
            target.reset();
            // target.reset runs first and SELF is then set on top, so SELF replaces whatever type
            // ConfTarget's own reset chose.
            target.type = EnumTargetType.SELF;
            ability = EnumAbility.NONE;
        }

        public override void copy(IMetaStruct other)
        {
            this.copyFrom((Script_IsAbilityRunning)other);
        }

        public void copyFrom(Script_IsAbilityRunning other)
        {
            this.reset();
            base.copyFrom(other);
            // this.target keeps pointing at its own object; other.target's state is copied into
            // it.
            this.target.copyFrom(other.target);
            this.ability = (EnumAbility)other.ability;
        }

        public override IMetaStruct clone()
        {
            Script_IsAbilityRunning clone = new Script_IsAbilityRunning();
            clone.copy(this);
            return clone;
        }

        public override MetaIoError write(IDataWriter writer)
        {
            // 2 here counts the whole target as one field alongside ability.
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
            // target is written with its own write method before ability, and readFields reads it
            // with target.read at the same position.
            if ((err = target.write(writer)) != MetaIoError.OK)
                return err;
            if ((err = writer.WriteI32((int)ability)) != MetaIoError.OK)
                return err;
            return err;
        }

        public override MetaIoError read(IDataReader reader) 
        {
            MetaIoError err = MetaIoError.OK;
            err = reader.BeginArray();
            // NULL from BeginArray is turned into UNEXPECTED_DATA; other errors go back unchanged.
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
            // On failure the log names the target field and ability is never read, so it stays
            // NONE.
            if ((err = target.read(reader)) != MetaIoError.OK)
            {
                MetaHelper.LogError("Failed read 'Script_IsAbilityRunning.target', " + err);
                return err;
            }
            {
                int tmp = 0;
                if ((err = reader.ReadI32(ref tmp)) != MetaIoError.OK)
                {
                    MetaHelper.LogError("Failed read 'Script_IsAbilityRunning.ability', " + err);
                    return err;
                }
                // Any integer is accepted by the cast, whether or not EnumAbility names it.
                ability = (EnumAbility)tmp;

            }

            return err;
        }

        public override int getFieldsCount()
        {
            // Counts target and ability, not the base fields.
            return 2;
        }
    } // Script_IsAbilityRunning
} // namespace game
