/*
 * Defines serializable records that implement IMetaStruct: id/value parameter pairs, an event with
 * ten counters and two parameter lists, a session, a report that pairs a session with an event,
 * and a client configuration. Each type writes itself as one array opened with getFieldsCount()
 * and then writes its fields by position. readFields reads them back in the same order, so the
 * order in writeFields and readFields must stay in step. Nested types call each other's write and
 * read, so a BitStatsReport becomes an array holding a session array and an event array, and the
 * event itself holds two arrays of parameter arrays. Every step stops at the first non-Ok
 * MetaIoError and returns it, and readFields also logs it.
 */
using System.Collections.Generic;

namespace game
{
/// <summary>
/// As a struct, assignment copies id and val; a default DataIntParam has a null id until reset or
/// copyFrom sets it.
/// </summary>
public struct DataIntParam: IMetaStruct
{
    public static uint STATIC_CLASS_ID = 60929572u;
    public string id;
    public int val;

    public uint CLASS_ID()
    {
        return 60929572u;
    }

    public string CLASS_NAME()
    {
        return "DataIntParam";
    }

    public void reset()
    {
        // reset sets id to the empty string rather than null.
        id = string.Empty;
        val = 0;
    }

    public void copy(IMetaStruct other)
    {
        // Unboxes other; passing any other IMetaStruct type throws InvalidCastException.
        copyFrom((DataIntParam)other);
    }

    public void copyFrom(DataIntParam other)
    {
        reset();
        // Strings are immutable, so sharing the reference is enough for an independent copy.
        id = other.id;
        val = other.val;
    }

    public IMetaStruct clone()
    {
        DataIntParam result = new DataIntParam();
        // Passing this boxes a copy of the struct, and the returned IMetaStruct is a separate
        // boxed copy, so changing it does not affect the original.
        result.copy(this);
        return result;
    }

    public MetaIoError write(IDataWriter writer)
    {
        // The array length comes from getFieldsCount, which is 2 here and matches the two values
        // writeFields emits.
        MetaIoError error = writer.BeginArray(getFieldsCount());
        if(error != MetaIoError.Ok)
        {
            return error;
        }

        error = writeFields(writer);
        if(error != MetaIoError.Ok)
        {
            return error;
        }

        return writer.EndArray();
    }

    public MetaIoError writeFields(IDataWriter writer)
    {
        MetaIoError error = MetaIoError.Ok;

        // id goes first and val second; readFields reads them in the same order.
        error = writer.WriteString(id);
        if(error != MetaIoError.Ok)
        {
            return error;
        }

        error = writer.WriteI32(val);
        if(error != MetaIoError.Ok)
        {
            return error;
        }

        return error;
    }

    public MetaIoError read(IDataReader reader)
    {
        MetaIoError error = MetaIoError.Ok;

        error = reader.BeginArray();
        if(error != MetaIoError.Ok)
        {
            // FieldNotFound at the array start becomes VersionConflict; other errors pass through
            // unchanged.
            return error == MetaIoError.FieldNotFound ? MetaIoError.VersionConflict : error;
        }

        error = readFields(reader);
        if(error != MetaIoError.Ok)
        {
            return error;
        }

        error = reader.EndArray();
        if(error != MetaIoError.Ok)
        {
            return error;
        }

        return error;
    }

    public MetaIoError readFields(IDataReader reader)
    {
        MetaIoError error = MetaIoError.Ok;
        // After reset, if ReadI32 fails, id keeps the string already read and val stays 0.
        reset();

        if((error = reader.ReadString(ref id)) != MetaIoError.Ok)
        {
            MetaHelper.LogError("Failed read 'DataIntParam.id', " + error);
            return error;
        }

        if((error = reader.ReadI32(ref val)) != MetaIoError.Ok)
        {
            MetaHelper.LogError("Failed read 'DataIntParam.val', " + error);
            return error;
        }

        return error;
    }

    public int getFieldsCount()
    {
        return 2;
    }
}

/// <summary>
/// DataStrParam has the same shape and flow as DataIntParam, except that val is a string; reset
/// sets both fields to empty strings.
/// </summary>
public struct DataStrParam: IMetaStruct
{
    public static uint STATIC_CLASS_ID = 187546458u;
    public string id;
    public string val;

