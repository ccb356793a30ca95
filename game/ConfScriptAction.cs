/*
 * Holds a script action as two strings and a time stored in an anti-cheat ObscuredFloat,
 * serialized as an array of three values: id, trigger, time. write wraps writeFields in an array;
 * read opens the array, calls readFields, which resets and then fills each field in the same
 * order, and closes it. The time is read into a plain float local and only then assigned to the
 * obscured field.
 */
using System;
using System.Runtime.CompilerServices;

namespace game
{
    public class ConfScriptAction : IMetaStruct
    {
        public string id = String.Empty;
        public string trigger = String.Empty;
        public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat time = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0.0f;

        public static uint STATIC_CLASS_ID = 26281785;
        public uint CLASS_ID() { return 26281785; }
        public string CLASS_NAME() { return "ConfScriptAction"; }

        public void reset()
        {
            id = String.Empty;
            trigger = String.Empty;
            // Uses the same explicit cast from float as the field initializer, so a reset instance
            // matches a new one.
            time = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0.0f;
        }

        public virtual void copy(IMetaStruct other)
        {
            copyFrom((ConfScriptAction)other);
        }

        public void copyFrom(ConfScriptAction other)
        {
            reset();
            id = other.id;
            trigger = other.trigger;
            // time is assigned directly from the source field, without the float local that the
            // read path uses.
            time = other.time;
        }

        public virtual IMetaStruct clone()
        {
            ConfScriptAction other = new ConfScriptAction();
            other.copy(this);
            return other;
        }

        public virtual MetaIoError write(IDataWriter writer)
        {
            MetaIoError error = writer.BeginArray(getFieldsCount());
            if (error != MetaIoError.NoError) return error;
            error = writeFields(writer);
            if (error != MetaIoError.NoError) return error;
            return writer.EndArray();
        }
        
        public virtual MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError error = MetaIoError.NoError;
            if ((error = writer.WriteString(this.id)) != MetaIoError.NoError) return error;
                        if ((error = writer.WriteString(this.trigger)) != MetaIoError.NoError) return error;
                        if ((error = writer.WriteFloat(this.time)) != MetaIoError.NoError) return error;
                        
            return error;
        }

        public virtual MetaIoError read(IDataReader reader)
        {
            MetaIoError error = MetaIoError.NoError;
            error = reader.BeginArray();
            // An UnexpectedValue from opening the array is reported as UnexpectedStructBegin;
            // other errors pass through.
            if (error != MetaIoError.NoError) return error == MetaIoError.UnexpectedValue ? MetaIoError.UnexpectedStructBegin : error;
            error = readFields(reader);
            if (error != MetaIoError.NoError) return error;
            error = reader.EndArray();
            if (error != MetaIoError.NoError) return error;
            return error;
        }

        public virtual MetaIoError readFields(IDataReader reader)
        {
            MetaIoError error = MetaIoError.NoError;
            reset();
            
            // Each failure is logged with the field's qualified name and stops the read; later
            // fields keep their reset values.
            if ((error = reader.ReadString(ref this.id)) != MetaIoError.NoError)
            {
                MetaHelper.LogError(("Failed read 'ConfScriptAction.id', " + error));
                return error;
            }
            
            if ((error = reader.ReadString(ref this.trigger)) != MetaIoError.NoError)
            {
                MetaHelper.LogError(("Failed read 'ConfScriptAction.trigger', " + error));
                return error;
            }
            
            {
                // Obfuscated 'Float' type maybe not thread safe!
                // Need read into temp variable, and push out to Obfuscated type in immediately.
                float temp = 0;
                // A failed read returns before the assignment, so time keeps the 0 set by reset.
                if ((error = reader.ReadFloat(ref temp)) != MetaIoError.NoError)
                {
                    MetaHelper.LogError(("Failed read 'ConfScriptAction.time', " + error));
                    return error;
                }
                this.time = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat) temp;
            }
            
            return error;
        }

        /// <summary>
        /// Three values, id, trigger and time, in the order writeFields emits them; the count is
        /// passed to BeginArray in write.
        /// </summary>
        public virtual int getFieldsCount() { return 3; }
    }
}
