/*
 * Defines three message structures for player-versus-player arena calls: two responses made of
 * lists of nested records and one request with three scalar fields. Each type implements
 * IMetaStruct. reset puts the type back to its empty state, copyFrom and clone build independent
 * copies, and write/read turn the type into a writer or reader array and back. write and read only
 * add the outer array around writeFields and readFields, which do the per-field work. Both
 * directions must visit the fields in the same order, because the encoding is positional and
 * carries no field names. Every failing step returns its MetaIoError at once instead of
 * continuing.
 */
using System.Collections.Generic;


namespace game
{
    /// <summary>
    /// Response holding seven parallel-looking lists. The code never relates them by index or
    /// checks that their lengths match, so each list is serialized, copied and cleared on its own.
    /// </summary>
    public class RPC_RSP_GET_PLAYERS_FOR_PVP_ARENA : IMetaStruct
    {
        /// <summary>
        /// Every list starts as an empty instance. Other methods still check for null, because the
        /// fields are public and a caller may assign null.
        /// </summary>
        public  List<DataCompanion> players = new List<DataCompanion>();
        public  List<DataCompanion> companions = new List<DataCompanion>();
        public  List<DataItem> equip_players = new List<DataItem>();
        public  List<DataItem> equip_companions = new List<DataItem>();
        public  List<DataBooster> boosters_players = new List<DataBooster>();
        public  List<DataBooster> boosters_companions = new List<DataBooster>();
        /// <summary>
        /// DataPvpPossibleOutcomes entries are handled exactly like the other nested records:
        /// copied with copyFrom and serialized through their own write and read.
        /// </summary>
        public  List<DataPvpPossibleOutcomes> outcomes = new List<DataPvpPossibleOutcomes>();
    
        /// <summary>
        /// Must hold the same number that CLASS_ID returns. The two are separate literals, so
        /// changing one without the other makes them disagree.
        /// </summary>
        public static uint STATIC_CLASS_ID = 22327901u;
        public uint CLASS_ID()
        {
            return 22327901u;
        }
        public string CLASS_NAME()
        {
            return "RPC_RSP_GET_PLAYERS_FOR_PVP_ARENA";
        }
        public RPC_RSP_GET_PLAYERS_FOR_PVP_ARENA()
        {
    
        }
    
        /// <summary>
        /// Recreates any list a caller set to null, then clears it. After this call all seven lists
        /// are non-null and empty, which copyFrom and readFields rely on when they call Add without
        /// checking.
        /// </summary>
        public void reset()
        {
        if(players == null) {
                players = new List<DataCompanion>();
            }
            players.Clear();
        if(companions == null) {
                companions = new List<DataCompanion>();
            }
            companions.Clear();
        if(equip_players == null) {
                equip_players = new List<DataItem>();
            }
            equip_players.Clear();
        if(equip_companions == null) {
                equip_companions = new List<DataItem>();
            }
            equip_companions.Clear();
        if(boosters_players == null) {
                boosters_players = new List<DataBooster>();
            }
            boosters_players.Clear();
        if(boosters_companions == null) {
                boosters_companions = new List<DataBooster>();
            }
            boosters_companions.Clear();
        if(outcomes == null) {
                outcomes = new List<DataPvpPossibleOutcomes>();
            }
            outcomes.Clear();
        
        }
    
        /// <summary>
        /// Casts the interface argument to this concrete type. Passing any other IMetaStruct throws
        /// InvalidCastException, and passing null makes copyFrom throw when it reads the first
        /// field.
        /// </summary>
        public virtual  void copy(IMetaStruct other)
        {
            copyFrom((RPC_RSP_GET_PLAYERS_FOR_PVP_ARENA)other);
        }
        /// <summary>
        /// Clears this instance first, so the result holds only the source's elements and nothing
        /// left over from before. Each element is a new object filled by that element type's
        /// copyFrom, so the two instances do not share element objects in their lists.
        /// </summary>
        public  void copyFrom(RPC_RSP_GET_PLAYERS_FOR_PVP_ARENA other)
        {
            reset();
            // A null list on the source is skipped by the loop guard, and the matching list here
            // stays empty. For example, other.players null and other.companions with 3 entries
            // gives 0 players and 3 companions.
            for(int i = 0; other.players != null && i < other.players.Count; ++i)
            {
                DataCompanion val = new DataCompanion();
                val.copyFrom(other.players[i]);
                players.Add(val);
            }
            for(int i = 0; other.companions != null && i < other.companions.Count; ++i)
            {
                DataCompanion val = new DataCompanion();
                val.copyFrom(other.companions[i]);
                companions.Add(val);
            }
            for(int i = 0; other.equip_players != null && i < other.equip_players.Count; ++i)
            {
                DataItem val = new DataItem();
                val.copyFrom(other.equip_players[i]);
                equip_players.Add(val);
            }
            for(int i = 0; other.equip_companions != null && i < other.equip_companions.Count; ++i)
            {
                DataItem val = new DataItem();
                val.copyFrom(other.equip_companions[i]);
                equip_companions.Add(val);
            }
            for(int i = 0; other.boosters_players != null && i < other.boosters_players.Count; ++i)
            {
                DataBooster val = new DataBooster();
                val.copyFrom(other.boosters_players[i]);
                boosters_players.Add(val);
            }
            for(int i = 0; other.boosters_companions != null && i < other.boosters_companions.Count; ++i)
            {
                DataBooster val = new DataBooster();
                val.copyFrom(other.boosters_companions[i]);
                boosters_companions.Add(val);
            }
            for(int i = 0; other.outcomes != null && i < other.outcomes.Count; ++i)
            {
                DataPvpPossibleOutcomes val = new DataPvpPossibleOutcomes();
                val.copyFrom(other.outcomes[i]);
                outcomes.Add(val);
            }
        }
    