    public uint CLASS_ID()
    {
        return 187546458u;
    }

    public string CLASS_NAME()
    {
        return "DataStrParam";
    }

    public void reset()
    {
        id = string.Empty;
        val = string.Empty;
    }

    public void copy(IMetaStruct other)
    {
        copyFrom((DataStrParam)other);
    }

    public void copyFrom(DataStrParam other)
    {
        reset();
        id = other.id;
        val = other.val;
    }

    public IMetaStruct clone()
    {
        DataStrParam result = new DataStrParam();
        result.copy(this);
        return result;
    }

    public MetaIoError write(IDataWriter writer)
    {
        MetaIoError error = writer.BeginArray(getFieldsCount());
        if(error != MetaIoError.Ok)
        {
            return error;
        }

        error = writeFields(writer);
        if(error != MetaIoError.Ok)
        {
            return error;
        }

        return writer.EndArray();
    }

    public MetaIoError writeFields(IDataWriter writer)
    {
        MetaIoError error = MetaIoError.Ok;

        error = writer.WriteString(id);
        if(error != MetaIoError.Ok)
        {
            return error;
        }

        error = writer.WriteString(val);
        if(error != MetaIoError.Ok)
        {
            return error;
        }

        return error;
    }

    public MetaIoError read(IDataReader reader)
    {
        MetaIoError error = MetaIoError.Ok;

        error = reader.BeginArray();
        if(error != MetaIoError.Ok)
        {
            return error == MetaIoError.FieldNotFound ? MetaIoError.VersionConflict : error;
        }

        error = readFields(reader);
        if(error != MetaIoError.Ok)
        {
            return error;
        }

        error = reader.EndArray();
        if(error != MetaIoError.Ok)
        {
            return error;
        }

        return error;
    }

    public MetaIoError readFields(IDataReader reader)
    {
        MetaIoError error = MetaIoError.Ok;
        reset();

        // Both strings are read in write order, id then val.
        if((error = reader.ReadString(ref id)) != MetaIoError.Ok)
        {
            MetaHelper.LogError("Failed read 'DataStrParam.id', " + error);
            return error;
        }

        if((error = reader.ReadString(ref val)) != MetaIoError.Ok)
        {
            MetaHelper.LogError("Failed read 'DataStrParam.val', " + error);
            return error;
        }

        return error;
    }

    public int getFieldsCount()
    {
        return 2;
    }
}

/// <summary>
/// BitStatsEvent is a struct with List fields, so assigning one to another copies only the list
/// references and both values then share the lists; copyFrom builds separate lists instead. A
/// default value has null lists until reset runs.
/// </summary>
public struct BitStatsEvent: IMetaStruct
{
    public static uint STATIC_CLASS_ID = 55854036u;
    public uint evnt;
    public uint time_stamp;
    public uint item_id;
    public uint value;
    public uint lvl;
    public uint session;
    public uint energy;
    public uint real;
    public uint bonus;
    public uint moneys;
    public List<DataStrParam> str_params;
    public List<DataIntParam> int_params;

    public uint CLASS_ID()
    {
        return 55854036u;
    }

    public string CLASS_NAME()
    {
        return "BitStatsEvent";
    }

    public void reset()
    {
        evnt = 0u;
        time_stamp = 0u;
        item_id = 0u;
        value = 0u;
        lvl = 0u;
        session = 0u;
        energy = 0u;
        real = 0u;
        bonus = 0u;
        moneys = 0u;
        // An existing list is cleared and reused; a new one is created only when the field is
        // null.
        if(str_params == null)
        {
            str_params = new List<DataStrParam>();
        }
        str_params.Clear();
        if(int_params == null)
        {
            int_params = new List<DataIntParam>();
        }
        int_params.Clear();
    }

    public void copy(IMetaStruct other)
    {
        copyFrom((BitStatsEvent)other);
    }

