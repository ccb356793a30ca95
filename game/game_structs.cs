/*
 * Defines the request and response messages passed over RPC, each implementing IMetaStruct with
 * the same lifecycle. reset() returns an instance to its defaults. copyFrom() first resets, then
 * copies each field, cloning list elements and nested structs so the two instances share no nested
 * objects. clone() builds a fresh instance and routes through copy(). write() wraps writeFields()
 * in an array sized by getFieldsCount(), and read() opens that array, calls readFields() and
 * closes it. readFields() resets and then reads fields in exactly the order writeFields() emits
 * them, so the two methods and getFieldsCount() form one wire layout that must change together.
 */
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
namespace game {
/// <summary>
/// Response holding three lists, players, equip_players and boosters, serialised in that order as
/// three nested arrays inside one outer array; on read, only boosters may be absent from the
/// stream.
/// </summary>
public class RPC_RSP_GET_ONLINE_PLAYERS_INFO : IMetaStruct {
    /// <summary>
    /// Holds the same number CLASS_ID() returns, so callers can get the id without an instance; the
    /// two literals are separate and must be edited together.
    /// </summary>
    public static uint STATIC_CLASS_ID = 255971555U;
        /// <summary>
        /// Lists start allocated, so Add calls work without a null check; the fields are public and
        /// a caller may still set them to null, which reset() repairs.
        /// </summary>
        public List<DataPlayer> players = new List<DataPlayer>();
        public List<DataItem> equip_players = new List<DataItem>();
        public List<DataBooster> boosters = new List<DataBooster>();

    /// <summary>
    /// Returns a literal equal to STATIC_CLASS_ID, not the field itself.
    /// </summary>
    public uint CLASS_ID() {return 255971555U;}
    public string CLASS_NAME() {return "RPC_RSP_GET_ONLINE_PLAYERS_INFO";}

    /// <summary>
    /// Afterwards every list is non-null and empty; the existing list objects are kept and cleared
    /// rather than replaced, so copyFrom and readFields can Add straight away.
    /// </summary>
    public void reset() {
        if (players == null)
            players = new List<DataPlayer>();
        players.Clear();
        if (equip_players == null)
            equip_players = new List<DataItem>();
        equip_players.Clear();
        if (boosters == null)
            boosters = new List<DataBooster>();
        boosters.Clear();
    }

    /// <summary>
    /// The cast throws InvalidCastException if other is a different IMetaStruct type; a null other
    /// passes the cast and then fails inside copyFrom on other.players.
    /// </summary>
    public virtual void copy(IMetaStruct other) {
        copyFrom((RPC_RSP_GET_ONLINE_PLAYERS_INFO)other);
    }

    /// <summary>
    /// Deep copy: each element is copied into a new DataPlayer, DataItem or DataBooster through its
    /// own copyFrom, so later edits to other's elements don't show here. A null list in other
    /// leaves the matching list here empty. Copying an instance onto itself empties its lists,
    /// because reset() clears them before the loops read them.
    /// </summary>
    public void copyFrom(RPC_RSP_GET_ONLINE_PLAYERS_INFO other) {
        reset();
        // The null test sits in the loop condition, so a null source list simply runs zero
        // iterations instead of throwing.
        for (int j= 0; other.players != null && j < other.players.Count; ++j) {
            DataPlayer i = new DataPlayer();
            i.copyFrom(other.players[j]);
            players.Add(i);
        }
        for (int j= 0; other.equip_players != null && j < other.equip_players.Count; ++j) {
            DataItem i = new DataItem();
            i.copyFrom(other.equip_players[j]);
            equip_players.Add(i);
        }
        for (int j= 0; other.boosters != null && j < other.boosters.Count; ++j) {
            DataBooster i = new DataBooster();
            i.copyFrom(other.boosters[j]);
            boosters.Add(i);
        }
    }

    /// <summary>
    /// Goes through the virtual copy() on a new instance, so the result is a deep copy built by
    /// copyFrom with no shared list elements.
    /// </summary>
    public virtual IMetaStruct clone() {
        RPC_RSP_GET_ONLINE_PLAYERS_INFO res = new RPC_RSP_GET_ONLINE_PLAYERS_INFO();
        res.copy(this);
        return res;
    }

    /// <summary>
    /// Outer array header carries getFieldsCount(), here 3, and holds the three field arrays. Any
    /// error is returned at once and EndArray is not reached, so the caller should treat the
    /// writer's state as incomplete.
    /// </summary>
    public virtual MetaIoError write(IDataWriter writer) {
        MetaIoError err = MetaIoError.NoError;
        err = writer.BeginArray(getFieldsCount());
        if (err != MetaIoError.NoError) return err;
        err = writeFields(writer);
        if (err != MetaIoError.NoError) return err;
        return writer.EndArray();
    }