        /// <summary>
        /// Builds a new instance and runs it through the virtual copy, so a subclass that overrides
        /// copy is also used when cloning.
        /// </summary>
        public virtual  IMetaStruct clone()
        {
            RPC_RSP_GET_PLAYERS_FOR_PVP_ARENA other = new RPC_RSP_GET_PLAYERS_FOR_PVP_ARENA();
            other.copy(this);
            return other;
        }
        
        /// <summary>
        /// Writes the message as an array of fields: it opens an array sized by getFieldsCount,
        /// lets writeFields emit each field, then closes it. If opening the array fails, no fields
        /// are written.
        /// </summary>
        public virtual MetaIoError write(IDataWriter writer)
        {
            MetaIoError __ret;
            // The count given here must equal the number of items writeFields emits. Here that is
            // 7, one nested array per list.
            if((__ret = writer.BeginArray(getFieldsCount())) != MetaIoError.Ok)
            {
                return __ret;
            }
            if((__ret = writeFields(writer)) != MetaIoError.Ok)
            {
                return __ret;
            }
            return writer.EndArray();
        }
        /// <summary>
        /// Emits each list as its own nested array, in declaration order, which must be the same
        /// order readFields consumes. Trace: two players and null companions produce BeginArray(2),
        /// two element writes, EndArray, then BeginArray(0) and EndArray immediately, and so on for
        /// the remaining five lists.
        /// </summary>
        public virtual MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError __ret;
            // A null list is written as a zero-length array rather than left out, so the position
            // of every later field stays fixed for the reader.
            if((__ret = writer.BeginArray(players != null ? players.Count : 0)) != MetaIoError.Ok)
            {
                return __ret;
            
            }
            for(int i = 0; players != null && i < players.Count; ++i)
            {
                DataCompanion val = players[i];
                // Elements write themselves, including their own array wrapper. The first failing
                // element stops the whole write, and its EndArray is never emitted, leaving the
                // writer mid-array.
                if((__ret = val.write(writer)) != MetaIoError.Ok)
                {
                    return __ret;
                }
            }
            if((__ret = writer.EndArray()) != MetaIoError.Ok)
            {
                return __ret;
            }
            // Same pattern as players: open a sized array, write each element, close it. Any
            // failing step returns its error right away.
            if((__ret = writer.BeginArray(companions != null ? companions.Count : 0)) != MetaIoError.Ok)
            {
                return __ret;
            
            }
            for(int i = 0; companions != null && i < companions.Count; ++i)
            {
                DataCompanion val = companions[i];
                if((__ret = val.write(writer)) != MetaIoError.Ok)
                {
                    return __ret;
                }
            }
            if((__ret = writer.EndArray()) != MetaIoError.Ok)
            {
                return __ret;
            }
            if((__ret = writer.BeginArray(equip_players != null ? equip_players.Count : 0)) != MetaIoError.Ok)
            {
                return __ret;
            
            }
            for(int i = 0; equip_players != null && i < equip_players.Count; ++i)
            {
                DataItem val = equip_players[i];
                if((__ret = val.write(writer)) != MetaIoError.Ok)
                {
                    return __ret;
                }
            }
            if((__ret = writer.EndArray()) != MetaIoError.Ok)
            {
                return __ret;
            }
            if((__ret = writer.BeginArray(equip_companions != null ? equip_companions.Count : 0)) != MetaIoError.Ok)
            {
                return __ret;
            
            }
            for(int i = 0; equip_companions != null && i < equip_companions.Count; ++i)
            {
                DataItem val = equip_companions[i];
                if((__ret = val.write(writer)) != MetaIoError.Ok)
                {
                    return __ret;
                }
            }
            if((__ret = writer.EndArray()) != MetaIoError.Ok)
            {
                return __ret;
            }
            if((__ret = writer.BeginArray(boosters_players != null ? boosters_players.Count : 0)) != MetaIoError.Ok)
            {
                return __ret;
            
            }
            for(int i = 0; boosters_players != null && i < boosters_players.Count; ++i)
            {
                DataBooster val = boosters_players[i];
                if((__ret = val.write(writer)) != MetaIoError.Ok)
                {
                    return __ret;
                }
            }
            if((__ret = writer.EndArray()) != MetaIoError.Ok)
            {
                return __ret;
            }
            if((__ret = writer.BeginArray(boosters_companions != null ? boosters_companions.Count : 0)) != MetaIoError.Ok)
            {
                return __ret;
            
            }
            for(int i = 0; boosters_companions != null && i < boosters_companions.Count; ++i)
            {
                DataBooster val = boosters_companions[i];
                if((__ret = val.write(writer)) != MetaIoError.Ok)
                {
                    return __ret;
                }
            }
            if((__ret = writer.EndArray()) != MetaIoError.Ok)
            {
                return __ret;
            }
            // The last list. Its elements are DataPvpPossibleOutcomes records, each written
            // through its own write.
            if((__ret = writer.BeginArray(outcomes != null ? outcomes.Count : 0)) != MetaIoError.Ok)
            {
                return __ret;
            
            }
            for(int i = 0; outcomes != null && i < outcomes.Count; ++i)
            {
                DataPvpPossibleOutcomes val = outcomes[i];
                if((__ret = val.write(writer)) != MetaIoError.Ok)
                {
                    return __ret;
                }
            }
            if((__ret = writer.EndArray()) != MetaIoError.Ok)
            {
                return __ret;
            }
            // Reached only when all seven arrays opened, filled and closed without error.
            return MetaIoError.Ok;
        }
        /// <summary>
        /// Mirror of write: it expects one enclosing array, reads the fields inside it, then
        /// requires the array to close.
        /// </summary>
        public virtual MetaIoError read(IDataReader reader)
        {
            MetaIoError __ret = MetaIoError.Ok;
            if((__ret = reader.BeginArray()) != MetaIoError.Ok)
            {
                // FieldNotFound on the outer array is reported as TypeMismatch, so callers see a
                // missing or wrong-shaped message as a type error rather than an absent optional
                // field. Other errors pass through unchanged.
                return __ret != MetaIoError.FieldNotFound ? __ret : MetaIoError.TypeMismatch;
            }
            if((__ret = readFields(reader)) != MetaIoError.Ok)
            {
                return __ret;
            }
            if((__ret = reader.EndArray()) != MetaIoError.Ok)
            {
                return __ret;
            }
            return __ret;
        }
        /// <summary>
        /// Reads the seven nested arrays in the order writeFields wrote them. On a failure partway
        /// through, lists read earlier keep their new contents, the failing list keeps the elements
        /// read so far, and later lists stay empty from reset.
        /// </summary>
        public virtual MetaIoError readFields(IDataReader reader)
        {
            MetaIoError __ret = MetaIoError.Ok;
            // Clearing first means reading into an instance that is being reused appends nothing
            // to stale data.
            reset();
            if((__ret = reader.BeginArray()) != MetaIoError.Ok)
            {
                // Each failure is logged with the type, field and step before the error is
                // returned. The GetArraySize failures below are the only ones returned without a
                // log line.
                MetaHelper.LogError("Failed read 'RPC_RSP_GET_PLAYERS_FOR_PVP_ARENA.players.BeginArray', " + __ret);
                return __ret;
            }
            int size = 0;
            // The element count comes from the stream, not from the writer's BeginArray argument
            // seen here. The loop below consumes exactly that many elements.
            if((__ret = reader.GetArraySize(out size)) != MetaIoError.Ok)
            {
                return __ret;
            }
            // Raises capacity once, so the Adds in the loop do not reallocate. Capacity is never
            // lowered, and a size of 0 or less leaves it unchanged.
            if(players.Capacity < size)
            {
                players.Capacity = size;
            }
            // Counts size down to zero instead of using an index. A zero or negative size reads no
            // elements and goes straight to EndArray.
            for( ; size > 0; size--)
            {
                DataCompanion val = new DataCompanion();
                if((__ret = val.read(reader)) != MetaIoError.Ok)
                {
                    MetaHelper.LogError("Failed read 'RPC_RSP_GET_PLAYERS_FOR_PVP_ARENA.players.[]', " + __ret);
                    return __ret;
                }
                // The element is added only after its read succeeded, so a failed element never
                // ends up in the list.
                players.Add(val);
            }
            if((__ret = reader.EndArray()) != MetaIoError.Ok)
            {
                MetaHelper.LogError("Failed read 'RPC_RSP_GET_PLAYERS_FOR_PVP_ARENA.players.EndArray', " + __ret);
                return __ret;
            }
            // Start of the companions array. Its handling matches players, including the reuse of
            // the size variable after resetting it to 0.
            if((__ret = reader.BeginArray()) != MetaIoError.Ok)
            {
                MetaHelper.LogError("Failed read 'RPC_RSP_GET_PLAYERS_FOR_PVP_ARENA.companions.BeginArray', " + __ret);
                return __ret;
            }
            size = 0;
            if((__ret = reader.GetArraySize(out size)) != MetaIoError.Ok)
            {
                return __ret;
            }
            if(companions.Capacity < size)
            {
                companions.Capacity = size;
            }
            for( ; size > 0; size--)
            {
                DataCompanion val = new DataCompanion();
                if((__ret = val.read(reader)) != MetaIoError.Ok)
                {
                    MetaHelper.LogError("Failed read 'RPC_RSP_GET_PLAYERS_FOR_PVP_ARENA.companions.[]', " + __ret);
                    return __ret;
                }
                companions.Add(val);
            }
            if((__ret = reader.EndArray()) != MetaIoError.Ok)
            {
                MetaHelper.LogError("Failed read 'RPC_RSP_GET_PLAYERS_FOR_PVP_ARENA.companions.EndArray', " + __ret);
                return __ret;
            }
            if((__ret = reader.BeginArray()) != MetaIoError.Ok)
            {
                MetaHelper.LogError("Failed read 'RPC_RSP_GET_PLAYERS_FOR_PVP_ARENA.equip_players.BeginArray', " + __ret);
                return __ret;
            }
            size = 0;
            if((__ret = reader.GetArraySize(out size)) != MetaIoError.Ok)
            {
                return __ret;
            }
            if(equip_players.Capacity < size)
            {
                equip_players.Capacity = size;
            }
            for( ; size > 0; size--)
            {
                DataItem val = new DataItem();
                if((__ret = val.read(reader)) != MetaIoError.Ok)
                {
                    MetaHelper.LogError("Failed read 'RPC_RSP_GET_PLAYERS_FOR_PVP_ARENA.equip_players.[]', " + __ret);
                    return __ret;
                }
                equip_players.Add(val);
            }
            if((__ret = reader.EndArray()) != MetaIoError.Ok)
            {
                MetaHelper.LogError("Failed read 'RPC_RSP_GET_PLAYERS_FOR_PVP_ARENA.equip_players.EndArray', " + __ret);
                return __ret;
            }
            if((__ret = reader.BeginArray()) != MetaIoError.Ok)
            {
                MetaHelper.LogError("Failed read 'RPC_RSP_GET_PLAYERS_FOR_PVP_ARENA.equip_companions.BeginArray', " + __ret);
                return __ret;
            }
            size = 0;
            if((__ret = reader.GetArraySize(out size)) != MetaIoError.Ok)
            {
                return __ret;
            }
            if(equip_companions.Capacity < size)
            {
                equip_companions.Capacity = size;
            }
            for( ; size > 0; size--)
            {
                DataItem val = new DataItem();
                if((__ret = val.read(reader)) != MetaIoError.Ok)
                {
                    MetaHelper.LogError("Failed read 'RPC_RSP_GET_PLAYERS_FOR_PVP_ARENA.equip_companions.[]', " + __ret);
                    return __ret;
                }
                equip_companions.Add(val);
            }
            if((__ret = reader.EndArray()) != MetaIoError.Ok)
            {
                MetaHelper.LogError("Failed read 'RPC_RSP_GET_PLAYERS_FOR_PVP_ARENA.equip_companions.EndArray', " + __ret);
                return __ret;
            }
            if((__ret = reader.BeginArray()) != MetaIoError.Ok)
            {
                MetaHelper.LogError("Failed read 'RPC_RSP_GET_PLAYERS_FOR_PVP_ARENA.boosters_players.BeginArray', " + __ret);
                return __ret;
            }
            size = 0;
            if((__ret = reader.GetArraySize(out size)) != MetaIoError.Ok)
            {
                return __ret;
            }
            if(boosters_players.Capacity < size)
            {
                boosters_players.Capacity = size;
            }
            for( ; size > 0; size--)
            {
                DataBooster val = new DataBooster();
                if((__ret = val.read(reader)) != MetaIoError.Ok)
                {
                    MetaHelper.LogError("Failed read 'RPC_RSP_GET_PLAYERS_FOR_PVP_ARENA.boosters_players.[]', " + __ret);
                    return __ret;
                }
                boosters_players.Add(val);
            }
            if((__ret = reader.EndArray()) != MetaIoError.Ok)
            {
                MetaHelper.LogError("Failed read 'RPC_RSP_GET_PLAYERS_FOR_PVP_ARENA.boosters_players.EndArray', " + __ret);
                return __ret;
            }
            if((__ret = reader.BeginArray()) != MetaIoError.Ok)
            {
                MetaHelper.LogError("Failed read 'RPC_RSP_GET_PLAYERS_FOR_PVP_ARENA.boosters_companions.BeginArray', " + __ret);
                return __ret;
            }
            size = 0;
            if((__ret = reader.GetArraySize(out size)) != MetaIoError.Ok)
            {
                return __ret;
            }
            if(boosters_companions.Capacity < size)
            {
                boosters_companions.Capacity = size;
            }
            for( ; size > 0; size--)
            {
                DataBooster val = new DataBooster();
                if((__ret = val.read(reader)) != MetaIoError.Ok)
                {
                    MetaHelper.LogError("Failed read 'RPC_RSP_GET_PLAYERS_FOR_PVP_ARENA.boosters_companions.[]', " + __ret);
                    return __ret;
                }
                boosters_companions.Add(val);
            }
            if((__ret = reader.EndArray()) != MetaIoError.Ok)
            {
                MetaHelper.LogError("Failed read 'RPC_RSP_GET_PLAYERS_FOR_PVP_ARENA.boosters_companions.EndArray', " + __ret);
                return __ret;
            }
            // outcomes is read last. Unlike boosters in the top-players response, a missing
            // outcomes array is an error here, not an optional field.
            if((__ret = reader.BeginArray()) != MetaIoError.Ok)
            {
                MetaHelper.LogError("Failed read 'RPC_RSP_GET_PLAYERS_FOR_PVP_ARENA.outcomes.BeginArray', " + __ret);
                return __ret;
            }
            size = 0;
            if((__ret = reader.GetArraySize(out size)) != MetaIoError.Ok)
            {
                return __ret;
            }
            if(outcomes.Capacity < size)
            {
                outcomes.Capacity = size;
            }
            for( ; size > 0; size--)
            {
                DataPvpPossibleOutcomes val = new DataPvpPossibleOutcomes();
                if((__ret = val.read(reader)) != MetaIoError.Ok)
                {
                    MetaHelper.LogError("Failed read 'RPC_RSP_GET_PLAYERS_FOR_PVP_ARENA.outcomes.[]', " + __ret);
                    return __ret;
                }
                outcomes.Add(val);
            }
            if((__ret = reader.EndArray()) != MetaIoError.Ok)
            {
                MetaHelper.LogError("Failed read 'RPC_RSP_GET_PLAYERS_FOR_PVP_ARENA.outcomes.EndArray', " + __ret);
                return __ret;
            }
            // At this point __ret holds Ok from the last EndArray.
            return __ret;
        }
    