    public void copyFrom(BitStatsEvent other)
    {
        // reset guarantees both lists exist and are empty before elements are appended.
        reset();
        evnt = other.evnt;
        time_stamp = other.time_stamp;
        item_id = other.item_id;
        value = other.value;
        lvl = other.lvl;
        session = other.session;
        energy = other.energy;
        real = other.real;
        bonus = other.bonus;
        moneys = other.moneys;
        // The loop tests other's list for null, so copying from a default event adds no elements;
        // each element is copied through copyFrom into a new value.
        for(int i = 0; other.str_params != null && i < other.str_params.Count; ++i)
        {
            // Inside this loop, value is the local variable and hides the value field; the field
            // was already assigned above.
            DataStrParam value = new DataStrParam();
            value.copyFrom(other.str_params[i]);
            str_params.Add(value);
        }

        for(int i = 0; other.int_params != null && i < other.int_params.Count; ++i)
        {
            DataIntParam value = new DataIntParam();
            value.copyFrom(other.int_params[i]);
            int_params.Add(value);
        }
    }

    public IMetaStruct clone()
    {
        BitStatsEvent result = new BitStatsEvent();
        result.copy(this);
        return result;
    }

    public MetaIoError write(IDataWriter writer)
    {
        MetaIoError error = writer.BeginArray(getFieldsCount());
        if(error != MetaIoError.Ok)
        {
            return error;
        }

        error = writeFields(writer);
        if(error != MetaIoError.Ok)
        {
            return error;
        }

        return writer.EndArray();
    }

    public MetaIoError writeFields(IDataWriter writer)
    {
        MetaIoError error = MetaIoError.Ok;

        // The ten counters are written as U32 in declaration order, followed by the two lists;
        // readFields consumes exactly this sequence, so reordering either side breaks the other.
        error = writer.WriteU32(evnt);
        if(error != MetaIoError.Ok)
        {
            return error;
        }

        error = writer.WriteU32(time_stamp);
        if(error != MetaIoError.Ok)
        {
            return error;
        }

        error = writer.WriteU32(item_id);
        if(error != MetaIoError.Ok)
        {
            return error;
        }

        error = writer.WriteU32(value);
        if(error != MetaIoError.Ok)
        {
            return error;
        }

        error = writer.WriteU32(lvl);
        if(error != MetaIoError.Ok)
        {
            return error;
        }

        error = writer.WriteU32(session);
        if(error != MetaIoError.Ok)
        {
            return error;
        }

        error = writer.WriteU32(energy);
        if(error != MetaIoError.Ok)
        {
            return error;
        }

        error = writer.WriteU32(real);
        if(error != MetaIoError.Ok)
        {
            return error;
        }

        error = writer.WriteU32(bonus);
        if(error != MetaIoError.Ok)
        {
            return error;
        }

        error = writer.WriteU32(moneys);
        if(error != MetaIoError.Ok)
        {
            return error;
        }

        // A null list is written as an array of 0 elements, so after a round trip it is read back
        // as an empty list, not null.
        error = writer.BeginArray((str_params != null) ? str_params.Count : 0);
        if(error != MetaIoError.Ok)
        {
            return error;
        }

        for(int i = 0; str_params != null && i < str_params.Count; ++i)
        {
            // Each element writes its own two-item array, so str_params is serialized as an array
            // of arrays.
            error = str_params[i].write(writer);
            if(error != MetaIoError.Ok)
            {
                return error;
            }
        }

        error = writer.EndArray();
        if(error != MetaIoError.Ok)
        {
            return error;
        }

        // int_params follows the same pattern as str_params, with null written as an empty array.
        error = writer.BeginArray((int_params != null) ? int_params.Count : 0);
        if(error != MetaIoError.Ok)
        {
            return error;
        }

        for(int i = 0; int_params != null && i < int_params.Count; ++i)
        {
            error = int_params[i].write(writer);
            if(error != MetaIoError.Ok)
            {
                return error;
            }
        }

        error = writer.EndArray();
        if(error != MetaIoError.Ok)
        {
            return error;
        }

        return error;
    }

    public MetaIoError read(IDataReader reader)
    {
        MetaIoError error = MetaIoError.Ok;

        error = reader.BeginArray();
        if(error != MetaIoError.Ok)
        {
            return error == MetaIoError.FieldNotFound ? MetaIoError.VersionConflict : error;
        }

        error = readFields(reader);
        if(error != MetaIoError.Ok)
        {
            return error;
        }

        error = reader.EndArray();
        if(error != MetaIoError.Ok)
        {
            return error;
        }

        return error;
    }

