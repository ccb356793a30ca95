/*
 * Holds a script record made of the ScriptBase fields plus a parameter name, a comparison op and
 * an ObscuredFloat val, serialized in that order inside one array. copyFrom and readFields start
 * from reset, which sets name to empty, op to EQ and val to 0. op travels as an Int32 and val as a
 * float. On reading, each goes through a local temporary and is cast or converted only after a
 * successful read. The first failure is logged with its field name and returned without reading
 * further.
 */
using System;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
    public class Script_WaitAnimParam : ScriptBase, IMetaStruct
    {
        public Script_WaitAnimParam()
        {
        }

        public string name = string.Empty;
        /// <summary>
        /// This field has no initializer, so a new object holds the zero value of EnumCompareOp
        /// until reset sets EQ.
        /// </summary>
        public EnumCompareOp op;
        public ObscuredFloat val = 0f;

        /// <summary>
        /// CLASS_ID returns the literal directly, so reassigning this static does not change it.
        /// </summary>
        public static uint STATIC_CLASS_ID = 122558138;
        public UInt32 CLASS_ID()
        {
            return 122558138;
        }

        public string CLASS_NAME()
        {
            return "Script_WaitAnimParam";
        }

        public new void reset()
        {
            base.reset();

            name = string.Empty;
            // EQ is set explicitly here. A freshly constructed object may hold a different value
            // until reset runs.
            op = EnumCompareOp.EQ;
            val = 0f;
        }

        public override void copy(IMetaStruct other)
        {
            copyFrom((Script_WaitAnimParam)other);
        }

        public void copyFrom(Script_WaitAnimParam other)
        {
            // reset comes before the base copy, so nothing from this object's earlier state
            // remains.
            reset();

            base.copyFrom(other);

            name = other.name;
            op = other.op;
            val = other.val;
        }

        public override IMetaStruct clone()
        {
            Script_WaitAnimParam clone = new Script_WaitAnimParam();

            clone.copy(this);

            return clone;
        }

        public override MetaIoError write(IDataWriter writer)
        {
            MetaIoError error = writer.BeginArray(getFieldsCount());
            if (error != MetaIoError.Success)
                return error;
            error = writeFields(writer);
            if (error != MetaIoError.Success)
                return error;
            return writer.EndArray();
        }

        public override MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError error = MetaIoError.Success;
            if ((error = base.writeFields(writer)) != MetaIoError.Success)
                return error;

            if ((error = writer.WriteString(name)) != MetaIoError.Success)
                return error;

            // The enum is cast to Int32, so the stream holds the member's numeric value.
            if ((error = writer.WriteI32((Int32)op)) != MetaIoError.Success)
                return error;

            if ((error = writer.WriteFloat(val)) != MetaIoError.Success)
                return error;

            return error;
        }

        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError error = MetaIoError.Success;

            error = reader.BeginArray();
            if (error != MetaIoError.Success)
            {
                // A missing entry is reported as EndOfArray; any other BeginArray error is
                // returned unchanged.
                return error == MetaIoError.NotAnEntry ? MetaIoError.EndOfArray : error;
            }

            error = readFields(reader);
            if (error != MetaIoError.Success)
                return error;

            error = reader.EndArray();
            if (error != MetaIoError.Success)
                return error;

            return error;
        }

        public override MetaIoError readFields(IDataReader reader)
        {
            MetaIoError error = MetaIoError.Success;

            reset();

            if ((error = base.readFields(reader)) != MetaIoError.Success)
                return error;

            if ((error = reader.ReadString(ref name)) != MetaIoError.Success)
            {
                MetaHelper.LogError("Failed read 'Script_WaitAnimParam.name', " + error);
                return error;
            }

            // The integer is read into a temporary and cast without checking, so a stored 5
            // becomes (EnumCompareOp)5 whether or not a member has that value.
            Int32 opTmp = 0;
            if ((error = reader.ReadI32(ref opTmp)) != MetaIoError.Success)
            {
                MetaHelper.LogError("Failed read 'Script_WaitAnimParam.op', " + error);
                return error;
            }
            op = (EnumCompareOp)opTmp;

            // A float temporary is used because ReadFloat fills a float by ref. On failure val
            // keeps the 0 set by reset.
            float valTmp = 0;
            if ((error = reader.ReadFloat(ref valTmp)) != MetaIoError.Success)
            {
                MetaHelper.LogError("Failed read 'Script_WaitAnimParam.val', " + error);
                return error;
            }
            val = valTmp;

            return error;
        }

        /// <summary>
        /// Three values follow the base fields: name, op and val.
        /// </summary>
        public override int getFieldsCount()
        {
            return 3;
        }
    }
}
