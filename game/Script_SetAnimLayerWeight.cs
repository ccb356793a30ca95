/*
 * Holds a script record made of the ScriptBase fields plus a string layer and two ObscuredFloat
 * values, weight and time, and serializes them in that order inside one array. clone and copy go
 * through copyFrom, which resets and then copies the base fields and the three values. readFields
 * also resets before reading. Each float is read into a plain local float and only then stored,
 * because an ObscuredFloat field cannot be passed to ReadFloat by ref. The first failed read is
 * logged with the field name and ends the method.
 */
using System;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
    public class Script_SetAnimLayerWeight : ScriptBase, IMetaStruct
    {
        public Script_SetAnimLayerWeight()
        {
        }

        public string layer = string.Empty;
        /// <summary>
        /// Both weight and time are ObscuredFloat values. They convert implicitly to float for
        /// WriteFloat and from float when assigned.
        /// </summary>
        public ObscuredFloat weight = 0f;
        public ObscuredFloat time = 0f;

        /// <summary>
        /// The static is mutable, but CLASS_ID returns its own literal, so the two only match as
        /// long as both are edited together.
        /// </summary>
        public static uint STATIC_CLASS_ID = 151776422;
        public UInt32 CLASS_ID()
        {
            return 151776422;
        }

        public string CLASS_NAME()
        {
            return "Script_SetAnimLayerWeight";
        }

        /// <summary>
        /// All three values go back to empty or zero, after the base reset.
        /// </summary>
        public new void reset()
        {
            base.reset();

            layer = string.Empty;
            weight = 0f;
            time = 0f;
        }

        public override void copy(IMetaStruct other)
        {
            copyFrom((Script_SetAnimLayerWeight)other);
        }

        public void copyFrom(Script_SetAnimLayerWeight other)
        {
            // reset runs first, then the base fields, then layer, weight and time are assigned.
            // The ObscuredFloat structs are copied by value.
            reset();

            base.copyFrom(other);

            layer = other.layer;
            weight = other.weight;
            time = other.time;
        }

        public override IMetaStruct clone()
        {
            Script_SetAnimLayerWeight clone = new Script_SetAnimLayerWeight();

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

            // The write order layer, weight, time is the contract with readFields; swapping any
            // two would make weight and time read back into each other.
            if ((error = writer.WriteString(layer)) != MetaIoError.Success)
                return error;

            if ((error = writer.WriteFloat(weight)) != MetaIoError.Success)
                return error;

            if ((error = writer.WriteFloat(time)) != MetaIoError.Success)
                return error;

            return error;
        }

        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError error = MetaIoError.Success;

            error = reader.BeginArray();
            if (error != MetaIoError.Success)
            {
                // A missing entry becomes EndOfArray; other errors are passed up unchanged.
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

            // Resetting first means that if, for example, the weight read fails, layer holds the
            // value read and time stays 0.
            reset();

            if ((error = base.readFields(reader)) != MetaIoError.Success)
                return error;

            if ((error = reader.ReadString(ref layer)) != MetaIoError.Success)
            {
                MetaHelper.LogError("Failed read 'Script_SetAnimLayerWeight.layer', " + error);
                return error;
            }

            // The value is read into a float temporary because ReadFloat needs a float by ref. It
            // is stored into the ObscuredFloat only after a successful read.
            float weightTmp = 0;
            if ((error = reader.ReadFloat(ref weightTmp)) != MetaIoError.Success)
            {
                MetaHelper.LogError("Failed read 'Script_SetAnimLayerWeight.weight', " + error);
                return error;
            }
            weight = weightTmp;

            // time is handled the same way. A failed read returns before the assignment, so time
            // stays 0 from reset.
            float timeTmp = 0;
            if ((error = reader.ReadFloat(ref timeTmp)) != MetaIoError.Success)
            {
                MetaHelper.LogError("Failed read 'Script_SetAnimLayerWeight.time', " + error);
                return error;
            }
            time = timeTmp;

            return error;
        }

        /// <summary>
        /// Three values follow the base fields: layer, weight and time.
        /// </summary>
        public override int getFieldsCount()
        {
            return 3;
        }
    }
}