    public MetaIoError readFields(IDataReader reader)
    {
        MetaIoError error = MetaIoError.Ok;
        // reset provides fresh, empty lists, so the elements read are appended to lists that are
        // empty even if the struct held data before.
        reset();

        if((error = reader.ReadU32(ref evnt)) != MetaIoError.Ok)
        {
            MetaHelper.LogError("Failed read 'BitStatsEvent.evnt', " + error);
            return error;
        }

        if((error = reader.ReadU32(ref time_stamp)) != MetaIoError.Ok)
        {
            MetaHelper.LogError("Failed read 'BitStatsEvent.time_stamp', " + error);
            return error;
        }

        if((error = reader.ReadU32(ref item_id)) != MetaIoError.Ok)
        {
            MetaHelper.LogError("Failed read 'BitStatsEvent.item_id', " + error);
            return error;
        }

        if((error = reader.ReadU32(ref value)) != MetaIoError.Ok)
        {
            MetaHelper.LogError("Failed read 'BitStatsEvent.value', " + error);
            return error;
        }

        if((error = reader.ReadU32(ref lvl)) != MetaIoError.Ok)
        {
            MetaHelper.LogError("Failed read 'BitStatsEvent.lvl', " + error);
            return error;
        }

        if((error = reader.ReadU32(ref session)) != MetaIoError.Ok)
        {
            MetaHelper.LogError("Failed read 'BitStatsEvent.session', " + error);
            return error;
        }

        if((error = reader.ReadU32(ref energy)) != MetaIoError.Ok)
        {
            MetaHelper.LogError("Failed read 'BitStatsEvent.energy', " + error);
            return error;
        }

        if((error = reader.ReadU32(ref real)) != MetaIoError.Ok)
        {
            MetaHelper.LogError("Failed read 'BitStatsEvent.real', " + error);
            return error;
        }

        if((error = reader.ReadU32(ref bonus)) != MetaIoError.Ok)
        {
            MetaHelper.LogError("Failed read 'BitStatsEvent.bonus', " + error);
            return error;
        }

        if((error = reader.ReadU32(ref moneys)) != MetaIoError.Ok)
        {
            MetaHelper.LogError("Failed read 'BitStatsEvent.moneys', " + error);
            return error;
        }

        // Each list is read as BeginArray, GetArraySize, the elements, then EndArray, mirroring
        // writeFields.
        if((error = reader.BeginArray()) != MetaIoError.Ok)
        {
            MetaHelper.LogError("Failed read 'BitStatsEvent.str_params.BeginArray', " + error);
            return error;
        }

        int elCountstr_params = 0;
        // A GetArraySize failure is returned without the log message that the other steps write.
        if((error = reader.GetArraySize(ref elCountstr_params)) != MetaIoError.Ok)
        {
            return error;
        }

        // Capacity is raised only when it is too small. For example, a size of 3 with capacity 0
        // sets capacity to 3, and the loop then reads three elements without the list growing
        // again.
        if(str_params.Capacity < elCountstr_params)
        {
            str_params.Capacity = elCountstr_params;
        }

        // This is a countdown loop, so a size of 0 or less reads no elements.
        while(elCountstr_params > 0)
        {
            DataStrParam value = new DataStrParam();
            // If an element fails partway through, the method returns and the elements already
            // read stay in str_params.
            if((error = value.read(reader)) != MetaIoError.Ok)
            {
                MetaHelper.LogError("Failed read 'BitStatsEvent.str_params.[]', " + error);
                return error;
            }

            str_params.Add(value);
            --elCountstr_params;
        }

        if((error = reader.EndArray()) != MetaIoError.Ok)
        {
            MetaHelper.LogError("Failed read 'BitStatsEvent.str_params.EndArray', " + error);
            return error;
        }

        if((error = reader.BeginArray()) != MetaIoError.Ok)
        {
            MetaHelper.LogError("Failed read 'BitStatsEvent.int_params.BeginArray', " + error);
            return error;
        }

        int elCountint_params = 0;
        if((error = reader.GetArraySize(ref elCountint_params)) != MetaIoError.Ok)
        {
            return error;
        }

        // int_params is handled the same way as str_params: capacity is raised when too small and
        // elements are read by countdown, keeping any partial list on failure.
        if(int_params.Capacity < elCountint_params)
        {
            int_params.Capacity = elCountint_params;
        }

        while(elCountint_params > 0)
        {
            DataIntParam value = new DataIntParam();
            if((error = value.read(reader)) != MetaIoError.Ok)
            {
                MetaHelper.LogError("Failed read 'BitStatsEvent.int_params.[]', " + error);
                return error;
            }

            int_params.Add(value);
            --elCountint_params;
        }

        if((error = reader.EndArray()) != MetaIoError.Ok)
        {
            MetaHelper.LogError("Failed read 'BitStatsEvent.int_params.EndArray', " + error);
            return error;
        }

        return error;
    }

