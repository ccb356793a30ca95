/*
 * Pairs a ground type with a sound description and serializes them as a two-value array: the
 * ground enum as an int, then the sound as its own nested array. readFields resets and refills in
 * that order, and read maps a bad array start to UnexpectedStructBegin. copyFrom resets and then
 * copies the sound through ConfSound.copyFrom, so clones do not share a ConfSound.
 */
using System.Runtime.CompilerServices;

namespace game
{
    public class ConfStepSound : IMetaStruct
    {
        public EnumGroundType ground;
        public ConfSound sound = new ConfSound();

        public static uint STATIC_CLASS_ID = 95032912;
        public uint CLASS_ID() { return 95032912; }
        public string CLASS_NAME() { return "ConfStepSound"; }

        public void reset()
        {
            // A new instance holds default(EnumGroundType) until reset runs, so the two differ
            // unless LAND is the enum's zero member.
            ground = EnumGroundType.LAND;
            // Recreates sound if it was set to null, so reset and the paths built on it, copyFrom
            // and readFields, can call into sound afterward.
            if (sound == null) sound = new ConfSound();
            sound.reset();
        }

        public virtual void copy(IMetaStruct other)
        {
            copyFrom((ConfStepSound)other);
        }

        public void copyFrom(ConfStepSound other)
        {
            reset();
            ground = other.ground;
            sound.copyFrom(other.sound);
        }

        public virtual IMetaStruct clone()
        {
            ConfStepSound other = new ConfStepSound();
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
            // The enum is stored as its underlying int.
            if ((error = writer.WriteI32((int) this.ground)) != MetaIoError.NoError) return error;
                        if ((error = this.sound.write(writer)) != MetaIoError.NoError) return error;
                        
            return error;
        }

        public virtual MetaIoError read(IDataReader reader)
        {
            MetaIoError error = MetaIoError.NoError;
            error = reader.BeginArray();
            // UnexpectedValue from opening the array becomes UnexpectedStructBegin; other errors
            // are returned unchanged.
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
            
            {
                int temp = 0;
                if ((error = reader.ReadI32(ref temp)) != MetaIoError.NoError)
                {
                    MetaHelper.LogError(("Failed read 'ConfStepSound.ground', " + error));
                    return error;
                }
                // The cast accepts any int, so a value outside the defined ground types is kept
                // without error.
                this.ground = (EnumGroundType) temp;
            }
            
            // sound reads its own nested array; a failure there is logged under 'sound' and leaves
            // ground as already read.
            if ((error = this.sound.read(reader)) != MetaIoError.NoError)
            {
                MetaHelper.LogError(("Failed read 'ConfStepSound.sound', " + error));
                return error;
            }
            
            return error;
        }

        /// <summary>
        /// Two values, ground and sound, as written by writeFields.
        /// </summary>
        public virtual int getFieldsCount() { return 2; }
    }
}