    /// <summary>
    /// Each list becomes a nested array headed by its count; a null list is written as a
    /// zero-length array. Example: 2 players, no equipped items and 1 booster give three arrays of
    /// 2, 0 and 1 elements, each element written by its own write().
    /// </summary>
    public virtual MetaIoError writeFields(IDataWriter writer) {
        MetaIoError err = MetaIoError.NoError;
        // write field 'players'
        if ((err = writer.BeginArray(this.players != null ? this.players.Count : 0)) != MetaIoError.NoError) return err;
        // The same null guard as the count above keeps the header and the number of elements
        // written equal.
        for (int j= 0; this.players != null && j < this.players.Count; ++j) {
            if ((err = this.players[j].write(writer)) != MetaIoError.NoError) return err;
        }
        if ((err = writer.EndArray()) != MetaIoError.NoError) return err;
        // write field 'equip_players'
        if ((err = writer.BeginArray(this.equip_players != null ? this.equip_players.Count : 0)) != MetaIoError.NoError) return err;
        // Elements are DataItem structs written by their own write(), each adding its own nested
        // array.
        for (int j= 0; this.equip_players != null && j < this.equip_players.Count; ++j) {
            if ((err = this.equip_players[j].write(writer)) != MetaIoError.NoError) return err;
        }
        if ((err = writer.EndArray()) != MetaIoError.NoError) return err;
        // write field 'boosters'
        if ((err = writer.BeginArray(this.boosters != null ? this.boosters.Count : 0)) != MetaIoError.NoError) return err;
        // boosters is always written here, even though readFields accepts streams without it.
        for (int j= 0; this.boosters != null && j < this.boosters.Count; ++j) {
            if ((err = this.boosters[j].write(writer)) != MetaIoError.NoError) return err;
        }
        if ((err = writer.EndArray()) != MetaIoError.NoError) return err;
        return err;
    }

    /// <summary>
    /// Unlike readFields, this method does no logging; it only passes the error up.
    /// </summary>
    public virtual MetaIoError read(IDataReader reader) {
        MetaIoError err = MetaIoError.NoError;
        // read metastruct array
        err = reader.BeginArray();
        // A missing outer array (UnexpectedToken) is reported as UnexpectedEndOfFile; every other
        // error is returned unchanged.
        if (err != MetaIoError.NoError) return (err == MetaIoError.UnexpectedToken) ? MetaIoError.UnexpectedEndOfFile : err;
        err = readFields(reader);
        // On failure the outer EndArray is not consumed, so the reader stays mid-struct.
        if (err != MetaIoError.NoError) return err;
        err = reader.EndArray();
        if (err != MetaIoError.NoError) return err;
        return err;
    }

    /// <summary>
    /// reset() runs first, so any earlier contents are discarded even if reading fails; after a
    /// failure the lists hold only the elements read before the error. Each failing step is logged
    /// with the struct and field name before the error is returned.
    /// </summary>
    public virtual MetaIoError readFields(IDataReader reader) {
        MetaIoError err = MetaIoError.NoError;
        reset();
        // read field 'players'
        if ((err = reader.BeginArray()) != MetaIoError.NoError) { MetaHelper.LogError("Failed read 'RPC_RSP_GET_ONLINE_PLAYERS_INFO.players.BeginArray', " + err) ; return err; };
        {
            int arraySize = 0;
            // Asks the reader how many elements the array just opened holds; the elements
            // themselves are then read one by one.
            err = reader.GetArraySize(ref arraySize);
            if (err != MetaIoError.NoError) return err;
            // Capacity is only ever raised, to the announced size, so the Adds below don't regrow
            // the list; a size of 0 or less leaves it untouched.
            if (players.Capacity < arraySize)
                players.Capacity = arraySize;
            // Post-decrement tests the old value: a size of 3 tests 3, 2 and 1, reads three
            // elements and stops when 0 is tested; a negative size runs no iterations.
            while(arraySize-- > 0) {
                DataPlayer element = new DataPlayer();
                // An element that fails to read is not added, and reading stops here.
                if ((err = element.read(reader)) != MetaIoError.NoError) { MetaHelper.LogError("Failed read 'RPC_RSP_GET_ONLINE_PLAYERS_INFO.players.[]', " + err) ; return err; };
                players.Add(element);
            }
        }
        if ((err = reader.EndArray()) != MetaIoError.NoError) { MetaHelper.LogError("Failed read 'RPC_RSP_GET_ONLINE_PLAYERS_INFO.players.EndArray', " + err) ; return err; };
        // read field 'equip_players'
        if ((err = reader.BeginArray()) != MetaIoError.NoError) { MetaHelper.LogError("Failed read 'RPC_RSP_GET_ONLINE_PLAYERS_INFO.equip_players.BeginArray', " + err) ; return err; };
        {
            int arraySize = 0;
            err = reader.GetArraySize(ref arraySize);
            if (err != MetaIoError.NoError) return err;
            // Same capacity rule as for players, applied to equip_players.
            if (equip_players.Capacity < arraySize)
                equip_players.Capacity = arraySize;
            while(arraySize-- > 0) {
                DataItem element = new DataItem();
                if ((err = element.read(reader)) != MetaIoError.NoError) { MetaHelper.LogError("Failed read 'RPC_RSP_GET_ONLINE_PLAYERS_INFO.equip_players.[]', " + err) ; return err; };
                equip_players.Add(element);
            }
        }
        if ((err = reader.EndArray()) != MetaIoError.NoError) { MetaHelper.LogError("Failed read 'RPC_RSP_GET_ONLINE_PLAYERS_INFO.equip_players.EndArray', " + err) ; return err; };
        // read optional field 'boosters'
        if ((err = reader.BeginArray()) != MetaIoError.NoError) {
            if (err == MetaIoError.UnexpectedToken) {
                MetaHelper.LogWarn("Missing optional field'RPC_RSP_GET_ONLINE_PLAYERS_INFO.boosters.BeginArray'");
                return MetaIoError.NoError;
            }
            MetaHelper.LogError("Failed read 'RPC_RSP_GET_ONLINE_PLAYERS_INFO.boosters.BeginArray', " + err) ; return err;
        };
        {
            int arraySize = 0;
            err = reader.GetArraySize(ref arraySize);
            if (err != MetaIoError.NoError) return err;
            // Same capacity rule again, for boosters.
            if (boosters.Capacity < arraySize)
                boosters.Capacity = arraySize;
            while(arraySize-- > 0) {
                DataBooster element = new DataBooster();
                if ((err = element.read(reader)) != MetaIoError.NoError) { MetaHelper.LogError("Failed read 'RPC_RSP_GET_ONLINE_PLAYERS_INFO.boosters.[]', " + err) ; return err; };
                boosters.Add(element);
            }
        }
        // After the last field err is NoError, so the return below reports success.
        if ((err = reader.EndArray()) != MetaIoError.NoError) { MetaHelper.LogError("Failed read 'RPC_RSP_GET_ONLINE_PLAYERS_INFO.boosters.EndArray', " + err) ; return err; };
        return err;
    }