    public int getFieldsCount()
    {
        // 12 counts the ten counters plus the two lists, which matches what writeFields emits.
        return 12;
    }
}

/// <summary>
/// The fields are written and read in the order id, return_day, reg_time, referal.
/// </summary>
public struct BitStatsSession: IMetaStruct
{
    public static uint STATIC_CLASS_ID = 190209583u;
    public string id;
    public uint return_day;
    public uint reg_time;
    public string referal;

    public uint CLASS_ID()
    {
        return 190209583u;
    }

    public string CLASS_NAME()
    {
        return "BitStatsSession";
    }

    public void reset()
    {
        // reset sets the strings to empty rather than null, so a reset session writes empty
        // strings.
        id = string.Empty;
        return_day = 0u;
        reg_time = 0u;
        referal = string.Empty;
    }

    public void copy(IMetaStruct other)
    {
        copyFrom((BitStatsSession)other);
    }

    public void copyFrom(BitStatsSession other)
    {
        reset();
        id = other.id;
        return_day = other.return_day;
        reg_time = other.reg_time;
        referal = other.referal;
    }

    public IMetaStruct clone()
    {
        BitStatsSession result = new BitStatsSession();
        result.copy(this);
        return result;
    }

    public MetaIoError write(IDataWriter writer)
    {
        MetaIoError error = writer.BeginArray(getFieldsCount());
        if(error != MetaIoError.Ok)
        {
            return error;
        }

        error = writeFields(writer);
        if(error != MetaIoError.Ok)
        {
            return error;
        }

        return writer.EndArray();
    }

    public MetaIoError writeFields(IDataWriter writer)
    {
        MetaIoError error = MetaIoError.Ok;

        error = writer.WriteString(id);
        if(error != MetaIoError.Ok)
        {
            return error;
        }

        error = writer.WriteU32(return_day);
        if(error != MetaIoError.Ok)
        {
            return error;
        }

        error = writer.WriteU32(reg_time);
        if(error != MetaIoError.Ok)
        {
            return error;
        }

        error = writer.WriteString(referal);
        if(error != MetaIoError.Ok)
        {
            return error;
        }

        return error;
    }

    public MetaIoError read(IDataReader reader)
    {
        MetaIoError error = MetaIoError.Ok;

        error = reader.BeginArray();
        if(error != MetaIoError.Ok)
        {
            return error == MetaIoError.FieldNotFound ? MetaIoError.VersionConflict : error;
        }

        error = readFields(reader);
        if(error != MetaIoError.Ok)
        {
            return error;
        }

        error = reader.EndArray();
        if(error != MetaIoError.Ok)
        {
            return error;
        }

        return error;
    }

    public MetaIoError readFields(IDataReader reader)
    {
        MetaIoError error = MetaIoError.Ok;
        reset();

        if((error = reader.ReadString(ref id)) != MetaIoError.Ok)
        {
            MetaHelper.LogError("Failed read 'BitStatsSession.id', " + error);
            return error;
        }

        if((error = reader.ReadU32(ref return_day)) != MetaIoError.Ok)
        {
            MetaHelper.LogError("Failed read 'BitStatsSession.return_day', " + error);
            return error;
        }

        if((error = reader.ReadU32(ref reg_time)) != MetaIoError.Ok)
        {
            MetaHelper.LogError("Failed read 'BitStatsSession.reg_time', " + error);
            return error;
        }

        if((error = reader.ReadString(ref referal)) != MetaIoError.Ok)
        {
            MetaHelper.LogError("Failed read 'BitStatsSession.referal', " + error);
            return error;
        }

        return error;
    }

