/*
 * Defines request and response message types that share one IMetaStruct pattern: a class ID and
 * name, public fields, reset, deep copy, clone, and array-framed serialization through IDataWriter
 * and IDataReader. Writing opens an outer array sized by getFieldsCount, emits each field in
 * declaration order through writeFields, then closes the array. Reading mirrors that order, with
 * read wrapping readFields. Every serialization step returns a MetaIoError, and the first result
 * other than NO_ERROR stops the operation and is passed back. Lists travel as nested arrays.
 * copyFrom and readFields both call reset before filling fields, so earlier contents never mix
 * with new ones.
 */
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
    /// <summary>
    /// Response with three lists written in order: players, equip_players, boosters. Only boosters
    /// may be missing from the input; a payload with just the first two fields still reads
    /// successfully and leaves boosters empty.
    /// </summary>
    public class RPC_RSP_GET_RAND_PLAYERS_INFO : IMetaStruct
    {
        /// <summary>
        /// CLASS_ID and STATIC_CLASS_ID return the same literal, so the instance method and the
        /// static field agree only while both are edited together.
        /// </summary>
        public uint CLASS_ID() { return 267559460u; }
        public string CLASS_NAME() { return "RPC_RSP_GET_RAND_PLAYERS_INFO"; }
        public static uint STATIC_CLASS_ID = 267559460;

        /// <summary>
        /// The lists start non-null, but reset and writeFields both handle a null assigned from
        /// outside: reset replaces it with a new list, and writeFields writes it as an empty array.
        /// </summary>
        public List<DataPlayer> players = new List<DataPlayer>();
        public List<DataItem> equip_players = new List<DataItem>();
        public List<DataBooster> boosters = new List<DataBooster>();

        public void reset()
        {
            // Clear is a separate statement after the null check, so it runs in both cases. An
            // existing list keeps its identity and capacity but loses its items, and any caller
            // holding a reference to that list sees it emptied.
            if (players == null) players = new List<DataPlayer>(); players.Clear();
            if (equip_players == null) equip_players = new List<DataItem>(); equip_players.Clear();
            if (boosters == null) boosters = new List<DataBooster>(); boosters.Clear();
        }

        /// <summary>
        /// The cast comes before any copying, so passing a struct of another type throws
        /// InvalidCastException instead of returning an error code.
        /// </summary>
        public virtual void copy(IMetaStruct other) { copyFrom((RPC_RSP_GET_RAND_PLAYERS_INFO)other); }
        public void copyFrom(RPC_RSP_GET_RAND_PLAYERS_INFO other)
        {
            // Resetting first makes copying replace rather than append. For example, a target with
            // 3 players copied from a source with 2 ends with exactly 2.
            reset();
            
            {
                // A null source list stops the loop at once, so it copies as empty. Each element
                // is copied through its own copyFrom rather than added by reference, which makes
                // the copy deep.
                for (int i = 0; other.players != null && i < other.players.Count; i++)
                {
                    // copyFrom is called on default(DataPlayer). For that call to succeed,
                    // DataPlayer has to be a value type, because default of a class is null and
                    // the call would throw.
                    var copy = default(DataPlayer);
                    copy.copyFrom(other.players[i]);
                    players.Add(copy);
                }
            }
            
            {
                // Same element-by-element deep copy as players, here for DataItem. A null source
                // list yields an empty target list.
                for (int i = 0; other.equip_players != null && i < other.equip_players.Count; i++)
                {
                    var copy = default(DataItem);
                    copy.copyFrom(other.equip_players[i]);
                    equip_players.Add(copy);
                }
            }
            
            {
                // Third list, same pattern. The target's boosters is always non-null here because
                // reset ran first.
                for (int i = 0; other.boosters != null && i < other.boosters.Count; i++)
                {
                    var copy = default(DataBooster);
                    copy.copyFrom(other.boosters[i]);
                    boosters.Add(copy);
                }
            }
        }

        /// <summary>
        /// Goes through the virtual copy, so a subclass that overrides copy also decides how clone
        /// behaves. The returned instance owns its own list objects.
        /// </summary>
        public virtual IMetaStruct clone() { var r = new RPC_RSP_GET_RAND_PLAYERS_INFO(); r.copy(this); return r; }
        /// <summary>
        /// The outer array length comes from getFieldsCount, 3 here. It must equal the number of
        /// items writeFields emits, or the declared count and the written fields disagree.
        /// </summary>
        public virtual MetaIoError write(IDataWriter writer)
        {
            var ret = writer.BeginArray(getFieldsCount());
            if (ret != MetaIoError.NO_ERROR) return ret;
            ret = writeFields(writer);
            if (ret != MetaIoError.NO_ERROR) return ret;
            return writer.EndArray();
        }

        /// <summary>
        /// Each list becomes a nested array: BeginArray with its count, one element write per item,
        /// then EndArray. A null list still emits BeginArray(0) and EndArray so later fields keep
        /// their positions. For example, two players write as BeginArray(2), two DataPlayer.write
        /// calls, EndArray.
        /// </summary>
        public virtual MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError ret = MetaIoError.NO_ERROR;
            {
                if ((ret = writer.BeginArray(players != null ? players.Count : 0)) != MetaIoError.NO_ERROR) return ret;
                for (int i = 0; players != null && i < players.Count; i++)
                {
                    if ((ret = players[i].write(writer)) != MetaIoError.NO_ERROR) return ret;
                }
                if ((ret = writer.EndArray()) != MetaIoError.NO_ERROR) return ret;
            }
            {
                if ((ret = writer.BeginArray(equip_players != null ? equip_players.Count : 0)) != MetaIoError.NO_ERROR) return ret;
                for (int i = 0; equip_players != null && i < equip_players.Count; i++)
                {
                    if ((ret = equip_players[i].write(writer)) != MetaIoError.NO_ERROR) return ret;
                }
                if ((ret = writer.EndArray()) != MetaIoError.NO_ERROR) return ret;
            }
            {
                if ((ret = writer.BeginArray(boosters != null ? boosters.Count : 0)) != MetaIoError.NO_ERROR) return ret;
                for (int i = 0; boosters != null && i < boosters.Count; i++)
                {
                    if ((ret = boosters[i].write(writer)) != MetaIoError.NO_ERROR) return ret;
                }
                if ((ret = writer.EndArray()) != MetaIoError.NO_ERROR) return ret;
            }
            return ret;
        }

        /// <summary>
        /// Opens the outer array. NO_MORE_DATA at this point means the input holds no struct here
        /// at all, so it is reported as INCOMPATIBLE_DATA_AND_STRUCT. Any other error passes
        /// through unchanged.
        /// </summary>
        public virtual MetaIoError read(IDataReader reader)
        {
            MetaIoError ret = MetaIoError.NO_ERROR;
            ret = reader.BeginArray();
            if (ret != MetaIoError.NO_ERROR)
            {
                return ret == MetaIoError.NO_MORE_DATA
                    ? MetaIoError.INCOMPATIBLE_DATA_AND_STRUCT
                    : ret;
            }
            ret = readFields(reader);
            if (ret != MetaIoError.NO_ERROR) return ret;
            // The outer EndArray is only reached after all fields are read, so a field error
            // returns with the outer array still open on the reader.
            ret = reader.EndArray();
            if (ret != MetaIoError.NO_ERROR) return ret;
            return ret;
        }

        /// <summary>
        /// Reads the fields in the same order writeFields wrote them, after reset. A failure
        /// partway keeps what was read so far. If the third player fails, players holds the first
        /// two entries and the other two lists stay empty.
        /// </summary>
        public virtual MetaIoError readFields(IDataReader reader)
        {
            MetaIoError ret = MetaIoError.NO_ERROR;
            reset();
            {
                ret = reader.BeginArray();
                if (ret != MetaIoError.NO_ERROR)
                {
                    MetaHelper.LogError("Failed read 'RPC_RSP_GET_RAND_PLAYERS_INFO.players.BeginArray', " + ret);
                    return ret;
                }
                int count = 0;
                // The element count is fetched from the reader right after BeginArray and before
                // any element is read. The loop below reads exactly that many elements.
                ret = reader.GetArraySize(ref count);
                if (ret != MetaIoError.NO_ERROR) return ret;
                // Capacity is raised once, so the adds below do not grow the list again. A count
                // of 0 or less skips both this step and the loop, leaving the list empty.
                if (players.Capacity < count) players.Capacity = count;
                while(count > 0)
                {
                    // val.read is called on default(DataPlayer), so this has the same value-type
                    // requirement as copyFrom. Each element is added only after it reads
                    // successfully.
                    var val = default(DataPlayer);
                    ret = val.read(reader);
                    if (ret != MetaIoError.NO_ERROR)
                    {
                        MetaHelper.LogError("Failed read 'RPC_RSP_GET_RAND_PLAYERS_INFO.players.[]', " + ret);
                        return ret;
                    }
                    players.Add(val);
                    count--;
                }
                ret = reader.EndArray();
                if (ret != MetaIoError.NO_ERROR)
                {
                    MetaHelper.LogError("Failed read 'RPC_RSP_GET_RAND_PLAYERS_INFO.players.EndArray', " + ret);
                    return ret;
                }
            }
            {
                ret = reader.BeginArray();
                if (ret != MetaIoError.NO_ERROR)
                {
                    MetaHelper.LogError("Failed read 'RPC_RSP_GET_RAND_PLAYERS_INFO.equip_players.BeginArray', " + ret);
                    return ret;
                }
                int count = 0;
                ret = reader.GetArraySize(ref count);
                if (ret != MetaIoError.NO_ERROR) return ret;
                // Same count-then-read scheme as players. A failed element read returns
                // immediately, so equip_players keeps only the items already added.
                if (equip_players.Capacity < count) equip_players.Capacity = count;
                while(count > 0)
                {
                    var val = default(DataItem);
                    ret = val.read(reader);
                    if (ret != MetaIoError.NO_ERROR)
                    {
                        MetaHelper.LogError("Failed read 'RPC_RSP_GET_RAND_PLAYERS_INFO.equip_players.[]', " + ret);
                        return ret;
                    }
                    equip_players.Add(val);
                    count--;
                }
                ret = reader.EndArray();
                if (ret != MetaIoError.NO_ERROR)
                {
                    MetaHelper.LogError("Failed read 'RPC_RSP_GET_RAND_PLAYERS_INFO.equip_players.EndArray', " + ret);
                    return ret;
                }
            }
            {
                // Unlike the first two lists, NO_MORE_DATA here is not an error. A warning is
                // logged and NO_ERROR is returned, so input that stops after equip_players reads
                // successfully with boosters left empty by reset. Any other BeginArray error is
                // still logged and returned.
                ret = reader.BeginArray();
                if (ret != MetaIoError.NO_ERROR)
                {
                    if (ret == MetaIoError.NO_MORE_DATA)
                    {
                        MetaHelper.LogWarn("Missing optional field'RPC_RSP_GET_RAND_PLAYERS_INFO.boosters.BeginArray'");
                        // Returning here skips the boosters EndArray, which is consistent because
                        // no boosters array was opened.
                        return MetaIoError.NO_ERROR;
                    }
                    MetaHelper.LogError("Failed read 'RPC_RSP_GET_RAND_PLAYERS_INFO.boosters.BeginArray', " + ret);
                    return ret;
                }
                int count = 0;
                ret = reader.GetArraySize(ref count);
                if (ret != MetaIoError.NO_ERROR) return ret;
                if (boosters.Capacity < count) boosters.Capacity = count;
                while(count > 0)
                {
                    var val = default(DataBooster);
                    // Once the boosters array is opened, it is no longer optional: element and
                    // EndArray failures are returned as errors, just as for the other lists.
                    ret = val.read(reader);
                    if (ret != MetaIoError.NO_ERROR)
                    {
                        MetaHelper.LogError("Failed read 'RPC_RSP_GET_RAND_PLAYERS_INFO.boosters.[]', " + ret);
                        return ret;
                    }
                    boosters.Add(val);
                    count--;
                }
                ret = reader.EndArray();
                if (ret != MetaIoError.NO_ERROR)
                {
                    MetaHelper.LogError("Failed read 'RPC_RSP_GET_RAND_PLAYERS_INFO.boosters.EndArray', " + ret);
                    return ret;
                }
            }
            return ret;
        }

        /// <summary>
        /// Adds one per serialized field, giving 3 here. write uses this as the outer array length,
        /// so adding a field means updating this count as well as writeFields and readFields.
        /// </summary>
        public virtual int getFieldsCount()
        {
            int ret = 0;
            ret++; //players
            ret++; //equip_players
            ret++; //boosters
            return ret;
        }
    }

    /// <summary>
    /// Request with two strings, ticket then email, written and read in that order.
    /// </summary>
    public class RPC_REQ_SAVE_PLR_EMAIL : IMetaStruct
    {
        public uint CLASS_ID() { return 223542863u; }
        public string CLASS_NAME() { return "RPC_REQ_SAVE_PLR_EMAIL"; }
        public static uint STATIC_CLASS_ID = 223542863;

        public string ticket = string.Empty;
        public string email = string.Empty;

        public void reset()
        {
            // Both fields return to string.Empty rather than null, so a freshly reset instance
            // passes non-null strings to WriteString.
            ticket = string.Empty;
            email = string.Empty;
        }

        public virtual void copy(IMetaStruct other) { copyFrom((RPC_REQ_SAVE_PLR_EMAIL)other); }
        public void copyFrom(RPC_REQ_SAVE_PLR_EMAIL other)
        {
            reset();
            // Assigning the references is a full copy here because strings are immutable.
            ticket = other.ticket;
            email = other.email;
        }

        public virtual IMetaStruct clone() { var r = new RPC_REQ_SAVE_PLR_EMAIL(); r.copy(this); return r; }
        public virtual MetaIoError write(IDataWriter writer)
        {
            var ret = writer.BeginArray(getFieldsCount());
            if (ret != MetaIoError.NO_ERROR) return ret;
            ret = writeFields(writer);
            if (ret != MetaIoError.NO_ERROR) return ret;
            return writer.EndArray();
        }

        public virtual MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError ret = MetaIoError.NO_ERROR;
            // This order must match readFields: ticket, then email. Swapping one side would load
            // each value into the other field.
            if ((ret = writer.WriteString(ticket)) != MetaIoError.NO_ERROR) return ret;
            if ((ret = writer.WriteString(email)) != MetaIoError.NO_ERROR) return ret;
            return ret;
        }

        public virtual MetaIoError read(IDataReader reader)
        {
            MetaIoError ret = MetaIoError.NO_ERROR;
            ret = reader.BeginArray();
            if (ret != MetaIoError.NO_ERROR)
            {
                return ret == MetaIoError.NO_MORE_DATA
                    ? MetaIoError.INCOMPATIBLE_DATA_AND_STRUCT
                    : ret;
            }
            ret = readFields(reader);
            if (ret != MetaIoError.NO_ERROR) return ret;
            ret = reader.EndArray();
            if (ret != MetaIoError.NO_ERROR) return ret;
            return ret;
        }

        public virtual MetaIoError readFields(IDataReader reader)
        {
            MetaIoError ret = MetaIoError.NO_ERROR;
            reset();
            // Each string is filled through a ref argument. If the email read fails, ticket keeps
            // the value just read, and the error is logged and returned.
            if ((ret = reader.ReadString(ref ticket)) != MetaIoError.NO_ERROR)
            {
                MetaHelper.LogError("Failed read 'RPC_REQ_SAVE_PLR_EMAIL.ticket', " + ret);
                return ret;
            }
            if ((ret = reader.ReadString(ref email)) != MetaIoError.NO_ERROR)
            {
                MetaHelper.LogError("Failed read 'RPC_REQ_SAVE_PLR_EMAIL.email', " + ret);
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Two fields: the outer array written by write has length 2.
        /// </summary>
        public virtual int getFieldsCount()
        {
            int ret = 0;
            ret++; //ticket
            ret++; //email
            return ret;
        }
    }

    /// <summary>
    /// Response with no fields. write emits BeginArray(0) followed by EndArray, and read only
    /// checks that an outer array is present and closed.
    /// </summary>
    public class RPC_RSP_SAVE_PLR_EMAIL : IMetaStruct
    {
        public uint CLASS_ID() { return 56574379u; }
        public string CLASS_NAME() { return "RPC_RSP_SAVE_PLR_EMAIL"; }
        public static uint STATIC_CLASS_ID = 56574379;

        

        public void reset()
        {
        }

        public virtual void copy(IMetaStruct other) { copyFrom((RPC_RSP_SAVE_PLR_EMAIL)other); }
        /// <summary>
        /// There is nothing to transfer. copy still casts first, so passing a different struct type
        /// throws even though no fields are copied.
        /// </summary>
        public void copyFrom(RPC_RSP_SAVE_PLR_EMAIL other)
        {
            reset();
        }

        public virtual IMetaStruct clone() { var r = new RPC_RSP_SAVE_PLR_EMAIL(); r.copy(this); return r; }
        public virtual MetaIoError write(IDataWriter writer)
        {
            var ret = writer.BeginArray(getFieldsCount());
            if (ret != MetaIoError.NO_ERROR) return ret;
            ret = writeFields(writer);
            if (ret != MetaIoError.NO_ERROR) return ret;
            return writer.EndArray();
        }

        public virtual MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError ret = MetaIoError.NO_ERROR;
            return ret;
        }

        /// <summary>
        /// Even with no fields, a missing outer array (NO_MORE_DATA) is reported as
        /// INCOMPATIBLE_DATA_AND_STRUCT, so an absent reply is still told apart from an empty one.
        /// </summary>
        public virtual MetaIoError read(IDataReader reader)
        {
            MetaIoError ret = MetaIoError.NO_ERROR;
            ret = reader.BeginArray();
            if (ret != MetaIoError.NO_ERROR)
            {
                return ret == MetaIoError.NO_MORE_DATA
                    ? MetaIoError.INCOMPATIBLE_DATA_AND_STRUCT
                    : ret;
            }
            ret = readFields(reader);
            if (ret != MetaIoError.NO_ERROR) return ret;
            ret = reader.EndArray();
            if (ret != MetaIoError.NO_ERROR) return ret;
            return ret;
        }

        /// <summary>
        /// Calls only reset, so the reader's position after the outer BeginArray is left for read's
        /// EndArray.
        /// </summary>
        public virtual MetaIoError readFields(IDataReader reader)
        {
            MetaIoError ret = MetaIoError.NO_ERROR;
            reset();
            return ret;
        }

        /// <summary>
        /// Returns 0, so write opens an outer array of length 0.
        /// </summary>
        public virtual int getFieldsCount()
        {
            int ret = 0;
            return ret;
        }
    }

    /// <summary>
    /// Request with a ticket string followed by a list of unsigned 32-bit IDs. It has the same wire
    /// layout as RPC_REQ_GET_PLAYERS_BY_ID; only CLASS_ID and CLASS_NAME tell the two apart.
    /// </summary>
    public class RPC_REQ_GET_PLAYERS_FB_IDS : IMetaStruct
    {
        public uint CLASS_ID() { return 93445043u; }
        public string CLASS_NAME() { return "RPC_REQ_GET_PLAYERS_FB_IDS"; }
        public static uint STATIC_CLASS_ID = 93445043;

        public string ticket = string.Empty;
        public List<uint> player_ids = new List<uint>();

        public void reset()
        {
            ticket = string.Empty;
            if (player_ids == null) player_ids = new List<uint>(); player_ids.Clear();
        }

        public virtual void copy(IMetaStruct other) { copyFrom((RPC_REQ_GET_PLAYERS_FB_IDS)other); }
        public void copyFrom(RPC_REQ_GET_PLAYERS_FB_IDS other)
        {
            reset();
            ticket = other.ticket;
            
            {
                // uint elements are values, so plain assignment is a full copy. A null source list
                // copies as empty.
                for (int i = 0; other.player_ids != null && i < other.player_ids.Count; i++)
                {
                    var copy = default(uint);
                    copy = other.player_ids[i];
                    player_ids.Add(copy);
                }
            }
        }

        public virtual IMetaStruct clone() { var r = new RPC_REQ_GET_PLAYERS_FB_IDS(); r.copy(this); return r; }
        public virtual MetaIoError write(IDataWriter writer)
        {
            var ret = writer.BeginArray(getFieldsCount());
            if (ret != MetaIoError.NO_ERROR) return ret;
            ret = writeFields(writer);
            if (ret != MetaIoError.NO_ERROR) return ret;
            return writer.EndArray();
        }

        public virtual MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError ret = MetaIoError.NO_ERROR;
            if ((ret = writer.WriteString(ticket)) != MetaIoError.NO_ERROR) return ret;
            {
                // The IDs go into a nested array written with WriteU32. For example, IDs 7 and 9
                // become BeginArray(2), WriteU32(7), WriteU32(9), EndArray. A null list becomes
                // BeginArray(0), EndArray.
                if ((ret = writer.BeginArray(player_ids != null ? player_ids.Count : 0)) != MetaIoError.NO_ERROR) return ret;
                for (int i = 0; player_ids != null && i < player_ids.Count; i++)
                {
                    if ((ret = writer.WriteU32(player_ids[i])) != MetaIoError.NO_ERROR) return ret;
                }
                if ((ret = writer.EndArray()) != MetaIoError.NO_ERROR) return ret;
            }
            return ret;
        }

        public virtual MetaIoError read(IDataReader reader)
        {
            MetaIoError ret = MetaIoError.NO_ERROR;
            ret = reader.BeginArray();
            if (ret != MetaIoError.NO_ERROR)
            {
                return ret == MetaIoError.NO_MORE_DATA
                    ? MetaIoError.INCOMPATIBLE_DATA_AND_STRUCT
                    : ret;
            }
            ret = readFields(reader);
            if (ret != MetaIoError.NO_ERROR) return ret;
            ret = reader.EndArray();
            if (ret != MetaIoError.NO_ERROR) return ret;
            return ret;
        }

        public virtual MetaIoError readFields(IDataReader reader)
        {
            MetaIoError ret = MetaIoError.NO_ERROR;
            reset();
            // ticket is read first, so a failed ticket read returns before the list is touched,
            // leaving player_ids empty from reset.
            if ((ret = reader.ReadString(ref ticket)) != MetaIoError.NO_ERROR)
            {
                MetaHelper.LogError("Failed read 'RPC_REQ_GET_PLAYERS_FB_IDS.ticket', " + ret);
                return ret;
            }
            {
                ret = reader.BeginArray();
                if (ret != MetaIoError.NO_ERROR)
                {
                    MetaHelper.LogError("Failed read 'RPC_REQ_GET_PLAYERS_FB_IDS.player_ids.BeginArray', " + ret);
                    return ret;
                }
                int count = 0;
                ret = reader.GetArraySize(ref count);
                if (ret != MetaIoError.NO_ERROR) return ret;
                // Capacity is set from the reported count before the loop. A count of 0 or less
                // skips both the resize and the loop.
                if (player_ids.Capacity < count) player_ids.Capacity = count;
                while(count > 0)
                {
                    var val = default(uint);
                    // Each ID is read into a fresh local and added only on success. A failure at
                    // the second of three IDs leaves one ID in the list.
                    if ((ret = reader.ReadU32(ref val)) != MetaIoError.NO_ERROR)
                    {
                        MetaHelper.LogError("Failed read 'RPC_REQ_GET_PLAYERS_FB_IDS.player_ids.[]', " + ret);
                        return ret;
                    }
                    player_ids.Add(val);
                    count--;
                }
                ret = reader.EndArray();
                if (ret != MetaIoError.NO_ERROR)
                {
                    MetaHelper.LogError("Failed read 'RPC_REQ_GET_PLAYERS_FB_IDS.player_ids.EndArray', " + ret);
                    return ret;
                }
            }
            return ret;
        }

        /// <summary>
        /// Two fields, ticket and player_ids, which matches the two items writeFields emits.
        /// </summary>
        public virtual int getFieldsCount()
        {
            int ret = 0;
            ret++; //ticket
            ret++; //player_ids
            return ret;
        }
    }

    /// <summary>
    /// Response holding a single list of DataFbId entries, wrapped in a one-field outer array.
    /// </summary>
    public class RPC_RSP_GET_PLAYERS_FB_IDS : IMetaStruct
    {
        public uint CLASS_ID() { return 221247455u; }
        public string CLASS_NAME() { return "RPC_RSP_GET_PLAYERS_FB_IDS"; }
        public static uint STATIC_CLASS_ID = 221247455;

        public List<DataFbId> fb_ids = new List<DataFbId>();

        public void reset()
        {
            if (fb_ids == null) fb_ids = new List<DataFbId>(); fb_ids.Clear();
        }

        public virtual void copy(IMetaStruct other) { copyFrom((RPC_RSP_GET_PLAYERS_FB_IDS)other); }
        public void copyFrom(RPC_RSP_GET_PLAYERS_FB_IDS other)
        {
            reset();
            
            {
                for (int i = 0; other.fb_ids != null && i < other.fb_ids.Count; i++)
                {
                    // Unlike the DataPlayer lists, each element is created with new DataFbId()
                    // before copyFrom. This works whether DataFbId is a class or a struct, and
                    // each target element is a separate instance from its source.
                    var copy = new DataFbId();
                    copy.copyFrom(other.fb_ids[i]);
                    fb_ids.Add(copy);
                }
            }
        }

        public virtual IMetaStruct clone() { var r = new RPC_RSP_GET_PLAYERS_FB_IDS(); r.copy(this); return r; }
        public virtual MetaIoError write(IDataWriter writer)
        {
            var ret = writer.BeginArray(getFieldsCount());
            if (ret != MetaIoError.NO_ERROR) return ret;
            ret = writeFields(writer);
            if (ret != MetaIoError.NO_ERROR) return ret;
            return writer.EndArray();
        }

        public virtual MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError ret = MetaIoError.NO_ERROR;
            {
                // Writes the list as a nested array even when it is null (count 0), keeping the
                // single-field layout that getFieldsCount declares.
                if ((ret = writer.BeginArray(fb_ids != null ? fb_ids.Count : 0)) != MetaIoError.NO_ERROR) return ret;
                for (int i = 0; fb_ids != null && i < fb_ids.Count; i++)
                {
                    if ((ret = fb_ids[i].write(writer)) != MetaIoError.NO_ERROR) return ret;
                }
                if ((ret = writer.EndArray()) != MetaIoError.NO_ERROR) return ret;
            }
            return ret;
        }

        public virtual MetaIoError read(IDataReader reader)
        {
            MetaIoError ret = MetaIoError.NO_ERROR;
            ret = reader.BeginArray();
            if (ret != MetaIoError.NO_ERROR)
            {
                return ret == MetaIoError.NO_MORE_DATA
                    ? MetaIoError.INCOMPATIBLE_DATA_AND_STRUCT
                    : ret;
            }
            ret = readFields(reader);
            if (ret != MetaIoError.NO_ERROR) return ret;
            ret = reader.EndArray();
            if (ret != MetaIoError.NO_ERROR) return ret;
            return ret;
        }

        public virtual MetaIoError readFields(IDataReader reader)
        {
            MetaIoError ret = MetaIoError.NO_ERROR;
            reset();
            {
                ret = reader.BeginArray();
                if (ret != MetaIoError.NO_ERROR)
                {
                    MetaHelper.LogError("Failed read 'RPC_RSP_GET_PLAYERS_FB_IDS.fb_ids.BeginArray', " + ret);
                    return ret;
                }
                int count = 0;
                ret = reader.GetArraySize(ref count);
                if (ret != MetaIoError.NO_ERROR) return ret;
                if (fb_ids.Capacity < count) fb_ids.Capacity = count;
                while(count > 0)
                {
                    // A fresh DataFbId is created for each element. If DataFbId is a class,
                    // reusing one instance would make every list entry the same object.
                    var val = new DataFbId();
                    if ((ret = val.read(reader)) != MetaIoError.NO_ERROR)
                    {
                        MetaHelper.LogError("Failed read 'RPC_RSP_GET_PLAYERS_FB_IDS.fb_ids.[]', " + ret);
                        return ret;
                    }
                    fb_ids.Add(val);
                    count--;
                }
                ret = reader.EndArray();
                if (ret != MetaIoError.NO_ERROR)
                {
                    MetaHelper.LogError("Failed read 'RPC_RSP_GET_PLAYERS_FB_IDS.fb_ids.EndArray', " + ret);
                    return ret;
                }
            }
            return ret;
        }

        /// <summary>
        /// One field, so the outer array written by write has length 1.
        /// </summary>
        public virtual int getFieldsCount()
        {
            int ret = 0;
            ret++; //fb_ids
            return ret;
        }
    }

    /// <summary>
    /// Same layout as RPC_REQ_GET_PLAYERS_FB_IDS: a ticket string followed by a nested array of
    /// uint IDs.
    /// </summary>
    public class RPC_REQ_GET_PLAYERS_BY_ID : IMetaStruct
    {
        public uint CLASS_ID() { return 217084787u; }
        public string CLASS_NAME() { return "RPC_REQ_GET_PLAYERS_BY_ID"; }
        public static uint STATIC_CLASS_ID = 217084787;

        public string ticket = string.Empty;
        public List<uint> player_ids = new List<uint>();

        public void reset()
        {
            ticket = string.Empty;
            if (player_ids == null) player_ids = new List<uint>(); player_ids.Clear();
        }

        public virtual void copy(IMetaStruct other) { copyFrom((RPC_REQ_GET_PLAYERS_BY_ID)other); }
        public void copyFrom(RPC_REQ_GET_PLAYERS_BY_ID other)
        {
            reset();
            // Sharing the ticket string reference is safe because strings are immutable. The ID
            // list is rebuilt element by element, so the two instances never share a list.
            ticket = other.ticket;
            
            {
                for (int i = 0; other.player_ids != null && i < other.player_ids.Count; i++)
                {
                    var copy = default(uint);
                    copy = other.player_ids[i];
                    player_ids.Add(copy);
                }
            }
        }

        public virtual IMetaStruct clone() { var r = new RPC_REQ_GET_PLAYERS_BY_ID(); r.copy(this); return r; }
        public virtual MetaIoError write(IDataWriter writer)
        {
            var ret = writer.BeginArray(getFieldsCount());
            if (ret != MetaIoError.NO_ERROR) return ret;
            ret = writeFields(writer);
            if (ret != MetaIoError.NO_ERROR) return ret;
            return writer.EndArray();
        }

        public virtual MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError ret = MetaIoError.NO_ERROR;
            if ((ret = writer.WriteString(ticket)) != MetaIoError.NO_ERROR) return ret;
            {
                // A null player_ids writes as an empty nested array, so a reader always finds both
                // fields.
                if ((ret = writer.BeginArray(player_ids != null ? player_ids.Count : 0)) != MetaIoError.NO_ERROR) return ret;
                for (int i = 0; player_ids != null && i < player_ids.Count; i++)
                {
                    if ((ret = writer.WriteU32(player_ids[i])) != MetaIoError.NO_ERROR) return ret;
                }
                if ((ret = writer.EndArray()) != MetaIoError.NO_ERROR) return ret;
            }
            return ret;
        }

        public virtual MetaIoError read(IDataReader reader)
        {
            MetaIoError ret = MetaIoError.NO_ERROR;
            ret = reader.BeginArray();
            if (ret != MetaIoError.NO_ERROR)
            {
                return ret == MetaIoError.NO_MORE_DATA
                    ? MetaIoError.INCOMPATIBLE_DATA_AND_STRUCT
                    : ret;
            }
            ret = readFields(reader);
            if (ret != MetaIoError.NO_ERROR) return ret;
            ret = reader.EndArray();
            if (ret != MetaIoError.NO_ERROR) return ret;
            return ret;
        }

        public virtual MetaIoError readFields(IDataReader reader)
        {
            MetaIoError ret = MetaIoError.NO_ERROR;
            reset();
            // A failed ticket read returns before the ID array is opened, so player_ids stays
            // empty from reset.
            if ((ret = reader.ReadString(ref ticket)) != MetaIoError.NO_ERROR)
            {
                MetaHelper.LogError("Failed read 'RPC_REQ_GET_PLAYERS_BY_ID.ticket', " + ret);
                return ret;
            }
            {
                ret = reader.BeginArray();
                if (ret != MetaIoError.NO_ERROR)
                {
                    MetaHelper.LogError("Failed read 'RPC_REQ_GET_PLAYERS_BY_ID.player_ids.BeginArray', " + ret);
                    return ret;
                }
                int count = 0;
                ret = reader.GetArraySize(ref count);
                if (ret != MetaIoError.NO_ERROR) return ret;
                // The count returned by GetArraySize drives both the capacity and the number of
                // ReadU32 calls. For example, a count of 3 reads exactly three IDs before
                // EndArray.
                if (player_ids.Capacity < count) player_ids.Capacity = count;
                while(count > 0)
                {
                    var val = default(uint);
                    if ((ret = reader.ReadU32(ref val)) != MetaIoError.NO_ERROR)
                    {
                        MetaHelper.LogError("Failed read 'RPC_REQ_GET_PLAYERS_BY_ID.player_ids.[]', " + ret);
                        return ret;
                    }
                    player_ids.Add(val);
                    count--;
                }
                ret = reader.EndArray();
                if (ret != MetaIoError.NO_ERROR)
                {
                    MetaHelper.LogError("Failed read 'RPC_REQ_GET_PLAYERS_BY_ID.player_ids.EndArray', " + ret);
                    return ret;
                }
            }
            return ret;
        }

        /// <summary>
        /// Two fields, matching the ticket and player_ids written by writeFields.
        /// </summary>
        public virtual int getFieldsCount()
        {
            int ret = 0;
            ret++; //ticket
            ret++; //player_ids
            return ret;
        }
    }

    /// <summary>
    /// Response holding only a players list. It is serialized the same way as the players field of
    /// RPC_RSP_GET_RAND_PLAYERS_INFO.
    /// </summary>
    public class RPC_RSP_GET_PLAYERS_BY_ID : IMetaStruct
    {
        public uint CLASS_ID() { return 267896283u; }
        public string CLASS_NAME() { return "RPC_RSP_GET_PLAYERS_BY_ID"; }
        public static uint STATIC_CLASS_ID = 267896283;

        public List<DataPlayer> players = new List<DataPlayer>();

        public void reset()
        {
            if (players == null) players = new List<DataPlayer>(); players.Clear();
        }

        public virtual void copy(IMetaStruct other) { copyFrom((RPC_RSP_GET_PLAYERS_BY_ID)other); }
        public void copyFrom(RPC_RSP_GET_PLAYERS_BY_ID other)
        {
            reset();
            
            {
                for (int i = 0; other.players != null && i < other.players.Count; i++)
                {
                    // The copy starts from default(DataPlayer), so DataPlayer must be a value type
                    // for copyFrom to run.
                    var copy = default(DataPlayer);
                    copy.copyFrom(other.players[i]);
                    players.Add(copy);
                }
            }
        }

        public virtual IMetaStruct clone() { var r = new RPC_RSP_GET_PLAYERS_BY_ID(); r.copy(this); return r; }
        public virtual MetaIoError write(IDataWriter writer)
        {
            var ret = writer.BeginArray(getFieldsCount());
            if (ret != MetaIoError.NO_ERROR) return ret;
            ret = writeFields(writer);
            if (ret != MetaIoError.NO_ERROR) return ret;
            return writer.EndArray();
        }

        public virtual MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError ret = MetaIoError.NO_ERROR;
            {
                // The list is written as a nested array inside the one-field outer array. Zero
                // players still produces BeginArray(0) and EndArray.
                if ((ret = writer.BeginArray(players != null ? players.Count : 0)) != MetaIoError.NO_ERROR) return ret;
                for (int i = 0; players != null && i < players.Count; i++)
                {
                    if ((ret = players[i].write(writer)) != MetaIoError.NO_ERROR) return ret;
                }
                if ((ret = writer.EndArray()) != MetaIoError.NO_ERROR) return ret;
            }
            return ret;
        }

        public virtual MetaIoError read(IDataReader reader)
        {
            MetaIoError ret = MetaIoError.NO_ERROR;
            ret = reader.BeginArray();
            if (ret != MetaIoError.NO_ERROR)
            {
                return ret == MetaIoError.NO_MORE_DATA
                    ? MetaIoError.INCOMPATIBLE_DATA_AND_STRUCT
                    : ret;
            }
            ret = readFields(reader);
            if (ret != MetaIoError.NO_ERROR) return ret;
            ret = reader.EndArray();
            if (ret != MetaIoError.NO_ERROR) return ret;
            return ret;
        }

        /// <summary>
        /// There is no optional field here. A missing players array is logged and returned as an
        /// error, unlike boosters in the random-players response.
        /// </summary>
        public virtual MetaIoError readFields(IDataReader reader)
        {
            MetaIoError ret = MetaIoError.NO_ERROR;
            reset();
            {
                ret = reader.BeginArray();
                if (ret != MetaIoError.NO_ERROR)
                {
                    MetaHelper.LogError("Failed read 'RPC_RSP_GET_PLAYERS_BY_ID.players.BeginArray', " + ret);
                    return ret;
                }
                int count = 0;
                ret = reader.GetArraySize(ref count);
                if (ret != MetaIoError.NO_ERROR) return ret;
                // Pre-sizing uses the reported count. The loop then reads and adds exactly that
                // many DataPlayer values unless one fails.
                if (players.Capacity < count) players.Capacity = count;
                while(count > 0)
                {
                    var val = default(DataPlayer);
                    if ((ret = val.read(reader)) != MetaIoError.NO_ERROR)
                    {
                        MetaHelper.LogError("Failed read 'RPC_RSP_GET_PLAYERS_BY_ID.players.[]', " + ret);
                        return ret;
                    }
                    players.Add(val);
                    count--;
                }
                ret = reader.EndArray();
                if (ret != MetaIoError.NO_ERROR)
                {
                    MetaHelper.LogError("Failed read 'RPC_RSP_GET_PLAYERS_BY_ID.players.EndArray', " + ret);
                    return ret;
                }
            }
            return ret;
        }

        /// <summary>
        /// One field, so write opens an outer array of length 1.
        /// </summary>
        public virtual int getFieldsCount()
        {
            int ret = 0;
            ret++; //players
            return ret;
        }
    }

    /// <summary>
    /// Request carrying only a ticket string in a one-field outer array.
    /// </summary>
    public class RPC_REQ_RESTORE_WORLD : IMetaStruct
    {
        public uint CLASS_ID() { return 158488296u; }
        public string CLASS_NAME() { return "RPC_REQ_RESTORE_WORLD"; }
        public static uint STATIC_CLASS_ID = 158488296;

        public string ticket = string.Empty;

        public void reset()
        {
            ticket = string.Empty;
        }

        public virtual void copy(IMetaStruct other) { copyFrom((RPC_REQ_RESTORE_WORLD)other); }
        public void copyFrom(RPC_REQ_RESTORE_WORLD other)
        {
            reset();
            // Plain assignment is a full copy because strings are immutable.
            ticket = other.ticket;
        }

        public virtual IMetaStruct clone() { var r = new RPC_REQ_RESTORE_WORLD(); r.copy(this); return r; }
        public virtual MetaIoError write(IDataWriter writer)
        {
            var ret = writer.BeginArray(getFieldsCount());
            if (ret != MetaIoError.NO_ERROR) return ret;
            ret = writeFields(writer);
            if (ret != MetaIoError.NO_ERROR) return ret;
            return writer.EndArray();
        }

        public virtual MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError ret = MetaIoError.NO_ERROR;
            // A null ticket, which is only possible if assigned from outside since reset uses
            // string.Empty, is handed to WriteString as is.
            if ((ret = writer.WriteString(ticket)) != MetaIoError.NO_ERROR) return ret;
            return ret;
        }

        public virtual MetaIoError read(IDataReader reader)
        {
            MetaIoError ret = MetaIoError.NO_ERROR;
            ret = reader.BeginArray();
            if (ret != MetaIoError.NO_ERROR)
            {
                return ret == MetaIoError.NO_MORE_DATA
                    ? MetaIoError.INCOMPATIBLE_DATA_AND_STRUCT
                    : ret;
            }
            ret = readFields(reader);
            if (ret != MetaIoError.NO_ERROR) return ret;
            ret = reader.EndArray();
            if (ret != MetaIoError.NO_ERROR) return ret;
            return ret;
        }

        public virtual MetaIoError readFields(IDataReader reader)
        {
            MetaIoError ret = MetaIoError.NO_ERROR;
            reset();
            // A failure is logged with the field name and returned. ticket then holds whatever the
            // failed call left there, starting from string.Empty.
            if ((ret = reader.ReadString(ref ticket)) != MetaIoError.NO_ERROR)
            {
                MetaHelper.LogError("Failed read 'RPC_REQ_RESTORE_WORLD.ticket', " + ret);
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// One field, matching the single WriteString in writeFields.
        /// </summary>
        public virtual int getFieldsCount()
        {
            int ret = 0;
            ret++; //ticket
            return ret;
        }
    }

}