    /// <summary>
    /// Must equal the number of fields writeFields() emits, here 3, because write() uses it as the
    /// outer array size.
    /// </summary>
    public virtual int getFieldsCount() { return 3; }

}
} // namespace game

namespace game {
/// <summary>
/// Request carrying a single string, ticket, encoded as a one-element array.
/// </summary>
public class RPC_REQ_IS_MY_WORLD_BANNED : IMetaStruct {
    public static uint STATIC_CLASS_ID = 67502227U;
        /// <summary>
        /// Defaults to the empty string, and reset() restores it; copyFrom assigns the same string
        /// reference, which is harmless because .NET strings are immutable.
        /// </summary>
        public string ticket = string.Empty;

    public uint CLASS_ID() {return 67502227U;}
    public string CLASS_NAME() {return "RPC_REQ_IS_MY_WORLD_BANNED";}

    public void reset() {
        this.ticket = string.Empty;
    }

    /// <summary>
    /// Same cast rule as the other structs: a different IMetaStruct type throws
    /// InvalidCastException.
    /// </summary>
    public virtual void copy(IMetaStruct other) {
        copyFrom((RPC_REQ_IS_MY_WORLD_BANNED)other);
    }

    /// <summary>
    /// Nothing here is nested, so resetting and assigning the one field makes a full copy.
    /// </summary>
    public void copyFrom(RPC_REQ_IS_MY_WORLD_BANNED other) {
        reset();
        this.ticket = other.ticket;
    }

    public virtual IMetaStruct clone() {
        RPC_REQ_IS_MY_WORLD_BANNED res = new RPC_REQ_IS_MY_WORLD_BANNED();
        res.copy(this);
        return res;
    }

    /// <summary>
    /// Writes a one-entry outer array holding the ticket string.
    /// </summary>
    public virtual MetaIoError write(IDataWriter writer) {
        MetaIoError err = MetaIoError.NoError;
        err = writer.BeginArray(getFieldsCount());
        if (err != MetaIoError.NoError) return err;
        err = writeFields(writer);
        if (err != MetaIoError.NoError) return err;
        return writer.EndArray();
    }

    /// <summary>
    /// The only field, written with WriteString.
    /// </summary>
    public virtual MetaIoError writeFields(IDataWriter writer) {
        MetaIoError err = MetaIoError.NoError;
        // write field 'ticket'
        if ((err = writer.WriteString(this.ticket)) != MetaIoError.NoError) return err;
        return err;
    }

    public virtual MetaIoError read(IDataReader reader) {
        MetaIoError err = MetaIoError.NoError;
        // read metastruct array
        err = reader.BeginArray();
        // Same mapping of UnexpectedToken to UnexpectedEndOfFile as the other read() methods.
        if (err != MetaIoError.NoError) return (err == MetaIoError.UnexpectedToken) ? MetaIoError.UnexpectedEndOfFile : err;
        err = readFields(reader);
        if (err != MetaIoError.NoError) return err;
        err = reader.EndArray();
        if (err != MetaIoError.NoError) return err;
        return err;
    }

    /// <summary>
    /// ReadString fills ticket through ref, overwriting the empty value set by reset().
    /// </summary>
    public virtual MetaIoError readFields(IDataReader reader) {
        MetaIoError err = MetaIoError.NoError;
        reset();
        // read field 'ticket'
        if ((err = reader.ReadString(ref ticket)) != MetaIoError.NoError) { MetaHelper.LogError("Failed read 'RPC_REQ_IS_MY_WORLD_BANNED.ticket', " + err) ; return err; };
        return err;
    }

    /// <summary>
    /// One field, matching the single WriteString in writeFields().
    /// </summary>
    public virtual int getFieldsCount() { return 1; }

}
} // namespace game

namespace game {
/// <summary>
/// Response holding one unsigned 32-bit value, banned, which is 0 after construction or reset().
/// </summary>
public class RPC_RSP_IS_MY_WORLD_BANNED : IMetaStruct {
    public static uint STATIC_CLASS_ID = 213396735U;
        /// <summary>
        /// Written and read as a U32, so the full uint range passes through unchanged.
        /// </summary>
        public uint banned = (uint)0;

    public uint CLASS_ID() {return 213396735U;}
    public string CLASS_NAME() {return "RPC_RSP_IS_MY_WORLD_BANNED";}

    public void reset() {
        this.banned = (uint)0;
    }

    public virtual void copy(IMetaStruct other) {
        copyFrom((RPC_RSP_IS_MY_WORLD_BANNED)other);
    }

    /// <summary>
    /// Plain value copy; reset() first is redundant here but keeps the pattern shared by all the
    /// structs.
    /// </summary>
    public void copyFrom(RPC_RSP_IS_MY_WORLD_BANNED other) {
        reset();
        this.banned = other.banned;
    }

