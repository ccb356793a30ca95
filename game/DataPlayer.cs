/*
 * Holds one player record as a value type and moves it to and from a positional array of 29 values
 * through IDataWriter and IDataReader. write frames the fields with BeginArray and EndArray while
 * writeFields emits them in declaration order. read opens the array and readFields fills the
 * fields back in that same order before the array is closed. readFields starts from reset, treats
 * the first 13 fields as required and the remaining 16 as optional, so shorter arrays still load
 * with defaults for the absent tail. copyFrom and clone also start from reset, then overwrite
 * every field.
 */
using System;
using System.Runtime.CompilerServices;

namespace game
{
    public struct DataPlayer : IMetaStruct
    {
        /// <summary>
        /// The id=N comments give each field's position in the serialized array; reset, copyFrom,
        /// writeFields and readFields all list the fields in this order, and the read/write order
        /// must not change because values are matched by position.
        /// </summary>
        public UInt32 id; // id=1
        public UInt32 level; // id=2
        public UInt32 xp; // id=3
        public String version; // id=4
        public UInt32 reg_time; // id=5
        public UInt32 options; // id=6
        public String name; // id=7
        public UInt32 last_dungeon; // id=8
        public String fb_id; // id=9
        public UInt32 rating; // id=10
        public UInt32 login_time; // id=11
        public String gplay_id; // id=12
        public String gcenter_id; // id=13
        public UInt32 last_session_stamp; // id=14
        public UInt32 total_sessions; // id=15
        public UInt32 is_banned; // id=16
        /// <summary>
        /// utc_delta, league and best_league are signed and go through WriteI32 and ReadI32; xp_new
        /// is a double and goes through WriteDouble and ReadDouble. Changing a field's type means
        /// changing both calls for it.
        /// </summary>
        public Int32 utc_delta; // id=17
        public UInt32 lang; // id=18
        public Double xp_new; // id=19
        public UInt32 bill_table_id; // id=20
        public String vk_id; // id=21
        public String ext_bundle_state; // id=22
        public UInt32 platform; // id=23
        public UInt32 pvp_rating; // id=24
        public UInt32 pvp_companion_id; // id=25
        public Int32 league; // id=26
        public UInt32 best_pvp_rating; // id=27
        public Int32 best_league; // id=28
        public UInt32 position_in_top; // id=29

        /// <summary>
        /// Same value that CLASS_ID returns, reachable without an instance; the two must stay
        /// equal.
        /// </summary>
        public static uint STATIC_CLASS_ID = 74407040;
        public uint CLASS_ID() { return 74407040; }
        public string CLASS_NAME() { return "DataPlayer"; }

        /// <summary>
        /// Strings become string.Empty rather than null. readFields calls this first, so fields it
        /// never reaches keep these values.
        /// </summary>
        public void reset()
        {
            id = default(UInt32);
            level = default(UInt32);
            xp = default(UInt32);
            version = string.Empty;
            reg_time = default(UInt32);
            options = default(UInt32);
            name = string.Empty;
            last_dungeon = default(UInt32);
            fb_id = string.Empty;
            rating = default(UInt32);
            login_time = default(UInt32);
            gplay_id = string.Empty;
            gcenter_id = string.Empty;
            last_session_stamp = default(UInt32);
            total_sessions = default(UInt32);
            is_banned = default(UInt32);
            utc_delta = default(Int32);
            // lang is the one field reset gives a non-zero value, so a record whose array ends
            // before lang loads with lang 1, not 0.
            lang = 1;
            xp_new = default(Double);
            bill_table_id = default(UInt32);
            vk_id = string.Empty;
            ext_bundle_state = string.Empty;
            platform = default(UInt32);
            pvp_rating = default(UInt32);
            pvp_companion_id = default(UInt32);
            league = default(Int32);
            best_pvp_rating = default(UInt32);
            best_league = default(Int32);
            position_in_top = default(UInt32);
        }

        /// <summary>
        /// Unboxes other: a boxed value of another type throws InvalidCastException, and null
        /// throws NullReferenceException.
        /// </summary>
        public void copy(IMetaStruct other) {
            copyFrom((DataPlayer) other);
        }

