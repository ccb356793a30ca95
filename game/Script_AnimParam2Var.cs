/*
 * Holds a script record made of the ScriptBase fields plus a string name, a nested ConfVarName
 * called var, and an Int32 mode. The record supports reset, copy, clone and array-based
 * serialization. copyFrom and readFields both reset first, which also guarantees that var exists
 * before they use it. var is serialized through its own write and read methods, placed between
 * name and mode, so the nested value sits inside this record's array in that position.
 */
using System;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
    public class Script_AnimParam2Var : ScriptBase, IMetaStruct
    {
        public Script_AnimParam2Var()
        {
        }

        public string name = string.Empty;
        public ConfVarName var = new ConfVarName();
        /// <summary>
        /// Written and read as a 32-bit signed integer; reset and the initializer both set it to 0.
        /// </summary>
        public Int32 mode = 0;

        /// <summary>
        /// CLASS_ID returns the same literal directly, so the two values are only kept equal by
        /// hand.
        /// </summary>
        public static uint STATIC_CLASS_ID = 138815885;
        public UInt32 CLASS_ID()
        {
            return 138815885;
        }

        public string CLASS_NAME()
        {
            return "Script_AnimParam2Var";
        }

        public new void reset()
        {
            base.reset();

            name = string.Empty;
            // A null var is replaced with a new instance before var.reset is called. This is why
            // copyFrom and readFields can use var straight after their own reset call.
            if (var == null)
            {
                var = new ConfVarName();
            }
            var.reset();
            mode = 0;
        }

        public override void copy(IMetaStruct other)
        {
            copyFrom((Script_AnimParam2Var)other);
        }

        public void copyFrom(Script_AnimParam2Var other)
        {
            reset();

            base.copyFrom(other);

            name = other.name;
            // The value is copied into this object's own var through copyFrom instead of assigning
            // other.var, so the two records do not end up holding the same ConfVarName reference.
            var.copyFrom(other.var);
            mode = other.mode;
        }

        public override IMetaStruct clone()
        {
            Script_AnimParam2Var clone = new Script_AnimParam2Var();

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

            // The nested value writes itself. A failure there stops the write before mode, and the
            // error is returned as is.
            if ((error = var.write(writer)) != MetaIoError.Success)
                return error;

            if ((error = writer.WriteI32(mode)) != MetaIoError.Success)
                return error;

            return error;
        }

        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError error = MetaIoError.Success;

            error = reader.BeginArray();
            if (error != MetaIoError.Success)
            {
                // NotAnEntry at the start of the record becomes EndOfArray; every other error is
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
                MetaHelper.LogError("Failed read 'Script_AnimParam2Var.name', " + error);
                return error;
            }

            // var.read fills the existing instance that reset guaranteed. The ConfVarName failure
            // code is logged with the field name before it is returned.
            if ((error = var.read(reader)) != MetaIoError.Success)
            {
                MetaHelper.LogError("Failed read 'Script_AnimParam2Var.var', " + error);
                return error;
            }

            if ((error = reader.ReadI32(ref mode)) != MetaIoError.Success)
            {
                MetaHelper.LogError("Failed read 'Script_AnimParam2Var.mode', " + error);
                return error;
            }

            return error;
        }

        /// <summary>
        /// Three values follow the base fields: name, var and mode. Each nested var counts as one
        /// entry here.
        /// </summary>
        public override int getFieldsCount()
        {
            return 3;
        }
    }
}