    public virtual IMetaStruct clone() {
        RPC_RSP_IS_MY_WORLD_BANNED res = new RPC_RSP_IS_MY_WORLD_BANNED();
        res.copy(this);
        return res;
    }

    /// <summary>
    /// Writes a one-entry outer array holding the U32.
    /// </summary>
    public virtual MetaIoError write(IDataWriter writer) {
        MetaIoError err = MetaIoError.NoError;
        err = writer.BeginArray(getFieldsCount());
        if (err != MetaIoError.NoError) return err;
        err = writeFields(writer);
        if (err != MetaIoError.NoError) return err;
        return writer.EndArray();
    }

    public virtual MetaIoError writeFields(IDataWriter writer) {
        MetaIoError err = MetaIoError.NoError;
        // write field 'banned'
        if ((err = writer.WriteU32(this.banned)) != MetaIoError.NoError) return err;
        return err;
    }

    /// <summary>
    /// Same wrapper pattern: outer BeginArray, readFields, then EndArray.
    /// </summary>
    public virtual MetaIoError read(IDataReader reader) {
        MetaIoError err = MetaIoError.NoError;
        // read metastruct array
        err = reader.BeginArray();
        if (err != MetaIoError.NoError) return (err == MetaIoError.UnexpectedToken) ? MetaIoError.UnexpectedEndOfFile : err;
        err = readFields(reader);
        if (err != MetaIoError.NoError) return err;
        err = reader.EndArray();
        if (err != MetaIoError.NoError) return err;
        return err;
    }

    /// <summary>
    /// If ReadU32 fails, an error is logged and returned; what banned then holds depends on the
    /// reader.
    /// </summary>
    public virtual MetaIoError readFields(IDataReader reader) {
        MetaIoError err = MetaIoError.NoError;
        reset();
        // read field 'banned'
        if ((err = reader.ReadU32(ref banned)) != MetaIoError.NoError) { MetaHelper.LogError("Failed read 'RPC_RSP_IS_MY_WORLD_BANNED.banned', " + err) ; return err; };
        return err;
    }

    /// <summary>
    /// One field, the U32 banned.
    /// </summary>
    public virtual int getFieldsCount() { return 1; }

}
} // namespace game

namespace game {
/// <summary>
/// Request with a ticket string followed by a nested NetChatMsg; the message is written inline by
/// its own write(), as a nested array after the string.
/// </summary>
public class RPC_REQ_REPORT_ABUSE : IMetaStruct {
    public static uint STATIC_CLASS_ID = 192068881U;
        public string ticket = string.Empty;
        /// <summary>
        /// Allocated at construction so reset() and readFields can call into it without a null
        /// check; reset() recreates it if a caller set it to null.
        /// </summary>
        public NetChatMsg msg = new NetChatMsg();

    public uint CLASS_ID() {return 192068881U;}
    public string CLASS_NAME() {return "RPC_REQ_REPORT_ABUSE";}

    /// <summary>
    /// Keeps the existing NetChatMsg object and resets it in place rather than replacing it.
    /// </summary>
    public void reset() {
        this.ticket = string.Empty;
        if (this.msg == null)
            this.msg = new NetChatMsg();
        this.msg.reset();
    }

    public virtual void copy(IMetaStruct other) {
        copyFrom((RPC_REQ_REPORT_ABUSE)other);
    }

    /// <summary>
    /// Copies into this instance's own msg, which reset() has just made non-null, so the two
    /// requests never share a NetChatMsg object.
    /// </summary>
    public void copyFrom(RPC_REQ_REPORT_ABUSE other) {
        reset();
        this.ticket = other.ticket;
        this.msg.copyFrom(other.msg);
    }

    public virtual IMetaStruct clone() {
        RPC_REQ_REPORT_ABUSE res = new RPC_REQ_REPORT_ABUSE();
        res.copy(this);
        return res;
    }

    /// <summary>
    /// Outer array size is 2, covering the ticket and the nested message.
    /// </summary>
    public virtual MetaIoError write(IDataWriter writer) {
        MetaIoError err = MetaIoError.NoError;
        err = writer.BeginArray(getFieldsCount());
        if (err != MetaIoError.NoError) return err;
        err = writeFields(writer);
        if (err != MetaIoError.NoError) return err;
        return writer.EndArray();
    }

    /// <summary>
    /// Order is ticket first, then msg; readFields reads them in the same order.
    /// </summary>
    public virtual MetaIoError writeFields(IDataWriter writer) {
        MetaIoError err = MetaIoError.NoError;
        // write field 'ticket'
        if ((err = writer.WriteString(this.ticket)) != MetaIoError.NoError) return err;
        // write metastruct 'msg'
        if ((err = this.msg.write(writer)) != MetaIoError.NoError) return err;
        return err;
    }

    /// <summary>
    /// The outer array must be present; a missing one is reported as UnexpectedEndOfFile.
    /// </summary>
    public virtual MetaIoError read(IDataReader reader) {
        MetaIoError err = MetaIoError.NoError;
        // read metastruct array
        err = reader.BeginArray();
        if (err != MetaIoError.NoError) return (err == MetaIoError.UnexpectedToken) ? MetaIoError.UnexpectedEndOfFile : err;
        err = readFields(reader);
        if (err != MetaIoError.NoError) return err;
        err = reader.EndArray();
        if (err != MetaIoError.NoError) return err;
        return err;
    }

