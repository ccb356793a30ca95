/*
 * Holds a script record made of the ScriptBase fields plus two strings, action and trigger, and
 * moves it between objects and a serialized array. clone builds a fresh object and calls copy,
 * which reaches copyFrom: the object is reset, then the base fields are copied, then the two
 * strings. write wraps writeFields in one array, and writeFields emits the base fields before
 * action and trigger. read opens the array and calls readFields, which resets the object and reads
 * the values back in the same order, logging and stopping at the first failure.
 */
using System;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
    public class Script_AnimIsBeingPlayed : ScriptBase, IMetaStruct
    {
        public Script_AnimIsBeingPlayed()
        {
        }

        public string action = string.Empty;
        public string trigger = string.Empty;

        /// <summary>
        /// This static is mutable, but CLASS_ID below returns its own literal, so assigning a new
        /// value here does not change what CLASS_ID reports.
        /// </summary>
        public static uint STATIC_CLASS_ID = 245180009;
        public UInt32 CLASS_ID()
        {
            return 245180009;
        }

        public string CLASS_NAME()
        {
            return "Script_AnimIsBeingPlayed";
        }

        /// <summary>
        /// Declared with new, so it hides ScriptBase.reset: a call made through a ScriptBase
        /// reference runs only the base version, while copyFrom and readFields here call this one.
        /// </summary>
        public new void reset()
        {
            base.reset();

            action = string.Empty;
            trigger = string.Empty;
        }

        /// <summary>
        /// The cast throws InvalidCastException when other is a different script type. A null other
        /// passes the cast but fails once its fields are read.
        /// </summary>
        public override void copy(IMetaStruct other)
        {
            copyFrom((Script_AnimIsBeingPlayed)other);
        }

        public void copyFrom(Script_AnimIsBeingPlayed other)
        {
            // Resetting first means no earlier state survives a copy. Strings are immutable, so
            // sharing their references with other is enough.
            reset();

            base.copyFrom(other);

            action = other.action;
            trigger = other.trigger;
        }

        public override IMetaStruct clone()
        {
            Script_AnimIsBeingPlayed clone = new Script_AnimIsBeingPlayed();

            clone.copy(this);

            return clone;
        }

        public override MetaIoError write(IDataWriter writer)
        {
            // The count passed to BeginArray is getFieldsCount, which covers only the fields this
            // class adds, even though writeFields emits the base fields ahead of them.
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

            if ((error = writer.WriteString(action)) != MetaIoError.Success)
                return error;

            if ((error = writer.WriteString(trigger)) != MetaIoError.Success)
                return error;

            return error;
        }

        public override MetaIoError read(IDataReader reader)
        {
            MetaIoError error = MetaIoError.Success;

            error = reader.BeginArray();
            if (error != MetaIoError.Success)
            {
                // A missing entry is returned as EndOfArray, so the caller sees the same code it
                // gets at the end of an array.
                return error == MetaIoError.NotAnEntry ? MetaIoError.EndOfArray : error;
            }

            // If readFields fails, EndArray is not called and the reader's error is passed up
            // unchanged.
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

            // Resetting first means that after a failed read, the fields following the failing one
            // hold their defaults rather than values from an earlier use of this object.
            reset();

            if ((error = base.readFields(reader)) != MetaIoError.Success)
                return error;

            // The read order must mirror writeFields: base fields, then action, then trigger.
            if ((error = reader.ReadString(ref action)) != MetaIoError.Success)
            {
                MetaHelper.LogError("Failed read 'Script_AnimIsBeingPlayed.action', " + error);
                return error;
            }

            if ((error = reader.ReadString(ref trigger)) != MetaIoError.Success)
            {
                MetaHelper.LogError("Failed read 'Script_AnimIsBeingPlayed.trigger', " + error);
                return error;
            }

            return error;
        }

        public override int getFieldsCount()
        {
            return 2;
        }
    }
}