    public int getFieldsCount()
    {
        return 4;
    }
}

/// <summary>
/// BitStatsReport holds both parts by value as struct fields.
/// </summary>
public struct BitStatsReport: IMetaStruct
{
    public static uint STATIC_CLASS_ID = 226209099u;
    public BitStatsSession session;
    public BitStatsEvent evnt;

    public uint CLASS_ID()
    {
        return 226209099u;
    }

    public string CLASS_NAME()
    {
        return "BitStatsReport";
    }

    public void reset()
    {
        // The fields are not readonly, so these calls reset the stored structs in place;
        // evnt.reset also creates its lists when they are absent.
        session.reset();
        evnt.reset();
    }

    public void copy(IMetaStruct other)
    {
        copyFrom((BitStatsReport)other);
    }

    public void copyFrom(BitStatsReport other)
    {
        reset();
        session.copyFrom(other.session);
        // evnt.copyFrom gives this report its own copies of the event's lists instead of sharing
        // the source's lists.
        evnt.copyFrom(other.evnt);
    }

    public IMetaStruct clone()
    {
        BitStatsReport result = new BitStatsReport();
        result.copy(this);
        return result;
    }

    public MetaIoError write(IDataWriter writer)
    {
        MetaIoError error = writer.BeginArray(getFieldsCount());
        if(error != MetaIoError.Ok)
        {
            return error;
        }

        error = writeFields(writer);
        if(error != MetaIoError.Ok)
        {
            return error;
        }

        return writer.EndArray();
    }

    public MetaIoError writeFields(IDataWriter writer)
    {
        MetaIoError error = MetaIoError.Ok;

        // Each part writes its own nested array, so a report is an array of two arrays; session
        // must come before evnt to match readFields.
        error = session.write(writer);
        if(error != MetaIoError.Ok)
        {
            return error;
        }

        error = evnt.write(writer);
        if(error != MetaIoError.Ok)
        {
            return error;
        }

        return error;
    }

    public MetaIoError read(IDataReader reader)
    {
        MetaIoError error = MetaIoError.Ok;

        error = reader.BeginArray();
        if(error != MetaIoError.Ok)
        {
            return error == MetaIoError.FieldNotFound ? MetaIoError.VersionConflict : error;
        }

        error = readFields(reader);
        if(error != MetaIoError.Ok)
        {
            return error;
        }

        error = reader.EndArray();
        if(error != MetaIoError.Ok)
        {
            return error;
        }

        return error;
    }

    public MetaIoError readFields(IDataReader reader)
    {
        MetaIoError error = MetaIoError.Ok;
        reset();

        // session is read before evnt; each nested read opens and closes its own array.
        if((error = session.read(reader)) != MetaIoError.Ok)
        {
            MetaHelper.LogError("Failed read 'BitStatsReport.session', " + error);
            return error;
        }

        if((error = evnt.read(reader)) != MetaIoError.Ok)
        {
            MetaHelper.LogError("Failed read 'BitStatsReport.evnt', " + error);
            return error;
        }

        return error;
    }

    public int getFieldsCount()
    {
        return 2;
    }
}

/// <summary>
/// A class with virtual members, so a subclass can override its serialization; reset and copyFrom
/// are not virtual.
/// </summary>
public class DataStatsClientConfig: IMetaStruct
{
    public DataStatsClientConfig() {}
    public static uint STATIC_CLASS_ID = 3487877u;
    /// <summary>
    /// server_offset is the only signed field; it is written and read with the I32 calls, and the
    /// rest use U32.
    /// </summary>
    public int server_offset;
    public uint reg_stamp;
    public uint last_level;
    public uint last_stamp;

    public uint CLASS_ID()
    {
        return 3487877u;
    }

    public string CLASS_NAME()
    {
        return "DataStatsClientConfig";
    }

    public void reset()
    {
        server_offset = 0;
        reg_stamp = 0u;
        last_level = 0u;
        last_stamp = 0u;
    }