    /// <summary>
    /// msg.read fills the object reset() has just reset, so no new NetChatMsg is created during a
    /// read.
    /// </summary>
    public virtual MetaIoError readFields(IDataReader reader) {
        MetaIoError err = MetaIoError.NoError;
        reset();
        // read field 'ticket'
        if ((err = reader.ReadString(ref ticket)) != MetaIoError.NoError) { MetaHelper.LogError("Failed read 'RPC_REQ_REPORT_ABUSE.ticket', " + err) ; return err; };
        // read metastruct 'msg'
        if ((err = msg.read(reader)) != MetaIoError.NoError) { MetaHelper.LogError("Failed read 'RPC_REQ_REPORT_ABUSE.msg', " + err) ; return err; };
        return err;
    }

    /// <summary>
    /// Two fields: the string and the nested struct, which counts as one field even though it
    /// writes an array of its own.
    /// </summary>
    public virtual int getFieldsCount() { return 2; }

}
} // namespace game

namespace game {
/// <summary>
/// Response with no fields: write() emits an outer array of size 0, and read() only checks that an
/// array opens and closes.
/// </summary>
public class RPC_RSP_REPORT_ABUSE : IMetaStruct {
    public static uint STATIC_CLASS_ID = 15013850U;

    public uint CLASS_ID() {return 15013850U;}
    public string CLASS_NAME() {return "RPC_RSP_REPORT_ABUSE";}

    /// <summary>
    /// Nothing to clear; copyFrom and readFields still call it so every struct follows the same
    /// pattern.
    /// </summary>
    public void reset() {
    }

    public virtual void copy(IMetaStruct other) {
        copyFrom((RPC_RSP_REPORT_ABUSE)other);
    }

    /// <summary>
    /// With no fields, copying only casts and runs the empty reset().
    /// </summary>
    public void copyFrom(RPC_RSP_REPORT_ABUSE other) {
        reset();
    }

    public virtual IMetaStruct clone() {
        RPC_RSP_REPORT_ABUSE res = new RPC_RSP_REPORT_ABUSE();
        res.copy(this);
        return res;
    }

    /// <summary>
    /// Still writes an empty array rather than nothing, so a reader expecting an outer array finds
    /// one.
    /// </summary>
    public virtual MetaIoError write(IDataWriter writer) {
        MetaIoError err = MetaIoError.NoError;
        err = writer.BeginArray(getFieldsCount());
        if (err != MetaIoError.NoError) return err;
        err = writeFields(writer);
        if (err != MetaIoError.NoError) return err;
        return writer.EndArray();
    }

    /// <summary>
    /// No fields, so nothing is written between the outer BeginArray and EndArray.
    /// </summary>
    public virtual MetaIoError writeFields(IDataWriter writer) {
        MetaIoError err = MetaIoError.NoError;
        return err;
    }

    /// <summary>
    /// An input with no outer array fails with UnexpectedEndOfFile even though no fields follow.
    /// </summary>
    public virtual MetaIoError read(IDataReader reader) {
        MetaIoError err = MetaIoError.NoError;
        // read metastruct array
        err = reader.BeginArray();
        if (err != MetaIoError.NoError) return (err == MetaIoError.UnexpectedToken) ? MetaIoError.UnexpectedEndOfFile : err;
        err = readFields(reader);
        if (err != MetaIoError.NoError) return err;
        err = reader.EndArray();
        if (err != MetaIoError.NoError) return err;
        return err;
    }

    public virtual MetaIoError readFields(IDataReader reader) {
        MetaIoError err = MetaIoError.NoError;
        reset();
        return err;
    }

    /// <summary>
    /// Zero fields, so the outer array header written by write() is 0.
    /// </summary>
    public virtual int getFieldsCount() { return 0; }

}
} // namespace game

namespace game {
/// <summary>
/// Request with a ticket string and a U32 level, written in that order.
/// </summary>
public class RPC_REQ_VK_NOTIFY_EVENT : IMetaStruct {
    public static uint STATIC_CLASS_ID = 224988032U;
        public string ticket = string.Empty;
        /// <summary>
        /// Starts at 0, and reset() sets it back to 0.
        /// </summary>
        public uint level = (uint)0;

    public uint CLASS_ID() {return 224988032U;}
    public string CLASS_NAME() {return "RPC_REQ_VK_NOTIFY_EVENT";}

    public void reset() {
        this.ticket = string.Empty;
        this.level = (uint)0;
    }

    public virtual void copy(IMetaStruct other) {
        copyFrom((RPC_REQ_VK_NOTIFY_EVENT)other);
    }

    /// <summary>
    /// Both fields are immutable or value types, so assignment makes a full copy.
    /// </summary>
    public void copyFrom(RPC_REQ_VK_NOTIFY_EVENT other) {
        reset();
        this.ticket = other.ticket;
        this.level = other.level;
    }

    public virtual IMetaStruct clone() {
        RPC_REQ_VK_NOTIFY_EVENT res = new RPC_REQ_VK_NOTIFY_EVENT();
        res.copy(this);
        return res;
    }

    /// <summary>
    /// Outer array size is 2, one slot per field.
    /// </summary>
    public virtual MetaIoError write(IDataWriter writer) {
        MetaIoError err = MetaIoError.NoError;
        err = writer.BeginArray(getFieldsCount());
        if (err != MetaIoError.NoError) return err;
        err = writeFields(writer);
        if (err != MetaIoError.NoError) return err;
        return writer.EndArray();
    }