        /// <summary>
        /// Must match the number of top-level items writeFields emits. Adding or removing a
        /// serialized list means updating this count too.
        /// </summary>
        public virtual int getFieldsCount()
        {
            return 7;
        }
    }

    /// <summary>
    /// Request carrying a string and two unsigned integers. It is serialized as an array of three
    /// scalars, with no nested arrays.
    /// </summary>
    public class RPC_REQ_GET_TOP_PLAYERS_FOR_PVP_ARENA : IMetaStruct
    {
        /// <summary>
        /// Starts as string.Empty rather than null, and reset restores that same value.
        /// </summary>
        public string ticket = string.Empty;
        public uint limit;
        public uint locale;
    
        public static uint STATIC_CLASS_ID = 261099946u;
        public uint CLASS_ID()
        {
            return 261099946u;
        }
        public string CLASS_NAME()
        {
            return "RPC_REQ_GET_TOP_PLAYERS_FOR_PVP_ARENA";
        }
        public RPC_REQ_GET_TOP_PLAYERS_FOR_PVP_ARENA()
        {
    
        }
    
        /// <summary>
        /// Restores the string to empty and both numbers to 0, the same values a new instance
        /// starts with.
        /// </summary>
        public void reset()
        {
            ticket = string.Empty;
            limit = 0U;
            locale = 0U;
        
        }
    
        public virtual  void copy(IMetaStruct other)
        {
            copyFrom((RPC_REQ_GET_TOP_PLAYERS_FOR_PVP_ARENA)other);
        }
        /// <summary>
        /// Strings are immutable in .NET, so sharing the reference with the source is enough. The
        /// two uints are copied by value, so the instances share nothing that can change.
        /// </summary>
        public  void copyFrom(RPC_REQ_GET_TOP_PLAYERS_FOR_PVP_ARENA other)
        {
            reset();
            ticket = other.ticket;
            limit = other.limit;
            locale = other.locale;
        }
    
        public virtual  IMetaStruct clone()
        {
            RPC_REQ_GET_TOP_PLAYERS_FOR_PVP_ARENA other = new RPC_REQ_GET_TOP_PLAYERS_FOR_PVP_ARENA();
            other.copy(this);
            return other;
        }
        
        /// <summary>
        /// Same framing as the other types: an array sized by getFieldsCount (3) around the output
        /// of writeFields.
        /// </summary>
        public virtual MetaIoError write(IDataWriter writer)
        {
            MetaIoError __ret;
            if((__ret = writer.BeginArray(getFieldsCount())) != MetaIoError.Ok)
            {
                return __ret;
            }
            if((__ret = writeFields(writer)) != MetaIoError.Ok)
            {
                return __ret;
            }
            return writer.EndArray();
        }
        /// <summary>
        /// Order is string, then limit, then locale. readFields reads them positionally in this
        /// same order, so reordering one side breaks decoding.
        /// </summary>
        public virtual MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError __ret;
            if((__ret = writer.WriteString(ticket)) != MetaIoError.Ok)
            {
                return __ret;
            }
            if((__ret = writer.WriteU32(limit)) != MetaIoError.Ok)
            {
                return __ret;
            }
            if((__ret = writer.WriteU32(locale)) != MetaIoError.Ok)
            {
                return __ret;
            }
            return MetaIoError.Ok;
        }
        /// <summary>
        /// FieldNotFound on the outer array is turned into TypeMismatch, just as in the response
        /// types.
        /// </summary>
        public virtual MetaIoError read(IDataReader reader)
        {
            MetaIoError __ret = MetaIoError.Ok;
            if((__ret = reader.BeginArray()) != MetaIoError.Ok)
            {
                return __ret != MetaIoError.FieldNotFound ? __ret : MetaIoError.TypeMismatch;
            }
            if((__ret = readFields(reader)) != MetaIoError.Ok)
            {
                return __ret;
            }
            if((__ret = reader.EndArray()) != MetaIoError.Ok)
            {
                return __ret;
            }
            return __ret;
        }
        /// <summary>
        /// reset runs first, so if a read fails partway through, the fields after the failing one
        /// keep their default values (empty string and 0).
        /// </summary>
        public virtual MetaIoError readFields(IDataReader reader)
        {
            MetaIoError __ret = MetaIoError.Ok;
            reset();
            // The field is passed as an out argument, so the reader writes straight into it, with
            // no temporary variable.
            if((__ret = reader.ReadString(out ticket)) != MetaIoError.Ok)
            {
                MetaHelper.LogError("Failed read 'RPC_REQ_GET_TOP_PLAYERS_FOR_PVP_ARENA.ticket', " + __ret);
                return __ret;
            }
            if((__ret = reader.ReadU32(out limit)) != MetaIoError.Ok)
            {
                MetaHelper.LogError("Failed read 'RPC_REQ_GET_TOP_PLAYERS_FOR_PVP_ARENA.limit', " + __ret);
                return __ret;
            }
            if((__ret = reader.ReadU32(out locale)) != MetaIoError.Ok)
            {
                MetaHelper.LogError("Failed read 'RPC_REQ_GET_TOP_PLAYERS_FOR_PVP_ARENA.locale', " + __ret);
                return __ret;
            }
            return __ret;
        }
    
        /// <summary>
        /// Three scalar fields are written by writeFields, and this count must match them.
        /// </summary>
        public virtual int getFieldsCount()
        {
            return 3;
        }
    }

    /// <summary>
    /// Response with three lists of nested records and one list of plain uint values. The code
    /// never checks that their lengths correspond. The last list, boosters, may be missing when
    /// reading.
    /// </summary>
    public class RPC_RSP_GET_TOP_PLAYERS_FOR_PVP_ARENA : IMetaStruct
    {
        public  List<DataCompanion> players = new List<DataCompanion>();
        public  List<DataItem> equip = new List<DataItem>();
        /// <summary>
        /// Holds plain values, so copying and serializing work on the numbers directly instead of
        /// going through an element type.
        /// </summary>
        public  List<uint> pvp_ratings = new List<uint>();
        public  List<DataBooster> boosters = new List<DataBooster>();
    
        public static uint STATIC_CLASS_ID = 90276013u;
        public uint CLASS_ID()
        {
            return 90276013u;
        }
        public string CLASS_NAME()
        {
            return "RPC_RSP_GET_TOP_PLAYERS_FOR_PVP_ARENA";
        }
        public RPC_RSP_GET_TOP_PLAYERS_FOR_PVP_ARENA()
        {
    
        }
    
        /// <summary>
        /// Ensures all four lists exist and are empty afterward. Later Add calls in copyFrom and
        /// readFields depend on this.
        /// </summary>
        public void reset()
        {
        if(players == null) {
                players = new List<DataCompanion>();
            }
            players.Clear();
        if(equip == null) {
                equip = new List<DataItem>();
            }
            equip.Clear();
        if(pvp_ratings == null) {
                pvp_ratings = new List<uint>();
            }
            pvp_ratings.Clear();
        if(boosters == null) {
                boosters = new List<DataBooster>();
            }
            boosters.Clear();
        
        }
    
        public virtual  void copy(IMetaStruct other)
        {
            copyFrom((RPC_RSP_GET_TOP_PLAYERS_FOR_PVP_ARENA)other);
        }
        /// <summary>
        /// Rebuilds every list from the source. Record elements are new instances filled by
        /// copyFrom, and ratings are copied by value. A null source list leaves the matching list
        /// here empty.
        /// </summary>
        public  void copyFrom(RPC_RSP_GET_TOP_PLAYERS_FOR_PVP_ARENA other)
        {
            reset();
            for(int i = 0; other.players != null && i < other.players.Count; ++i)
            {
                DataCompanion val = new DataCompanion();
                val.copyFrom(other.players[i]);
                players.Add(val);
            }
            for(int i = 0; other.equip != null && i < other.equip.Count; ++i)
            {
                DataItem val = new DataItem();
                val.copyFrom(other.equip[i]);
                equip.Add(val);
            }
            // No element object is needed for uint entries, because adding the value copies it.
            for(int i = 0; other.pvp_ratings != null && i < other.pvp_ratings.Count; ++i)
            {
                uint val = other.pvp_ratings[i];
                pvp_ratings.Add(val);
            }
            for(int i = 0; other.boosters != null && i < other.boosters.Count; ++i)
            {
                DataBooster val = new DataBooster();
                val.copyFrom(other.boosters[i]);
                boosters.Add(val);
            }
        }
    
        public virtual  IMetaStruct clone()
        {
            RPC_RSP_GET_TOP_PLAYERS_FOR_PVP_ARENA other = new RPC_RSP_GET_TOP_PLAYERS_FOR_PVP_ARENA();
            other.copy(this);
            return other;
        }
        
        /// <summary>
        /// The outer array is sized 4, one entry for each list that writeFields emits.
        /// </summary>
        public virtual MetaIoError write(IDataWriter writer)
        {
            MetaIoError __ret;
            if((__ret = writer.BeginArray(getFieldsCount())) != MetaIoError.Ok)
            {
                return __ret;
            }
            if((__ret = writeFields(writer)) != MetaIoError.Ok)
            {
                return __ret;
            }
            return writer.EndArray();
        }
        /// <summary>
        /// Writes the four lists in declaration order as nested arrays. A null list is written as
        /// an empty array, so its position is kept.
        /// </summary>
        public virtual MetaIoError writeFields(IDataWriter writer)
        {
            MetaIoError __ret;
            if((__ret = writer.BeginArray(players != null ? players.Count : 0)) != MetaIoError.Ok)
            {
                return __ret;
            
            }
            for(int i = 0; players != null && i < players.Count; ++i)
            {
                DataCompanion val = players[i];
                if((__ret = val.write(writer)) != MetaIoError.Ok)
                {
                    return __ret;
                }
            }
            if((__ret = writer.EndArray()) != MetaIoError.Ok)
            {
                return __ret;
            }
            if((__ret = writer.BeginArray(equip != null ? equip.Count : 0)) != MetaIoError.Ok)
            {
                return __ret;
            
            }
            for(int i = 0; equip != null && i < equip.Count; ++i)
            {
                DataItem val = equip[i];
                if((__ret = val.write(writer)) != MetaIoError.Ok)
                {
                    return __ret;
                }
            }
            if((__ret = writer.EndArray()) != MetaIoError.Ok)
            {
                return __ret;
            }
            // Ratings are written as raw U32 values inside their array, not as nested structures.
            // The count is the list length, or 0 when the list is null.
            if((__ret = writer.BeginArray(pvp_ratings != null ? pvp_ratings.Count : 0)) != MetaIoError.Ok)
            {
                return __ret;
            
            }
            for(int i = 0; pvp_ratings != null && i < pvp_ratings.Count; ++i)
            {
                uint val = pvp_ratings[i];
                if((__ret = writer.WriteU32(val)) != MetaIoError.Ok)
                {
                    return __ret;
                }
            }
            if((__ret = writer.EndArray()) != MetaIoError.Ok)
            {
                return __ret;
            }
            if((__ret = writer.BeginArray(boosters != null ? boosters.Count : 0)) != MetaIoError.Ok)
            {
                return __ret;
            
            }
            for(int i = 0; boosters != null && i < boosters.Count; ++i)
            {
                DataBooster val = boosters[i];
                if((__ret = val.write(writer)) != MetaIoError.Ok)
                {
                    return __ret;
                }
            }
            if((__ret = writer.EndArray()) != MetaIoError.Ok)
            {
                return __ret;
            }
            return MetaIoError.Ok;
        }
        /// <summary>
        /// Same outer framing as the other types, including the mapping of FieldNotFound on the
        /// outer array to TypeMismatch.
        /// </summary>
        public virtual MetaIoError read(IDataReader reader)
        {
            MetaIoError __ret = MetaIoError.Ok;
            if((__ret = reader.BeginArray()) != MetaIoError.Ok)
            {
                return __ret != MetaIoError.FieldNotFound ? __ret : MetaIoError.TypeMismatch;
            }
            if((__ret = readFields(reader)) != MetaIoError.Ok)
            {
                return __ret;
            }
            if((__ret = reader.EndArray()) != MetaIoError.Ok)
            {
                return __ret;
            }
            return __ret;
        }
        /// <summary>
        /// Reads players, equip, pvp_ratings and boosters in order. The first three arrays are
        /// required. The fourth may be absent, in which case boosters stays empty and the call
        /// succeeds.
        /// </summary>
        public virtual MetaIoError readFields(IDataReader reader)
        {
            MetaIoError __ret = MetaIoError.Ok;
            reset();
            if((__ret = reader.BeginArray()) != MetaIoError.Ok)
            {
                MetaHelper.LogError("Failed read 'RPC_RSP_GET_TOP_PLAYERS_FOR_PVP_ARENA.players.BeginArray', " + __ret);
                return __ret;
            }
            int size = 0;
            if((__ret = reader.GetArraySize(out size)) != MetaIoError.Ok)
            {
                return __ret;
            }
            // As in the other readers, capacity is raised to the count from the stream and never
            // lowered.
            if(players.Capacity < size)
            {
                players.Capacity = size;
            }
            for( ; size > 0; size--)
            {
                DataCompanion val = new DataCompanion();
                if((__ret = val.read(reader)) != MetaIoError.Ok)
                {
                    MetaHelper.LogError("Failed read 'RPC_RSP_GET_TOP_PLAYERS_FOR_PVP_ARENA.players.[]', " + __ret);
                    return __ret;
                }
                players.Add(val);
            }
            if((__ret = reader.EndArray()) != MetaIoError.Ok)
            {
                MetaHelper.LogError("Failed read 'RPC_RSP_GET_TOP_PLAYERS_FOR_PVP_ARENA.players.EndArray', " + __ret);
                return __ret;
            }
            if((__ret = reader.BeginArray()) != MetaIoError.Ok)
            {
                MetaHelper.LogError("Failed read 'RPC_RSP_GET_TOP_PLAYERS_FOR_PVP_ARENA.equip.BeginArray', " + __ret);
                return __ret;
            }
            size = 0;
            if((__ret = reader.GetArraySize(out size)) != MetaIoError.Ok)
            {
                return __ret;
            }
            if(equip.Capacity < size)
            {
                equip.Capacity = size;
            }
            for( ; size > 0; size--)
            {
                DataItem val = new DataItem();
                if((__ret = val.read(reader)) != MetaIoError.Ok)
                {
                    MetaHelper.LogError("Failed read 'RPC_RSP_GET_TOP_PLAYERS_FOR_PVP_ARENA.equip.[]', " + __ret);
                    return __ret;
                }
                equip.Add(val);
            }
            if((__ret = reader.EndArray()) != MetaIoError.Ok)
            {
                MetaHelper.LogError("Failed read 'RPC_RSP_GET_TOP_PLAYERS_FOR_PVP_ARENA.equip.EndArray', " + __ret);
                return __ret;
            }
            if((__ret = reader.BeginArray()) != MetaIoError.Ok)
            {
                MetaHelper.LogError("Failed read 'RPC_RSP_GET_TOP_PLAYERS_FOR_PVP_ARENA.pvp_ratings.BeginArray', " + __ret);
                return __ret;
            }
            size = 0;
            if((__ret = reader.GetArraySize(out size)) != MetaIoError.Ok)
            {
                return __ret;
            }
            if(pvp_ratings.Capacity < size)
            {
                pvp_ratings.Capacity = size;
            }
            // Each rating starts at 0 and is overwritten by ReadU32. It is added only when that
            // read reports Ok.
            for( ; size > 0; size--)
            {
                uint val = 0U;
                if((__ret = reader.ReadU32(out val)) != MetaIoError.Ok)
                {
                    MetaHelper.LogError("Failed read 'RPC_RSP_GET_TOP_PLAYERS_FOR_PVP_ARENA.pvp_ratings.[]', " + __ret);
                    return __ret;
                }
                pvp_ratings.Add(val);
            }
            if((__ret = reader.EndArray()) != MetaIoError.Ok)
            {
                MetaHelper.LogError("Failed read 'RPC_RSP_GET_TOP_PLAYERS_FOR_PVP_ARENA.pvp_ratings.EndArray', " + __ret);
                return __ret;
            }
            // FieldNotFound is the one error treated as acceptable here. It is logged as a
            // warning, and boosters stays empty from reset. Any other error is logged and
            // returned.
            if((__ret = reader.BeginArray()) != MetaIoError.Ok)
            {
                if(__ret == MetaIoError.FieldNotFound)
                {
                    MetaHelper.LogWarn("Missing optional field'RPC_RSP_GET_TOP_PLAYERS_FOR_PVP_ARENA.boosters.BeginArray'");
                    // Returns before any EndArray for boosters is attempted, since no boosters
                    // array was opened. The outer read still calls EndArray on the enclosing
                    // message array.
                    return MetaIoError.Ok;
                }
                MetaHelper.LogError("Failed read 'RPC_RSP_GET_TOP_PLAYERS_FOR_PVP_ARENA.boosters.BeginArray', " + __ret);
                return __ret;
            }
            size = 0;
            if((__ret = reader.GetArraySize(out size)) != MetaIoError.Ok)
            {
                return __ret;
            }
            if(boosters.Capacity < size)
            {
                boosters.Capacity = size;
            }
            // Boosters elements read themselves. A failure stops the read and leaves the boosters
            // that were already read in the list.
            for( ; size > 0; size--)
            {
                DataBooster val = new DataBooster();
                if((__ret = val.read(reader)) != MetaIoError.Ok)
                {
                    MetaHelper.LogError("Failed read 'RPC_RSP_GET_TOP_PLAYERS_FOR_PVP_ARENA.boosters.[]', " + __ret);
                    return __ret;
                }
                boosters.Add(val);
            }
            if((__ret = reader.EndArray()) != MetaIoError.Ok)
            {
                MetaHelper.LogError("Failed read 'RPC_RSP_GET_TOP_PLAYERS_FOR_PVP_ARENA.boosters.EndArray', " + __ret);
                return __ret;
            }
            // Ok here means all four arrays were read, the optional one included.
            return __ret;
        }
    
        /// <summary>
        /// The count used by write is always 4, because writeFields emits boosters even when it is
        /// empty. Only the reader tolerates it being absent.
        /// </summary>
        public virtual int getFieldsCount()
        {
            return 4;
        }
    }
}