        /// <summary>
        /// reset runs first, then all 29 fields are overwritten, so reset's lang of 1 is replaced
        /// by the source value. The fields are numbers and immutable strings, so the copy shares
        /// nothing that can change under it.
        /// </summary>
        public void copyFrom(DataPlayer other) {
            reset();
            id = other.id;
            level = other.level;
            xp = other.xp;
            version = other.version;
            reg_time = other.reg_time;
            options = other.options;
            name = other.name;
            last_dungeon = other.last_dungeon;
            fb_id = other.fb_id;
            rating = other.rating;
            login_time = other.login_time;
            gplay_id = other.gplay_id;
            gcenter_id = other.gcenter_id;
            last_session_stamp = other.last_session_stamp;
            total_sessions = other.total_sessions;
            is_banned = other.is_banned;
            utc_delta = other.utc_delta;
            lang = other.lang;
            xp_new = other.xp_new;
            bill_table_id = other.bill_table_id;
            vk_id = other.vk_id;
            ext_bundle_state = other.ext_bundle_state;
            platform = other.platform;
            pvp_rating = other.pvp_rating;
            pvp_companion_id = other.pvp_companion_id;
            league = other.league;
            best_pvp_rating = other.best_pvp_rating;
            best_league = other.best_league;
            position_in_top = other.position_in_top;
        }

        /// <summary>
        /// this is boxed to pass through copy, and the filled local is boxed again on return, so
        /// the caller gets an independent value.
        /// </summary>
        public IMetaStruct clone() {
            DataPlayer obj = default(DataPlayer);
            obj.copy(this);
            return obj;
        }

        public MetaIoError write(IDataWriter writer) {
            // The count announced here must equal the number of values writeFields emits, which is
            // the 29 from getFieldsCount; adding a field means updating both.
            MetaIoError error = writer.BeginArray(getFieldsCount());
            if (error != MetaIoError.None) return error;
            error = writeFields(writer);
            if (error != MetaIoError.None) return error;
            return writer.EndArray();
        }

        /// <summary>
        /// Stops at the first failing write and returns its code, leaving the array partly written;
        /// returns None only when all 29 writes succeed. Every field is written, including the ones
        /// readFields treats as optional.
        /// </summary>
        public MetaIoError writeFields(IDataWriter writer) {
            MetaIoError error = default(MetaIoError);
            if ((error = writer.WriteU32(id)) != MetaIoError.None) return error;
            if ((error = writer.WriteU32(level)) != MetaIoError.None) return error;
            if ((error = writer.WriteU32(xp)) != MetaIoError.None) return error;
            if ((error = writer.WriteString(version)) != MetaIoError.None) return error;
            if ((error = writer.WriteU32(reg_time)) != MetaIoError.None) return error;
            if ((error = writer.WriteU32(options)) != MetaIoError.None) return error;
            if ((error = writer.WriteString(name)) != MetaIoError.None) return error;
            if ((error = writer.WriteU32(last_dungeon)) != MetaIoError.None) return error;
            if ((error = writer.WriteString(fb_id)) != MetaIoError.None) return error;
            if ((error = writer.WriteU32(rating)) != MetaIoError.None) return error;
            if ((error = writer.WriteU32(login_time)) != MetaIoError.None) return error;
            if ((error = writer.WriteString(gplay_id)) != MetaIoError.None) return error;
            if ((error = writer.WriteString(gcenter_id)) != MetaIoError.None) return error;
            if ((error = writer.WriteU32(last_session_stamp)) != MetaIoError.None) return error;
            if ((error = writer.WriteU32(total_sessions)) != MetaIoError.None) return error;
            if ((error = writer.WriteU32(is_banned)) != MetaIoError.None) return error;
            if ((error = writer.WriteI32(utc_delta)) != MetaIoError.None) return error;
            if ((error = writer.WriteU32(lang)) != MetaIoError.None) return error;
            if ((error = writer.WriteDouble(xp_new)) != MetaIoError.None) return error;
            if ((error = writer.WriteU32(bill_table_id)) != MetaIoError.None) return error;
            if ((error = writer.WriteString(vk_id)) != MetaIoError.None) return error;
            if ((error = writer.WriteString(ext_bundle_state)) != MetaIoError.None) return error;
            if ((error = writer.WriteU32(platform)) != MetaIoError.None) return error;
            if ((error = writer.WriteU32(pvp_rating)) != MetaIoError.None) return error;
            if ((error = writer.WriteU32(pvp_companion_id)) != MetaIoError.None) return error;
            if ((error = writer.WriteI32(league)) != MetaIoError.None) return error;
            if ((error = writer.WriteU32(best_pvp_rating)) != MetaIoError.None) return error;
            if ((error = writer.WriteI32(best_league)) != MetaIoError.None) return error;
            if ((error = writer.WriteU32(position_in_top)) != MetaIoError.None) return error;
            return error;
        }

        public MetaIoError read(IDataReader reader) {
            MetaIoError error = default(MetaIoError);
            error = reader.BeginArray();
            if (error != MetaIoError.None)
                return error == MetaIoError.IndexOutOfRange ? MetaIoError.InvalidData : error;
            error = readFields(reader);
            if (error != MetaIoError.None) return error;
            // EndArray also runs when readFields stopped early at a missing optional field, since
            // that path returns None.
            error = reader.EndArray();
            if (error != MetaIoError.None) return error;
            return error;
        }

