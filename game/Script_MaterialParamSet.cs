/*
 * Carries a target, a parameter name, a float value and an index, with copy, clone and array
 * serialization. Fields go out and come back in one fixed order: base fields, then target, name,
 * value and idx. readFields resets first and must keep that order to match writeFields. target is
 * a nested ConfTarget that writes and reads itself as its own element inside this array.
 */
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
    public class Script_MaterialParamSet : ScriptBase, IMetaStruct
    {
        public static uint STATIC_CLASS_ID = 251778039;
        /// <summary>
        /// Returns the same literal that STATIC_CLASS_ID is initialized with.
        /// </summary>
        public uint CLASS_ID() { return 251778039; }
        public string CLASS_NAME() { return "Script_MaterialParamSet"; }
        public ConfTarget target = new ConfTarget();
        public string name = string.Empty;
        public ObscuredFloat value = (ObscuredFloat)0f;
        /// <summary>
        /// Starts at -1, and reset restores -1.
        /// </summary>
        public int idx = (int)-1;

        public Script_MaterialParamSet()
        {
        }

        public void reset()
        {
            base.reset();
            target.reset();
            // After target.reset(), the type is forced to SELF. The constructor doesn't call
            // reset, so this default only takes hold once reset runs, as it does at the start of
            // copyFrom and readFields.
            target.type = EnumTargetType.SELF;
            name = string.Empty;
            value = (ObscuredFloat)0f;
            idx = (int)-1;
        }

        public override void copy(IMetaStruct other)
        {
            copyFrom((Script_MaterialParamSet)other);
        }

        public void copyFrom(Script_MaterialParamSet other)
        {
            reset();
            base.copyFrom(other);
            // Copies into this instance's own ConfTarget instead of sharing other's object.
            target.copyFrom(other.target);
            name = other.name;
            value = other.value;
            idx = other.idx;
        }

        public override IMetaStruct clone()
        {
            var dest = new Script_MaterialParamSet();
            dest.copy(this);
            return dest;
        }

        public override MetaIoError write(IDataWriter writer)
        {
            var err = MetaIoError.eOK;
            if ((err = writer.BeginArray(getFieldsCount())) != MetaIoError.eOK) return err;
            if ((err = writeFields(writer)) != MetaIoError.eOK) return err;
            return writer.EndArray();
        }

        public override MetaIoError writeFields(IDataWriter writer)
        {
            var err = MetaIoError.eOK;

            if ((err = base.writeFields(writer)) != MetaIoError.eOK) return err;

            if ((err = target.write(writer)) != MetaIoError.eOK) return err;
            if ((err = writer.WriteString(name)) != MetaIoError.eOK) return err;
            if ((err = writer.WriteFloat((float)value)) != MetaIoError.eOK) return err;
            if ((err = writer.WriteI32(idx)) != MetaIoError.eOK) return err;

            return err;
        }

        public override MetaIoError read(IDataReader reader)
        { 
            var err = MetaIoError.eOK;
            err = reader.BeginArray();
            // An eNoMore from BeginArray becomes eFieldMissed; other errors are returned as they
            // are.
            if(err != MetaIoError.eOK) return err == MetaIoError.eNoMore ? MetaIoError.eFieldMissed : err;
            if ((err = readFields(reader)) != MetaIoError.eOK) return err;
            if((err = reader.EndArray()) != MetaIoError.eOK) return err;
            return err;
        }

        public override MetaIoError readFields(IDataReader reader)
        {
            var err = MetaIoError.eOK;
            reset();

            if ((err = base.readFields(reader)) != MetaIoError.eOK) return err;

            // Each read that fails logs the qualified field name and returns at once. Fields after
            // it keep the values reset gave them; for example, a failure on name leaves value at 0
            // and idx at -1.
            if ((err = target.read(reader)) != MetaIoError.eOK)
            {
                MetaHelper.LogError("Failed read 'Script_MaterialParamSet.target', " + err); return err;
            }
            if ((err = reader.ReadString(ref name)) != MetaIoError.eOK)
            {
                MetaHelper.LogError("Failed read 'Script_MaterialParamSet.name', " + err); return err;
            }
            // The float is read into a plain temp and then wrapped as an ObscuredFloat.
            var valueReadTemp = 0f;
            if ((err = reader.ReadFloat(ref valueReadTemp)) != MetaIoError.eOK)
            {
                MetaHelper.LogError("Failed read 'Script_MaterialParamSet.value', " + err); return err;
            }
            value = (ObscuredFloat)valueReadTemp;
            if ((err = reader.ReadI32(ref idx)) != MetaIoError.eOK)
            {
                MetaHelper.LogError("Failed read 'Script_MaterialParamSet.idx', " + err); return err;
            }

            return err;
        }

        /// <summary>
        /// Four own fields: target, name, value and idx.
        /// </summary>
        public override int getFieldsCount() { return 4; }
    }
}