    public virtual void copy(IMetaStruct other)
    {
        // The cast accepts a DataStatsClientConfig or any subclass and throws InvalidCastException
        // otherwise.
        copyFrom((DataStatsClientConfig)other);
    }

    public void copyFrom(DataStatsClientConfig other)
    {
        reset();
        server_offset = other.server_offset;
        reg_stamp = other.reg_stamp;
        last_level = other.last_level;
        last_stamp = other.last_stamp;
    }

    public virtual IMetaStruct clone()
    {
        // A subclass that does not override clone gets a DataStatsClientConfig, not an instance of
        // its own type.
        DataStatsClientConfig result = new DataStatsClientConfig();
        result.copy(this);
        return result;
    }

    public virtual MetaIoError write(IDataWriter writer)
    {
        MetaIoError error = writer.BeginArray(getFieldsCount());
        if(error != MetaIoError.Ok)
        {
            return error;
        }

        error = writeFields(writer);
        if(error != MetaIoError.Ok)
        {
            return error;
        }

        return writer.EndArray();
    }

    public virtual MetaIoError writeFields(IDataWriter writer)
    {
        MetaIoError error = MetaIoError.Ok;

        // write always emits all four fields, even though readFields accepts data without the last
        // two.
        error = writer.WriteI32(server_offset);
        if(error != MetaIoError.Ok)
        {
            return error;
        }

        error = writer.WriteU32(reg_stamp);
        if(error != MetaIoError.Ok)
        {
            return error;
        }

        error = writer.WriteU32(last_level);
        if(error != MetaIoError.Ok)
        {
            return error;
        }

        error = writer.WriteU32(last_stamp);
        if(error != MetaIoError.Ok)
        {
            return error;
        }

        return error;
    }

    public virtual MetaIoError read(IDataReader reader)
    {
        MetaIoError error = MetaIoError.Ok;

        error = reader.BeginArray();
        if(error != MetaIoError.Ok)
        {
            return error == MetaIoError.FieldNotFound ? MetaIoError.VersionConflict : error;
        }

        error = readFields(reader);
        if(error != MetaIoError.Ok)
        {
            return error;
        }

        error = reader.EndArray();
        if(error != MetaIoError.Ok)
        {
            return error;
        }

        return error;
    }

    public virtual MetaIoError readFields(IDataReader reader)
    {
        MetaIoError error = MetaIoError.Ok;
        // reset first so any field that is not read ends as 0.
        reset();

        // server_offset and reg_stamp are required: any failure is logged and returned.
        if((error = reader.ReadI32(ref server_offset)) != MetaIoError.Ok)
        {
            MetaHelper.LogError("Failed read 'DataStatsClientConfig.server_offset', " + error);
            return error;
        }

        if((error = reader.ReadU32(ref reg_stamp)) != MetaIoError.Ok)
        {
            MetaHelper.LogError("Failed read 'DataStatsClientConfig.reg_stamp', " + error);
            return error;
        }

        if((error = reader.ReadU32(ref last_level)) != MetaIoError.Ok)
        {
            // When last_level is reported as FieldNotFound, the method warns and returns Ok at
            // once, so last_stamp is never read and stays 0. For example, data holding only
            // server_offset and reg_stamp reads successfully with last_level 0 and last_stamp 0.
            if(error == MetaIoError.FieldNotFound)
            {
                MetaHelper.LogWarn("Missing optional field'DataStatsClientConfig.last_level'");
                return error = MetaIoError.Ok;
            }

            MetaHelper.LogError("Failed read 'DataStatsClientConfig.last_level', " + error);
            return error;
        }

        if((error = reader.ReadU32(ref last_stamp)) != MetaIoError.Ok)
        {
            // A missing last_stamp is also accepted and left at 0; any other error for either
            // optional field is logged and returned.
            if(error == MetaIoError.FieldNotFound)
            {
                MetaHelper.LogWarn("Missing optional field'DataStatsClientConfig.last_stamp'");
                return error = MetaIoError.Ok;
            }

            MetaHelper.LogError("Failed read 'DataStatsClientConfig.last_stamp', " + error);
            return error;
        }

        return error;
    }

    public virtual int getFieldsCount()
    {
        // 4 is the number of fields written; reading may succeed with only the first 2.
        return 4;
    }
}
}
