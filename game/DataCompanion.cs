/*
 * Holds one companion record as a value type and moves it to and from a positional array through
 * IDataWriter and IDataReader. write frames the nine fields with BeginArray and EndArray, and
 * writeFields emits them in declaration order. read opens the array, readFields fills the fields
 * back in that same order, then read closes it. reset sets the baseline that readFields and
 * copyFrom start from, so fields that are never read or assigned keep its values.
 */
using System;
using System.Runtime.CompilerServices;

namespace game
{
    public struct DataCompanion : IMetaStruct
    {
        /// <summary>
        /// The id=N comments give each field's position in the serialized array; writeFields and
        /// readFields must visit the fields in exactly this order, since values are matched by
        /// position and not by name.
        /// </summary>
        public UInt32 player_id; // id=1
        public UInt32 id; // id=2
        public UInt32 friend_id; // id=3
        public UInt32 level; // id=4
        public String name; // id=5
        public UInt32 rating; // id=6
        public String fb_id; // id=7
        public String vk_id; // id=8
        public UInt32 expiration_stamp; // id=9

        /// <summary>
        /// Same value that CLASS_ID returns, reachable without an instance; the two must stay
        /// equal.
        /// </summary>
        public static uint STATIC_CLASS_ID = 238840707;
        public uint CLASS_ID() { return 238840707; }
        public string CLASS_NAME() { return "DataCompanion"; }

        /// <summary>
        /// Strings become string.Empty rather than null. readFields calls this first, so any field
        /// it never reaches keeps these values.
        /// </summary>
        public void reset()
        {
            player_id = default(UInt32);
            id = default(UInt32);
            friend_id = default(UInt32);
            level = default(UInt32);
            name = string.Empty;
            rating = default(UInt32);
            fb_id = string.Empty;
            vk_id = string.Empty;
            expiration_stamp = default(UInt32);
        }

        /// <summary>
        /// Unboxes other: a boxed value of another type throws InvalidCastException, and null
        /// throws NullReferenceException.
        /// </summary>
        public void copy(IMetaStruct other) {
            copyFrom((DataCompanion) other);
        }

        /// <summary>
        /// After reset, all nine fields are overwritten. They are numbers and immutable strings, so
        /// the copy shares nothing that can change under it.
        /// </summary>
        public void copyFrom(DataCompanion other) {
            reset();
            player_id = other.player_id;
            id = other.id;
            friend_id = other.friend_id;
            level = other.level;
            name = other.name;
            rating = other.rating;
            fb_id = other.fb_id;
            vk_id = other.vk_id;
            expiration_stamp = other.expiration_stamp;
        }

        /// <summary>
        /// this is boxed to pass through copy, and the filled local is boxed again on return, so
        /// the caller gets an independent value.
        /// </summary>
        public IMetaStruct clone() {
            DataCompanion obj = default(DataCompanion);
            obj.copy(this);
            return obj;
        }

        public MetaIoError write(IDataWriter writer) {
            // The count announced here must equal the number of values writeFields emits, which is
            // the 9 from getFieldsCount.
            MetaIoError error = writer.BeginArray(getFieldsCount());
            if (error != MetaIoError.None) return error;
            error = writeFields(writer);
            if (error != MetaIoError.None) return error;
            return writer.EndArray();
        }

        /// <summary>
        /// Stops at the first failing write and returns its code, leaving the array partly written;
        /// returns None only when all nine writes succeed.
        /// </summary>
        public MetaIoError writeFields(IDataWriter writer) {
            MetaIoError error = default(MetaIoError);
            if ((error = writer.WriteU32(player_id)) != MetaIoError.None) return error;
            if ((error = writer.WriteU32(id)) != MetaIoError.None) return error;
            if ((error = writer.WriteU32(friend_id)) != MetaIoError.None) return error;
            if ((error = writer.WriteU32(level)) != MetaIoError.None) return error;
            if ((error = writer.WriteString(name)) != MetaIoError.None) return error;
            if ((error = writer.WriteU32(rating)) != MetaIoError.None) return error;
            if ((error = writer.WriteString(fb_id)) != MetaIoError.None) return error;
            if ((error = writer.WriteString(vk_id)) != MetaIoError.None) return error;
            if ((error = writer.WriteU32(expiration_stamp)) != MetaIoError.None) return error;
            return error;
        }

        public MetaIoError read(IDataReader reader) {
            MetaIoError error = default(MetaIoError);
            error = reader.BeginArray();
            if (error != MetaIoError.None)
                return error == MetaIoError.IndexOutOfRange ? MetaIoError.InvalidData : error;
            error = readFields(reader);
            if (error != MetaIoError.None) return error;
            error = reader.EndArray();
            if (error != MetaIoError.None) return error;
            return error;
        }

        public MetaIoError readFields(IDataReader reader) {
            MetaIoError error = default(MetaIoError);
            reset();
            // The first eight fields are required: any error is logged with the field name and
            // returned, and the fields after it keep their reset values.
            if((error = reader.ReadU32(ref player_id)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'DataCompanion.player_id', " + error);
                return error;
            }
            if((error = reader.ReadU32(ref id)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'DataCompanion.id', " + error);
                return error;
            }
            if((error = reader.ReadU32(ref friend_id)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'DataCompanion.friend_id', " + error);
                return error;
            }
            if((error = reader.ReadU32(ref level)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'DataCompanion.level', " + error);
                return error;
            }
            if((error = reader.ReadString(ref name)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'DataCompanion.name', " + error);
                return error;
            }
            if((error = reader.ReadU32(ref rating)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'DataCompanion.rating', " + error);
                return error;
            }
            if((error = reader.ReadString(ref fb_id)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'DataCompanion.fb_id', " + error);
                return error;
            }
            if((error = reader.ReadString(ref vk_id)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'DataCompanion.vk_id', " + error);
                return error;
            }
            // expiration_stamp is optional: IndexOutOfRange only logs a warning and returns None,
            // so the eight fields already read stand and expiration_stamp stays 0. Any other error
            // still fails the read.
            if((error = reader.ReadU32(ref expiration_stamp)) != MetaIoError.None) { 
                if(error == MetaIoError.IndexOutOfRange)
                {
                    MetaHelper.LogWarn("Missing optional field'DataCompanion.expiration_stamp'");
                    return MetaIoError.None;
                }
                MetaHelper.LogError("Failed read 'DataCompanion.expiration_stamp', " + error);
                return error;
            }
            return error;
        }

        /// <summary>
        /// Must match the count of writes in writeFields, because write uses it as the array
        /// length.
        /// </summary>
        public int getFieldsCount(){ return 9; }
        public UInt32 getPrimaryId(){ return id; }
    }
}