    /// <summary>
    /// ticket is written before level; readFields reads them in the same order.
    /// </summary>
    public virtual MetaIoError writeFields(IDataWriter writer) {
        MetaIoError err = MetaIoError.NoError;
        // write field 'ticket'
        if ((err = writer.WriteString(this.ticket)) != MetaIoError.NoError) return err;
        // write field 'level'
        if ((err = writer.WriteU32(this.level)) != MetaIoError.NoError) return err;
        return err;
    }

    /// <summary>
    /// Same outer-array check and error mapping as every other read().
    /// </summary>
    public virtual MetaIoError read(IDataReader reader) {
        MetaIoError err = MetaIoError.NoError;
        // read metastruct array
        err = reader.BeginArray();
        if (err != MetaIoError.NoError) return (err == MetaIoError.UnexpectedToken) ? MetaIoError.UnexpectedEndOfFile : err;
        err = readFields(reader);
        if (err != MetaIoError.NoError) return err;
        err = reader.EndArray();
        if (err != MetaIoError.NoError) return err;
        return err;
    }

    /// <summary>
    /// A failure on ticket returns before level is read, leaving level at the 0 set by reset().
    /// </summary>
    public virtual MetaIoError readFields(IDataReader reader) {
        MetaIoError err = MetaIoError.NoError;
        reset();
        // read field 'ticket'
        if ((err = reader.ReadString(ref ticket)) != MetaIoError.NoError) { MetaHelper.LogError("Failed read 'RPC_REQ_VK_NOTIFY_EVENT.ticket', " + err) ; return err; };
        // read field 'level'
        if ((err = reader.ReadU32(ref level)) != MetaIoError.NoError) { MetaHelper.LogError("Failed read 'RPC_REQ_VK_NOTIFY_EVENT.level', " + err) ; return err; };
        return err;
    }

    /// <summary>
    /// Two fields, matching the two writes in writeFields().
    /// </summary>
    public virtual int getFieldsCount() { return 2; }

}
} // namespace game

namespace game {
/// <summary>
/// Another field-less response, encoded as an empty outer array.
/// </summary>
public class RPC_RSP_VK_NOTIFY_EVENT : IMetaStruct {
    public static uint STATIC_CLASS_ID = 168829022U;

    public uint CLASS_ID() {return 168829022U;}
    public string CLASS_NAME() {return "RPC_RSP_VK_NOTIFY_EVENT";}

    /// <summary>
    /// Nothing to clear.
    /// </summary>
    public void reset() {
    }

    public virtual void copy(IMetaStruct other) {
        copyFrom((RPC_RSP_VK_NOTIFY_EVENT)other);
    }

    /// <summary>
    /// Copying only casts and runs the empty reset().
    /// </summary>
    public void copyFrom(RPC_RSP_VK_NOTIFY_EVENT other) {
        reset();
    }

    public virtual IMetaStruct clone() {
        RPC_RSP_VK_NOTIFY_EVENT res = new RPC_RSP_VK_NOTIFY_EVENT();
        res.copy(this);
        return res;
    }

    /// <summary>
    /// Writes an outer array of size 0.
    /// </summary>
    public virtual MetaIoError write(IDataWriter writer) {
        MetaIoError err = MetaIoError.NoError;
        err = writer.BeginArray(getFieldsCount());
        if (err != MetaIoError.NoError) return err;
        err = writeFields(writer);
        if (err != MetaIoError.NoError) return err;
        return writer.EndArray();
    }

    /// <summary>
    /// No fields to write.
    /// </summary>
    public virtual MetaIoError writeFields(IDataWriter writer) {
        MetaIoError err = MetaIoError.NoError;
        return err;
    }

    /// <summary>
    /// The outer array is still required on read.
    /// </summary>
    public virtual MetaIoError read(IDataReader reader) {
        MetaIoError err = MetaIoError.NoError;
        // read metastruct array
        err = reader.BeginArray();
        if (err != MetaIoError.NoError) return (err == MetaIoError.UnexpectedToken) ? MetaIoError.UnexpectedEndOfFile : err;
        err = readFields(reader);
        if (err != MetaIoError.NoError) return err;
        err = reader.EndArray();
        if (err != MetaIoError.NoError) return err;
        return err;
    }

    /// <summary>
    /// reset() has nothing to clear, so this always returns NoError.
    /// </summary>
    public virtual MetaIoError readFields(IDataReader reader) {
        MetaIoError err = MetaIoError.NoError;
        reset();
        return err;
    }

    /// <summary>
    /// Zero fields.
    /// </summary>
    public virtual int getFieldsCount() { return 0; }

}
} // namespace game

namespace game {
/// <summary>
/// Request with a ticket string and a list of DataGameTrack items, written as a string followed by
/// a nested array.
/// </summary>
public class RPC_REQ_SAVE_GAME_TRACK : IMetaStruct {
    public static uint STATIC_CLASS_ID = 53511587U;
        public string ticket = string.Empty;
        /// <summary>
        /// Allocated at construction; reset() reallocates it if it was set to null.
        /// </summary>
        public List<DataGameTrack> items = new List<DataGameTrack>();

    public uint CLASS_ID() {return 53511587U;}
    public string CLASS_NAME() {return "RPC_REQ_SAVE_GAME_TRACK";}

    /// <summary>
    /// Clears ticket and empties the list, keeping the list object.
    /// </summary>
    public void reset() {
        this.ticket = string.Empty;
        if (items == null)
            items = new List<DataGameTrack>();
        items.Clear();
    }

    public virtual void copy(IMetaStruct other) {
        copyFrom((RPC_REQ_SAVE_GAME_TRACK)other);
    }

