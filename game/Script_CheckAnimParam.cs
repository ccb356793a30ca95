/*
 * Holds a script record made of the ScriptBase fields plus a parameter name, an EnumCompareOp op
 * and an ObscuredFloat val, and serializes them as one array. copyFrom and readFields both reset
 * first, then handle the base fields, then name, op and val in that fixed order. op goes to the
 * stream as an Int32 and val as a plain float. Both are read through local temporaries before
 * being stored, because neither field can be passed to the reader by ref as that primitive type.
 */
using System;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
    public class Script_CheckAnimParam : ScriptBase, IMetaStruct
    {
        public Script_CheckAnimParam()
        {
        }

        public string name = string.Empty;
        /// <summary>
        /// This field has no initializer, so a new object holds the zero value of EnumCompareOp
        /// until reset sets it to EQ.
        /// </summary>
        public EnumCompareOp op;
        /// <summary>
        /// ObscuredFloat comes from the CodeStage anti-cheat library and converts implicitly from
        /// float, which is how 0f and the read value are assigned.
        /// </summary>
        public ObscuredFloat val = 0f;

        public static uint STATIC_CLASS_ID = 265232330;
        public UInt32 CLASS_ID()
        {
            return 265232330;
        }

        public string CLASS_NAME()
        {
            return "Script_CheckAnimParam";
        }

        public new void reset()
        {
            base.reset();

            name = string.Empty;
            // reset sets EQ explicitly. This can differ from the zero value a freshly constructed
            // object starts with.
            op = EnumCompareOp.EQ;
            val = 0f;
        }

        public override void copy(IMetaStruct other)
        {
            copyFrom((Script_CheckAnimParam)other);
        }

        public void copyFrom(Script_CheckAnimParam other)
        {
            reset();

            base.copyFrom(other);

            name = other.name;
            op = other.op;
            // Assigning the ObscuredFloat copies the struct value, so later changes to other.val
            // do not affect this object.
            val = other.val;
        }

        public override IMetaStruct clone()
        {
            Script_CheckAnimParam clone = new Script_CheckAnimParam();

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

            // The enum is written as its underlying Int32, so the stored number is the enum
            // member's numeric value.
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
                // NotAnEntry from BeginArray is reported as EndOfArray; other errors pass through.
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
                MetaHelper.LogError("Failed read 'Script_CheckAnimParam.name', " + error);
                return error;
            }

            // The integer is read into a temporary and then cast. The cast does not check the
            // value, so reading 7 gives (EnumCompareOp)7 even when no member has that number.
            Int32 opTmp = 0;
            if ((error = reader.ReadI32(ref opTmp)) != MetaIoError.Success)
            {
                MetaHelper.LogError("Failed read 'Script_CheckAnimParam.op', " + error);
                return error;
            }
            op = (EnumCompareOp)opTmp;

            // A float temporary is needed because ReadFloat takes a float by ref, which an
            // ObscuredFloat field cannot supply. The value is converted on assignment afterwards.
            float valTmp = 0;
            if ((error = reader.ReadFloat(ref valTmp)) != MetaIoError.Success)
            {
                MetaHelper.LogError("Failed read 'Script_CheckAnimParam.val', " + error);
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
