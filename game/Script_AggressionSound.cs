/*
 * Serializable script record with no fields of its own, so reset, copy, clone and serialization
 * all defer to ScriptBase. write opens an array sized by getFieldsCount, lets writeFields emit the
 * base fields, then closes the array. read mirrors that with BeginArray, readFields and EndArray.
 * readFields resets the object before reading, so no earlier state survives a read.
 */
using game;

namespace game
{
    public class Script_AggressionSound : ScriptBase, IMetaStruct
    {
        /// <summary>
        /// The static ID and CLASS_ID return the same literal; if one is changed without the other,
        /// they disagree.
        /// </summary>
        public static uint STATIC_CLASS_ID = 159394008;
        public uint CLASS_ID() {return 159394008;}
        public string CLASS_NAME() {return "Script_AggressionSound";}

        public Script_AggressionSound() : base()
        {
        }
        // members below here

        public void reset()
        {
            base.reset();
            // for each in order
        }

        public override void copy(IMetaStruct other)
        {
            // The cast throws InvalidCastException when other is a different IMetaStruct type.
            copyFrom((Script_AggressionSound)other);
        }

        public void copyFrom(Script_AggressionSound other)
        {
            // Resetting before copying makes the result depend only on other's base data.
            reset();
            base.copyFrom(other);
        }

        public override IMetaStruct clone()
        {
            Script_AggressionSound copyValue = new Script_AggressionSound();
            copyValue.copy(this);
            return copyValue;
        }

        public override MetaIoError write(IDataWriter writer)
        {
            // BeginArray is given 0 from getFieldsCount, while writeFields still emits whatever
            // base.writeFields writes.
            var error = writer.BeginArray(getFieldsCount());

            if (error != MetaIoError.None)
            {
                return error;
            }            

            error = writeFields(writer);

            if (error != MetaIoError.None)
            {
                return error;
            }

            return writer.EndArray();
        }

        public override MetaIoError writeFields(IDataWriter writer)
        {
            var error = MetaIoError.None;

            if ((error = base.writeFields(writer)) != MetaIoError.None)
            {
                return error;
            }


            return error;
        }

        public override MetaIoError read(IDataReader reader)
        {
            var error = MetaIoError.None;

            error = reader.BeginArray();

            if (error != MetaIoError.None)
            {
                // Hitting the end of data at the array start is reported as UnexpectedEndOfStream;
                // errors from readFields or EndArray are returned unchanged.
                return (error == MetaIoError.EndOfStream) ? MetaIoError.UnexpectedEndOfStream : error;
            }

            error = readFields(reader);

            if (error != MetaIoError.None)
            {
                return error;
            }

            error = reader.EndArray();

            if (error != MetaIoError.None)
            {
                return error;
            }


            return error;
        }

        public override MetaIoError readFields(IDataReader reader)
        {
            var error = MetaIoError.None;
            // Reset first, so a failed base read never leaves values from before the call.
            reset();
            if ((error = base.readFields(reader)) != MetaIoError.None)
            {
                return error;
            }


            return error;
        }

        public override int getFieldsCount()
        {
            return 0;
        }

    }
}