        public MetaIoError readFields(IDataReader reader) {
            MetaIoError error = default(MetaIoError);
            reset();
            // Fields 1 through 13, up to gcenter_id, are required: any error is logged with the
            // field name and returned, and read passes it on without calling EndArray.
            if((error = reader.ReadU32(ref id)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'DataPlayer.id', " + error);
                return error;
            }
            if((error = reader.ReadU32(ref level)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'DataPlayer.level', " + error);
                return error;
            }
            if((error = reader.ReadU32(ref xp)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'DataPlayer.xp', " + error);
                return error;
            }
            if((error = reader.ReadString(ref version)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'DataPlayer.version', " + error);
                return error;
            }
            if((error = reader.ReadU32(ref reg_time)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'DataPlayer.reg_time', " + error);
                return error;
            }
            if((error = reader.ReadU32(ref options)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'DataPlayer.options', " + error);
                return error;
            }
            if((error = reader.ReadString(ref name)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'DataPlayer.name', " + error);
                return error;
            }
            if((error = reader.ReadU32(ref last_dungeon)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'DataPlayer.last_dungeon', " + error);
                return error;
            }
            if((error = reader.ReadString(ref fb_id)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'DataPlayer.fb_id', " + error);
                return error;
            }
            if((error = reader.ReadU32(ref rating)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'DataPlayer.rating', " + error);
                return error;
            }
            if((error = reader.ReadU32(ref login_time)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'DataPlayer.login_time', " + error);
                return error;
            }
            if((error = reader.ReadString(ref gplay_id)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'DataPlayer.gplay_id', " + error);
                return error;
            }
            if((error = reader.ReadString(ref gcenter_id)) != MetaIoError.None)
            {
                MetaHelper.LogError("Failed read 'DataPlayer.gcenter_id', " + error);
                return error;
            }
            // From last_session_stamp onward each field is optional: IndexOutOfRange logs a
            // warning and returns None at once, and every later field keeps its reset value. For
            // example, if the reader returns IndexOutOfRange at last_session_stamp, the record has
            // its 13 required fields, 0 in the numeric fields after them, lang 1 and empty strings
            // in vk_id and ext_bundle_state. Any other error code is still logged and returned.
            if((error = reader.ReadU32(ref last_session_stamp)) != MetaIoError.None) { 
                if(error == MetaIoError.IndexOutOfRange)
                {
                    MetaHelper.LogWarn("Missing optional field'DataPlayer.last_session_stamp'");
                    return MetaIoError.None;
                }
                MetaHelper.LogError("Failed read 'DataPlayer.last_session_stamp', " + error);
                return error;
            }
            if((error = reader.ReadU32(ref total_sessions)) != MetaIoError.None) { 
                if(error == MetaIoError.IndexOutOfRange)
                {
                    MetaHelper.LogWarn("Missing optional field'DataPlayer.total_sessions'");
                    return MetaIoError.None;
                }
                MetaHelper.LogError("Failed read 'DataPlayer.total_sessions', " + error);
                return error;
            }
            if((error = reader.ReadU32(ref is_banned)) != MetaIoError.None) { 
                if(error == MetaIoError.IndexOutOfRange)
                {
                    MetaHelper.LogWarn("Missing optional field'DataPlayer.is_banned'");
                    return MetaIoError.None;
                }
                MetaHelper.LogError("Failed read 'DataPlayer.is_banned', " + error);
                return error;
            }
            // utc_delta is signed, so a negative offset survives the round trip through ReadI32.
            if((error = reader.ReadI32(ref utc_delta)) != MetaIoError.None) { 
                if(error == MetaIoError.IndexOutOfRange)
                {
                    MetaHelper.LogWarn("Missing optional field'DataPlayer.utc_delta'");
                    return MetaIoError.None;
                }
                MetaHelper.LogError("Failed read 'DataPlayer.utc_delta', " + error);
                return error;
            }
            // If lang is the first field missing, it stays at reset's 1; the read only replaces it
            // when a value is present.
            if((error = reader.ReadU32(ref lang)) != MetaIoError.None) { 
                if(error == MetaIoError.IndexOutOfRange)
                {
                    MetaHelper.LogWarn("Missing optional field'DataPlayer.lang'");
                    return MetaIoError.None;
                }
                MetaHelper.LogError("Failed read 'DataPlayer.lang', " + error);
                return error;
            }
            // If the array ends here, xp_new stays 0.0 while the fields before it, including lang,
            // hold their read values.
            if((error = reader.ReadDouble(ref xp_new)) != MetaIoError.None) { 
                if(error == MetaIoError.IndexOutOfRange)
                {
                    MetaHelper.LogWarn("Missing optional field'DataPlayer.xp_new'");
                    return MetaIoError.None;
                }
                MetaHelper.LogError("Failed read 'DataPlayer.xp_new', " + error);
                return error;
            }
            if((error = reader.ReadU32(ref bill_table_id)) != MetaIoError.None) { 
                if(error == MetaIoError.IndexOutOfRange)
                {
                    MetaHelper.LogWarn("Missing optional field'DataPlayer.bill_table_id'");
                    return MetaIoError.None;
                }
                MetaHelper.LogError("Failed read 'DataPlayer.bill_table_id', " + error);
                return error;
            }
            // vk_id and ext_bundle_state are optional strings; when missing they remain
            // string.Empty from reset, not null.
            if((error = reader.ReadString(ref vk_id)) != MetaIoError.None) { 
                if(error == MetaIoError.IndexOutOfRange)
                {
                    MetaHelper.LogWarn("Missing optional field'DataPlayer.vk_id'");
                    return MetaIoError.None;
                }
                MetaHelper.LogError("Failed read 'DataPlayer.vk_id', " + error);
                return error;
            }
            if((error = reader.ReadString(ref ext_bundle_state)) != MetaIoError.None) { 
                if(error == MetaIoError.IndexOutOfRange)
                {
                    MetaHelper.LogWarn("Missing optional field'DataPlayer.ext_bundle_state'");
                    return MetaIoError.None;
                }
                MetaHelper.LogError("Failed read 'DataPlayer.ext_bundle_state', " + error);
                return error;
            }
            if((error = reader.ReadU32(ref platform)) != MetaIoError.None) { 
                if(error == MetaIoError.IndexOutOfRange)
                {
                    MetaHelper.LogWarn("Missing optional field'DataPlayer.platform'");
                    return MetaIoError.None;
                }
                MetaHelper.LogError("Failed read 'DataPlayer.platform', " + error);
                return error;
            }
            if((error = reader.ReadU32(ref pvp_rating)) != MetaIoError.None) { 
                if(error == MetaIoError.IndexOutOfRange)
                {
                    MetaHelper.LogWarn("Missing optional field'DataPlayer.pvp_rating'");
                    return MetaIoError.None;
                }
                MetaHelper.LogError("Failed read 'DataPlayer.pvp_rating', " + error);
                return error;
            }
            if((error = reader.ReadU32(ref pvp_companion_id)) != MetaIoError.None) { 
                if(error == MetaIoError.IndexOutOfRange)
                {
                    MetaHelper.LogWarn("Missing optional field'DataPlayer.pvp_companion_id'");
                    return MetaIoError.None;
                }
                MetaHelper.LogError("Failed read 'DataPlayer.pvp_companion_id', " + error);
                return error;
            }
            // league and best_league are signed; a missing value leaves 0, which is the same as a
            // stored 0, so the two cases cannot be told apart after loading.
            if((error = reader.ReadI32(ref league)) != MetaIoError.None) { 
                if(error == MetaIoError.IndexOutOfRange)
                {
                    MetaHelper.LogWarn("Missing optional field'DataPlayer.league'");
                    return MetaIoError.None;
                }
                MetaHelper.LogError("Failed read 'DataPlayer.league', " + error);
                return error;
            }
            if((error = reader.ReadU32(ref best_pvp_rating)) != MetaIoError.None) { 
                if(error == MetaIoError.IndexOutOfRange)
                {
                    MetaHelper.LogWarn("Missing optional field'DataPlayer.best_pvp_rating'");
                    return MetaIoError.None;
                }
                MetaHelper.LogError("Failed read 'DataPlayer.best_pvp_rating', " + error);
                return error;
            }
            if((error = reader.ReadI32(ref best_league)) != MetaIoError.None) { 
                if(error == MetaIoError.IndexOutOfRange)
                {
                    MetaHelper.LogWarn("Missing optional field'DataPlayer.best_league'");
                    return MetaIoError.None;
                }
                MetaHelper.LogError("Failed read 'DataPlayer.best_league', " + error);
                return error;
            }
            // position_in_top is the last field: when it is present, the method falls through and
            // returns the None left in error by the final successful read.
            if((error = reader.ReadU32(ref position_in_top)) != MetaIoError.None) { 
                if(error == MetaIoError.IndexOutOfRange)
                {
                    MetaHelper.LogWarn("Missing optional field'DataPlayer.position_in_top'");
                    return MetaIoError.None;
                }
                MetaHelper.LogError("Failed read 'DataPlayer.position_in_top', " + error);
                return error;
            }
            return error;
        }

        /// <summary>
        /// Must match the count of writes in writeFields, because write uses it as the array
        /// length.
        /// </summary>
        public int getFieldsCount(){ return 29; }
        public UInt32 getPrimaryId(){ return id; }
    }
}