    /// <summary>
    /// Each track is cloned into a new DataGameTrack through its own copyFrom, so the lists share
    /// no elements; a null source list gives an empty list here.
    /// </summary>
    public void copyFrom(RPC_REQ_SAVE_GAME_TRACK other) {
        reset();
        this.ticket = other.ticket;
        // The null test is in the loop condition, so a null source list copies nothing.
        for (int j= 0; other.items != null && j < other.items.Count; ++j) {
            DataGameTrack i = new DataGameTrack();
            i.copyFrom(other.items[j]);
            items.Add(i);
        }
    }

    /// <summary>
    /// Deep copy via copy() on a new instance.
    /// </summary>
    public virtual IMetaStruct clone() {
        RPC_REQ_SAVE_GAME_TRACK res = new RPC_REQ_SAVE_GAME_TRACK();
        res.copy(this);
        return res;
    }

    /// <summary>
    /// Outer array size 2: the ticket and the items array.
    /// </summary>
    public virtual MetaIoError write(IDataWriter writer) {
        MetaIoError err = MetaIoError.NoError;
        err = writer.BeginArray(getFieldsCount());
        if (err != MetaIoError.NoError) return err;
        err = writeFields(writer);
        if (err != MetaIoError.NoError) return err;
        return writer.EndArray();
    }

    /// <summary>
    /// items is written as a nested array headed by its count, 0 when the list is null or empty;
    /// each element writes itself.
    /// </summary>
    public virtual MetaIoError writeFields(IDataWriter writer) {
        MetaIoError err = MetaIoError.NoError;
        // write field 'ticket'
        if ((err = writer.WriteString(this.ticket)) != MetaIoError.NoError) return err;
        // write field 'items'
        if ((err = writer.BeginArray(this.items != null ? this.items.Count : 0)) != MetaIoError.NoError) return err;
        // The null guard matches the count written in the header above.
        for (int j= 0; this.items != null && j < this.items.Count; ++j) {
            if ((err = this.items[j].write(writer)) != MetaIoError.NoError) return err;
        }
        if ((err = writer.EndArray()) != MetaIoError.NoError) return err;
        return err;
    }

    /// <summary>
    /// The outer array must be present.
    /// </summary>
    public virtual MetaIoError read(IDataReader reader) {
        MetaIoError err = MetaIoError.NoError;
        // read metastruct array
        err = reader.BeginArray();
        if (err != MetaIoError.NoError) return (err == MetaIoError.UnexpectedToken) ? MetaIoError.UnexpectedEndOfFile : err;
        err = readFields(reader);
        if (err != MetaIoError.NoError) return err;
        err = reader.EndArray();
        if (err != MetaIoError.NoError) return err;
        return err;
    }

    /// <summary>
    /// reset() empties items before reading, so a partial read leaves only the tracks read before
    /// the error.
    /// </summary>
    public virtual MetaIoError readFields(IDataReader reader) {
        MetaIoError err = MetaIoError.NoError;
        reset();
        // read field 'ticket'
        if ((err = reader.ReadString(ref ticket)) != MetaIoError.NoError) { MetaHelper.LogError("Failed read 'RPC_REQ_SAVE_GAME_TRACK.ticket', " + err) ; return err; };
        // read field 'items'
        if ((err = reader.BeginArray()) != MetaIoError.NoError) { MetaHelper.LogError("Failed read 'RPC_REQ_SAVE_GAME_TRACK.items.BeginArray', " + err) ; return err; };
        {
            int arraySize = 0;
            // The element count of the items array just opened.
            err = reader.GetArraySize(ref arraySize);
            if (err != MetaIoError.NoError) return err;
            // Capacity is raised at most once to the announced size; a size of 0 or less leaves it
            // as is.
            if (items.Capacity < arraySize)
                items.Capacity = arraySize;
            // Reads exactly arraySize elements: a size of 2 tests 2 and 1, reads two tracks, then
            // stops at 0.
            while(arraySize-- > 0) {
                DataGameTrack element = new DataGameTrack();
                // A failed element is logged and not added.
                if ((err = element.read(reader)) != MetaIoError.NoError) { MetaHelper.LogError("Failed read 'RPC_REQ_SAVE_GAME_TRACK.items.[]', " + err) ; return err; };
                items.Add(element);
            }
        }
        // The closing array marker for items must follow the last element.
        if ((err = reader.EndArray()) != MetaIoError.NoError) { MetaHelper.LogError("Failed read 'RPC_REQ_SAVE_GAME_TRACK.items.EndArray', " + err) ; return err; };
        return err;
    }

    /// <summary>
    /// Two fields: ticket and the items array.
    /// </summary>
    public virtual int getFieldsCount() { return 2; }

}
} // namespace game

namespace game {
/// <summary>
/// Response holding one U32 named error, 0 after construction or reset().
/// </summary>
public class RPC_RSP_SAVE_GAME_TRACK : IMetaStruct {
    public static uint STATIC_CLASS_ID = 71937661U;
        public uint error = (uint)0;

    public uint CLASS_ID() {return 71937661U;}
    public string CLASS_NAME() {return "RPC_RSP_SAVE_GAME_TRACK";}

    /// <summary>
    /// Returns error to 0.
    /// </summary>
    public void reset() {
        this.error = (uint)0;
    }

    public virtual void copy(IMetaStruct other) {
        copyFrom((RPC_RSP_SAVE_GAME_TRACK)other);
    }

    /// <summary>
    /// Plain value copy of the one field.
    /// </summary>
    public void copyFrom(RPC_RSP_SAVE_GAME_TRACK other) {
        reset();
        this.error = other.error;
    }

    public virtual IMetaStruct clone() {
        RPC_RSP_SAVE_GAME_TRACK res = new RPC_RSP_SAVE_GAME_TRACK();
        res.copy(this);
        return res;
    }

    /// <summary>
    /// Writes a one-entry outer array holding the U32.
    /// </summary>
    public virtual MetaIoError write(IDataWriter writer) {
        MetaIoError err = MetaIoError.NoError;
        err = writer.BeginArray(getFieldsCount());
        if (err != MetaIoError.NoError) return err;
        err = writeFields(writer);
        if (err != MetaIoError.NoError) return err;
        return writer.EndArray();
    }

    /// <summary>
    /// The single field, written with WriteU32 to match ReadU32 below.
    /// </summary>
    public virtual MetaIoError writeFields(IDataWriter writer) {
        MetaIoError err = MetaIoError.NoError;
        // write field 'error'
        if ((err = writer.WriteU32(this.error)) != MetaIoError.NoError) return err;
        return err;
    }

    /// <summary>
    /// Same outer-array wrapper as the other structs.
    /// </summary>
    public virtual MetaIoError read(IDataReader reader) {
        MetaIoError err = MetaIoError.NoError;
        // read metastruct array
        err = reader.BeginArray();
        if (err != MetaIoError.NoError) return (err == MetaIoError.UnexpectedToken) ? MetaIoError.UnexpectedEndOfFile : err;
        err = readFields(reader);
        if (err != MetaIoError.NoError) return err;
        err = reader.EndArray();
        if (err != MetaIoError.NoError) return err;
        return err;
    }

    /// <summary>
    /// A failed ReadU32 is logged and returned.
    /// </summary>
    public virtual MetaIoError readFields(IDataReader reader) {
        MetaIoError err = MetaIoError.NoError;
        reset();
        // read field 'error'
        if ((err = reader.ReadU32(ref error)) != MetaIoError.NoError) { MetaHelper.LogError("Failed read 'RPC_RSP_SAVE_GAME_TRACK.error', " + err) ; return err; };
        return err;
    }

    /// <summary>
    /// One field.
    /// </summary>
    public virtual int getFieldsCount() { return 1; }

}
} // namespace game

namespace game {
/// <summary>
/// Request with a single ticket string, the same layout as RPC_REQ_IS_MY_WORLD_BANNED.
/// </summary>
public class RPC_REQ_REGISTER_IAP : IMetaStruct {
    public static uint STATIC_CLASS_ID = 115069781U;
        /// <summary>
        /// Defaults to the empty string.
        /// </summary>
        public string ticket = string.Empty;

    public uint CLASS_ID() {return 115069781U;}
    public string CLASS_NAME() {return "RPC_REQ_REGISTER_IAP";}

    public void reset() {
        this.ticket = string.Empty;
    }

    public virtual void copy(IMetaStruct other) {
        copyFrom((RPC_REQ_REGISTER_IAP)other);
    }

    /// <summary>
    /// A single string assignment completes the copy.
    /// </summary>
    public void copyFrom(RPC_REQ_REGISTER_IAP other) {
        reset();
        this.ticket = other.ticket;
    }

    /// <summary>
    /// Returns a new instance filled through copy().
    /// </summary>
    public virtual IMetaStruct clone() {
        RPC_REQ_REGISTER_IAP res = new RPC_REQ_REGISTER_IAP();
        res.copy(this);
        return res;
    }

    /// <summary>
    /// write() emits no class id, so for the same ticket its output has the same shape as
    /// RPC_REQ_IS_MY_WORLD_BANNED; only CLASS_ID() and CLASS_NAME() tell them apart.
    /// </summary>
    public virtual MetaIoError write(IDataWriter writer) {
        MetaIoError err = MetaIoError.NoError;
        err = writer.BeginArray(getFieldsCount());
        if (err != MetaIoError.NoError) return err;
        err = writeFields(writer);
        if (err != MetaIoError.NoError) return err;
        return writer.EndArray();
    }

    /// <summary>
    /// The one field, ticket.
    /// </summary>
    public virtual MetaIoError writeFields(IDataWriter writer) {
        MetaIoError err = MetaIoError.NoError;
        // write field 'ticket'
        if ((err = writer.WriteString(this.ticket)) != MetaIoError.NoError) return err;
        return err;
    }

    /// <summary>
    /// A missing outer array is reported as UnexpectedEndOfFile.
    /// </summary>
    public virtual MetaIoError read(IDataReader reader) {
        MetaIoError err = MetaIoError.NoError;
        // read metastruct array
        err = reader.BeginArray();
        if (err != MetaIoError.NoError) return (err == MetaIoError.UnexpectedToken) ? MetaIoError.UnexpectedEndOfFile : err;
        err = readFields(reader);
        if (err != MetaIoError.NoError) return err;
        err = reader.EndArray();
        if (err != MetaIoError.NoError) return err;
        return err;
    }

    /// <summary>
    /// ticket is emptied by reset() and then filled by ReadString through ref.
    /// </summary>
    public virtual MetaIoError readFields(IDataReader reader) {
        MetaIoError err = MetaIoError.NoError;
        reset();
        // read field 'ticket'
        if ((err = reader.ReadString(ref ticket)) != MetaIoError.NoError) { MetaHelper.LogError("Failed read 'RPC_REQ_REGISTER_IAP.ticket', " + err) ; return err; };
        return err;
    }

    /// <summary>
    /// One field, matching writeFields().
    /// </summary>
    public virtual int getFieldsCount() { return 1; }

}
} // namespace game
