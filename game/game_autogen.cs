/*
 * Defines serializable game records: a wall state with two DataWall lists, hired and friend id
 * pairs, gold log entries with a state that holds a list of them, and client billing records.
 * Every type has the same IMetaStruct surface. reset restores defaults, copyFrom resets and then
 * copies field by field, and clone builds a new instance and copies into it. write wraps
 * writeFields in an array of getFieldsCount elements, and read opens an array, runs readFields and
 * closes it. Container types call each element's own copyFrom, write and read, so nested records
 * become nested arrays. writeFields and readFields must visit fields in the same order because the
 * encoding is positional.
 */
using System.Collections.Generic;

namespace game
{
/// <summary>
/// Reference type holding a counter and two DataWall lists. A copy gets new list objects and new
/// DataWall elements, so changing the copy leaves the source untouched.
/// </summary>
public class DataWallState : IMetaStruct
{	
	/// <summary>
	/// A literal shared by every instance and returned by CLASS_ID; it is not computed from field
	/// values.
	/// </summary>
	public static uint STATIC_CLASS_ID = 206289967;
	
	// autogen fields start
	public uint last_id;
	/// <summary>
	/// Initialized here so a freshly constructed state can be written or appended to before reset
	/// runs; reset rebuilds the list if it has since been set to null.
	/// </summary>
	public List<DataWall> incoming = new List<DataWall>();
	public List<DataWall> outgoing = new List<DataWall>();
	// autogen fields end

	public uint CLASS_ID()
	{
		return STATIC_CLASS_ID;
	}

	public string CLASS_NAME()
	{
		return "DataWallState";
	}

	/// <summary>
	/// Empties the state in place: the lists are cleared rather than replaced, so any outside
	/// reference to incoming or outgoing sees the same list object, now empty.
	/// </summary>
	public void reset()
	{
		// autogen reset logic start
		last_id = 0;
		// The field is public and can be null, so a new list is created before Clear to keep reset
		// from throwing.
		if (incoming == null)
		{
			incoming = new List<DataWall>();
		}
		incoming.Clear();
		if (outgoing == null)
		{
			outgoing = new List<DataWall>();
		}
		outgoing.Clear();
		// autogen reset logic end
	}

	/// <summary>
	/// The cast throws InvalidCastException when other is a different IMetaStruct type; a null
	/// other passes the cast and fails inside copyFrom on the first field access.
	/// </summary>
	public virtual void copy(IMetaStruct other)
	{
		copyFrom((DataWallState)other);
	}

	public void copyFrom(DataWallState other)
	{
		// Clearing first makes copyFrom replace rather than append: copying a state with 3 walls
		// into one that already holds 2 leaves 3, not 5.
		reset();
		// autogen copyFrom logic start
		last_id = other.last_id;
		// The null test sits in the loop condition, so a null source list copies as empty. Each
		// element is a new DataWall filled by its own copyFrom, so the copy never holds the
		// source's wall objects.
		for (int i = 0; other.incoming != null && i < other.incoming.Count; ++i)
		{
			DataWall obj = new DataWall();
			obj.copyFrom(other.incoming[i]);
			incoming.Add(obj);
		}
		for (int i = 0; other.outgoing != null && i < other.outgoing.Count; ++i)
		{
			DataWall obj = new DataWall();
			obj.copyFrom(other.outgoing[i]);
			outgoing.Add(obj);
		}
		
		// autogen copyFrom logic end
	}

	/// <summary>
	/// Goes through the virtual copy, so an override of copy also governs clone, although the
	/// object created is always a DataWallState.
	/// </summary>
	public virtual IMetaStruct clone()
	{
		var r = new DataWallState();
		r.copy(this);
		return r;
	}

	/// <summary>
	/// Emits one array of getFieldsCount elements. Each step returns its first error at once, so on
	/// failure EndArray is not written and the writer is left inside an open array.
	/// </summary>
	public virtual MetaIoError write(IDataWriter writer)
	{
		MetaIoError error = writer.BeginArray(getFieldsCount());
		if (error != MetaIoError.NO_ERROR)
		{
			return error;
		}

		error = writeFields(writer);
		if (error != MetaIoError.NO_ERROR)
		{
			return error;
		}

		return writer.EndArray();
	}

	/// <summary>
	/// Writes last_id, then incoming, then outgoing, each list as its own nested array; readFields
	/// reads exactly this sequence.
	/// </summary>
	public virtual MetaIoError writeFields(IDataWriter writer)
	{
		MetaIoError error = MetaIoError.NO_ERROR;
		// autogen writeFields start
		if ((error = writer.WriteU32(last_id)) != MetaIoError.NO_ERROR)
		{
			return error;
		}

		// A null list is written as an empty array with count 0, which readFields reads back as an
		// empty list, so null does not survive a round trip.
		if ((error = writer.BeginArray(incoming != null ? incoming.Count : 0)) != MetaIoError.NO_ERROR)
		{
			return error;
		}
				
		// The same null test as the count above keeps the loop from touching a null list after an
		// empty array was announced.
		for (int i = 0; incoming != null && i < incoming.Count; ++i)
		{
			DataWall incoming_val = incoming[i];
			if ((error = incoming_val.write(writer)) != MetaIoError.NO_ERROR)
			{
				return error;
			}
		}
		
		if ((error = writer.EndArray()) != MetaIoError.NO_ERROR)
		{
			return error;
		}

		if ((error = writer.BeginArray(outgoing != null ? outgoing.Count : 0)) != MetaIoError.NO_ERROR)
		{
			return error;
		}
				
		for (int i = 0; outgoing != null && i < outgoing.Count; ++i)
		{
			if ((error = outgoing[i].write(writer)) != MetaIoError.NO_ERROR)
			{
				return error;
			}
		}
		
		if ((error = writer.EndArray()) != MetaIoError.NO_ERROR)
		{
			return error;
		}
		
		// autogen writeFields end

		return error;
	}

	/// <summary>
	/// Reverses write: opens the outer array, reads the fields into this instance, then closes the
	/// array; the first failing step's error is returned.
	/// </summary>
	public virtual MetaIoError read(IDataReader reader)
	{
		MetaIoError error = MetaIoError.NO_ERROR;
		
		error = reader.BeginArray();
		if (error != MetaIoError.NO_ERROR)
		{
			// A missing array at the top level is reported as BadFormat, the code DataGame's test for
			// its optional wall field looks for.
			return error != MetaIoError.NOT_FOUND ? error : MetaIoError.BadFormat;
		}

		// On a readFields error the outer EndArray is not read, so the reader stays positioned
		// inside this record.
		error = readFields(reader);
		if (error != MetaIoError.NO_ERROR)
		{
			return error;
		}

		error = reader.EndArray();
		if (error != MetaIoError.NO_ERROR)
		{
			return error;
		}

		return error;
	}

	public virtual MetaIoError readFields(IDataReader reader)
	{
		MetaIoError error = MetaIoError.NO_ERROR;
		// Starting from reset means fields not reached because of an early error keep their reset
		// values, and walls already added before a failing element stay in the list.
		reset();
		
		// autogen readFields start
		if ((error = reader.ReadU32(ref last_id)) != MetaIoError.NO_ERROR)
		{
			MetaHelper.LogError("Failed read 'DataWallState.last_id', " + error);
			return error;
		}

		if ((error = reader.BeginArray()) != MetaIoError.NO_ERROR)
		{
			MetaHelper.LogError("Failed read 'DataWallState.incoming.BeginArray', " + error);
			return error;
		}
				
		int incoming_len = 0;
		// Asked right after BeginArray, so it gives the element count of the array just opened.
		error = reader.GetArraySize(ref incoming_len);
		if (error != MetaIoError.NO_ERROR)
		{
			return error;
		}

		// Capacity is only raised, never lowered, so the list allocates at most once before the
		// elements are added; a count of 3 on an empty list with capacity 0 sets it to 3.
		if (incoming.Capacity < incoming_len)
		{
			incoming.Capacity = incoming_len;
		}
		// Counts down from the declared length; a length of 0 or below skips the loop and leaves
		// the list empty. Each element is read as its own nested array by DataWall.read.
		while (incoming_len > 0)
		{
			DataWall incoming_val = new DataWall();
			if ((error = incoming_val.read(reader)) != MetaIoError.NO_ERROR)
			{
				MetaHelper.LogError("Failed read 'DataWallState.incoming.[]', " + error);
				return error;
			}

			incoming.Add(incoming_val);
			--incoming_len;
		}
		// Each list's BeginArray is paired with this EndArray before the next field is read,
		// mirroring the nesting that writeFields produced.
		if ((error = reader.EndArray()) != MetaIoError.NO_ERROR)
		{
			MetaHelper.LogError("Failed read 'DataWallState.incoming.EndArray', " + error);
			return error;
		}

		if ((error = reader.BeginArray()) != MetaIoError.NO_ERROR)
		{
			MetaHelper.LogError("Failed read 'DataWallState.outgoing.BeginArray', " + error);
			return error;
		}
				
		int outgoing_len = 0;
		error = reader.GetArraySize(ref outgoing_len);
		if (error != MetaIoError.NO_ERROR)
		{
			return error;
		}

		if (outgoing.Capacity < outgoing_len)
		{
			outgoing.Capacity = outgoing_len;
		}
		while (outgoing_len > 0)
		{
			DataWall outgoing_val = new DataWall();
			if ((error = outgoing_val.read(reader)) != MetaIoError.NO_ERROR)
			{
				MetaHelper.LogError("Failed read 'DataWallState.outgoing.[]', " + error);
				return error;
			}

			outgoing.Add(outgoing_val);
			--outgoing_len;
		}
		if ((error = reader.EndArray()) != MetaIoError.NO_ERROR)
		{
			MetaHelper.LogError("Failed read 'DataWallState.outgoing.EndArray', " + error);
			return error;
		}
		
		// autogen readFields end
		
		return error;
	}

	/// <summary>
	/// One element each for last_id, incoming and outgoing; a list counts once because it is
	/// written as a single nested array.
	/// </summary>
	public virtual int getFieldsCount()
	{
		return 3;
	}
}
}
namespace game
{
/// <summary>
/// Value type pairing a player id with a hired id. Assignment copies it, so a list of these holds
/// independent values.
/// </summary>
public struct DataHiredId : IMetaStruct
{	
	public static uint STATIC_CLASS_ID = 24274384;
	
	// autogen fields start
	public uint player_id;
	public uint hired_id;
	// autogen fields end

	public uint CLASS_ID()
	{
		return STATIC_CLASS_ID;
	}

	public string CLASS_NAME()
	{
		return "DataHiredId";
	}

	public void reset()
	{
		// autogen reset logic start
		player_id = 0;
		hired_id = 0;
		// autogen reset logic end
	}

	/// <summary>
	/// Unboxes other, which throws when other is null or boxes a different type.
	/// </summary>
	public void copy(IMetaStruct other)
	{
		copyFrom((DataHiredId)other);
	}

	public void copyFrom(DataHiredId other)
	{
		reset();
		// autogen copyFrom logic start
		player_id = other.player_id;
		hired_id = other.hired_id;
		// autogen copyFrom logic end
	}

	/// <summary>
	/// this is boxed when passed as IMetaStruct and r is boxed again on return, so the returned
	/// object is separate from the struct that clone was called on.
	/// </summary>
	public IMetaStruct clone()
	{
		var r = new DataHiredId();
		r.copy(this);
		return r;
	}

	public MetaIoError write(IDataWriter writer)
	{
		MetaIoError error = writer.BeginArray(getFieldsCount());
		if (error != MetaIoError.NO_ERROR)
		{
			return error;
		}

		error = writeFields(writer);
		if (error != MetaIoError.NO_ERROR)
		{
			return error;
		}

		return writer.EndArray();
	}

	public MetaIoError writeFields(IDataWriter writer)
	{
		MetaIoError error = MetaIoError.NO_ERROR;
		// autogen writeFields start
		if ((error = writer.WriteU32(player_id)) != MetaIoError.NO_ERROR)
		{
			return error;
		}

		if ((error = writer.WriteU32(hired_id)) != MetaIoError.NO_ERROR)
		{
			return error;
		}
		
		// autogen writeFields end

		return error;
	}

	/// <summary>
	/// A missing outer array comes back as MALFORMED instead of NOT_FOUND; any other BeginArray
	/// error is returned unchanged.
	/// </summary>
	public MetaIoError read(IDataReader reader)
	{
		MetaIoError error = MetaIoError.NO_ERROR;
		
		error = reader.BeginArray();
		if (error != MetaIoError.NO_ERROR)
		{
			return error != MetaIoError.NOT_FOUND ? error : MetaIoError.MALFORMED;
		}

		error = readFields(reader);
		if (error != MetaIoError.NO_ERROR)
		{
			return error;
		}

		error = reader.EndArray();
		if (error != MetaIoError.NO_ERROR)
		{
			return error;
		}

		return error;
	}

	public MetaIoError readFields(IDataReader reader)
	{
		MetaIoError error = MetaIoError.NO_ERROR;
		// Both ids drop to 0 first, so a failed read of hired_id still leaves it at 0 rather than
		// at its previous value.
		reset();
		
		// autogen readFields start
		if ((error = reader.ReadU32(ref player_id)) != MetaIoError.NO_ERROR)
		{
			MetaHelper.LogError("Failed read 'DataHiredId.player_id', " + error);
			return error;
		}

		if ((error = reader.ReadU32(ref hired_id)) != MetaIoError.NO_ERROR)
		{
			MetaHelper.LogError("Failed read 'DataHiredId.hired_id', " + error);
			return error;
		}
		
		// autogen readFields end
		
		return error;
	}

	/// <summary>
	/// player_id and hired_id, one array element each.
	/// </summary>
	public int getFieldsCount()
	{
		return 2;
	}

	/// <summary>
	/// The key is hired_id alone. Two records with the same hired_id under different player_id
	/// values report the same primary id.
	/// </summary>
	public uint getPrimaryId()
	{
		return hired_id;
	}
}
}
namespace game
{
/// <summary>
/// Same layout and behaviour as DataHiredId, with friend_id in place of hired_id.
/// </summary>
public struct DataFriendId : IMetaStruct
{	
	public static uint STATIC_CLASS_ID = 138390811;
	
	// autogen fields start
	public uint player_id;
	public uint friend_id;
	// autogen fields end

	public uint CLASS_ID()
	{
		return STATIC_CLASS_ID;
	}

	public string CLASS_NAME()
	{
		return "DataFriendId";
	}

	public void reset()
	{
		// autogen reset logic start
		player_id = 0;
		friend_id = 0;
		// autogen reset logic end
	}

	public void copy(IMetaStruct other)
	{
		copyFrom((DataFriendId)other);
	}

	public void copyFrom(DataFriendId other)
	{
		reset();
		// autogen copyFrom logic start
		player_id = other.player_id;
		friend_id = other.friend_id;
		// autogen copyFrom logic end
	}

	public IMetaStruct clone()
	{
		var r = new DataFriendId();
		r.copy(this);
		return r;
	}

	public MetaIoError write(IDataWriter writer)
	{
		MetaIoError error = writer.BeginArray(getFieldsCount());
		if (error != MetaIoError.NO_ERROR)
		{
			return error;
		}

		error = writeFields(writer);
		if (error != MetaIoError.NO_ERROR)
		{
			return error;
		}

		return writer.EndArray();
	}

	public MetaIoError writeFields(IDataWriter writer)
	{
		MetaIoError error = MetaIoError.NO_ERROR;
		// autogen writeFields start
		if ((error = writer.WriteU32(player_id)) != MetaIoError.NO_ERROR)
		{
			return error;
		}

		if ((error = writer.WriteU32(friend_id)) != MetaIoError.NO_ERROR)
		{
			return error;
		}
		
		// autogen writeFields end

		return error;
	}

	public MetaIoError read(IDataReader reader)
	{
		MetaIoError error = MetaIoError.NO_ERROR;
		
		error = reader.BeginArray();
		if (error != MetaIoError.NO_ERROR)
		{
			// As in the other struct records, NOT_FOUND on the outer array becomes MALFORMED.
			return error != MetaIoError.NOT_FOUND ? error : MetaIoError.MALFORMED;
		}

		error = readFields(reader);
		if (error != MetaIoError.NO_ERROR)
		{
			return error;
		}

		error = reader.EndArray();
		if (error != MetaIoError.NO_ERROR)
		{
			return error;
		}

		return error;
	}

	public MetaIoError readFields(IDataReader reader)
	{
		MetaIoError error = MetaIoError.NO_ERROR;
		reset();
		
		// autogen readFields start
		if ((error = reader.ReadU32(ref player_id)) != MetaIoError.NO_ERROR)
		{
			MetaHelper.LogError("Failed read 'DataFriendId.player_id', " + error);
			return error;
		}

		if ((error = reader.ReadU32(ref friend_id)) != MetaIoError.NO_ERROR)
		{
			MetaHelper.LogError("Failed read 'DataFriendId.friend_id', " + error);
			return error;
		}
		
		// autogen readFields end
		
		return error;
	}

	public int getFieldsCount()
	{
		return 2;
	}

	/// <summary>
	/// friend_id, not player_id, serves as the key, so it behaves like DataHiredId.getPrimaryId.
	/// </summary>
	public uint getPrimaryId()
	{
		return friend_id;
	}
}
}
namespace game
{
/// <summary>
/// Value type for one gold log entry: seven scalar fields written and read in declaration order.
/// </summary>
public struct DataGoldLog : IMetaStruct
{	
	public static uint STATIC_CLASS_ID = 176586084;
	
	// autogen fields start
	public uint player_id;
	public uint id;
	/// <summary>
	/// The only signed field. It is written with WriteI32 and read with ReadI32, so a value such as
	/// -50 round-trips as well as +50.
	/// </summary>
	public int amount;
	public uint context;
	public uint proto_id;
	public uint ctime;
	public uint balance;
	// autogen fields end

	public uint CLASS_ID()
	{
		return STATIC_CLASS_ID;
	}

	public string CLASS_NAME()
	{
		return "DataGoldLog";
	}

	public void reset()
	{
		// autogen reset logic start
		player_id = 0;
		id = 0;
		amount = 0;
		context = 0;
		proto_id = 0;
		ctime = 0;
		balance = 0;
		// autogen reset logic end
	}

	public void copy(IMetaStruct other)
	{
		copyFrom((DataGoldLog)other);
	}

	/// <summary>
	/// All fields are value types, so this assignment-based copy shares nothing with other.
	/// </summary>
	public void copyFrom(DataGoldLog other)
	{
		reset();
		// autogen copyFrom logic start
		player_id = other.player_id;
		id = other.id;
		amount = other.amount;
		context = other.context;
		proto_id = other.proto_id;
		ctime = other.ctime;
		balance = other.balance;
		// autogen copyFrom logic end
	}

	public IMetaStruct clone()
	{
		var r = new DataGoldLog();
		r.copy(this);
		return r;
	}

	public MetaIoError write(IDataWriter writer)
	{
		MetaIoError error = writer.BeginArray(getFieldsCount());
		if (error != MetaIoError.NO_ERROR)
		{
			return error;
		}

		error = writeFields(writer);
		if (error != MetaIoError.NO_ERROR)
		{
			return error;
		}

		return writer.EndArray();
	}

	public MetaIoError writeFields(IDataWriter writer)
	{
		MetaIoError error = MetaIoError.NO_ERROR;
		// autogen writeFields start
		if ((error = writer.WriteU32(player_id)) != MetaIoError.NO_ERROR)
		{
			return error;
		}

		if ((error = writer.WriteU32(id)) != MetaIoError.NO_ERROR)
		{
			return error;
		}

		// amount uses the I32 pair at this position; readFields must use ReadI32 at the same
		// position for the following fields to line up.
		if ((error = writer.WriteI32(amount)) != MetaIoError.NO_ERROR)
		{
			return error;
		}

		if ((error = writer.WriteU32(context)) != MetaIoError.NO_ERROR)
		{
			return error;
		}

		if ((error = writer.WriteU32(proto_id)) != MetaIoError.NO_ERROR)
		{
			return error;
		}

		if ((error = writer.WriteU32(ctime)) != MetaIoError.NO_ERROR)
		{
			return error;
		}

		if ((error = writer.WriteU32(balance)) != MetaIoError.NO_ERROR)
		{
			return error;
		}
		
		// autogen writeFields end

		return error;
	}

	public MetaIoError read(IDataReader reader)
	{
		MetaIoError error = MetaIoError.NO_ERROR;
		
		error = reader.BeginArray();
		if (error != MetaIoError.NO_ERROR)
		{
			return error != MetaIoError.NOT_FOUND ? error : MetaIoError.MALFORMED;
		}

		error = readFields(reader);
		if (error != MetaIoError.NO_ERROR)
		{
			return error;
		}

		error = reader.EndArray();
		if (error != MetaIoError.NO_ERROR)
		{
			return error;
		}

		return error;
	}

	public MetaIoError readFields(IDataReader reader)
	{
		MetaIoError error = MetaIoError.NO_ERROR;
		// reset clears all seven fields first, so a read that stops at, for example, proto_id
		// leaves proto_id, ctime and balance at 0.
		reset();
		
		// autogen readFields start
		if ((error = reader.ReadU32(ref player_id)) != MetaIoError.NO_ERROR)
		{
			MetaHelper.LogError("Failed read 'DataGoldLog.player_id', " + error);
			return error;
		}

		if ((error = reader.ReadU32(ref id)) != MetaIoError.NO_ERROR)
		{
			MetaHelper.LogError("Failed read 'DataGoldLog.id', " + error);
			return error;
		}

		if ((error = reader.ReadI32(ref amount)) != MetaIoError.NO_ERROR)
		{
			MetaHelper.LogError("Failed read 'DataGoldLog.amount', " + error);
			return error;
		}

		if ((error = reader.ReadU32(ref context)) != MetaIoError.NO_ERROR)
		{
			MetaHelper.LogError("Failed read 'DataGoldLog.context', " + error);
			return error;
		}

		if ((error = reader.ReadU32(ref proto_id)) != MetaIoError.NO_ERROR)
		{
			MetaHelper.LogError("Failed read 'DataGoldLog.proto_id', " + error);
			return error;
		}

		if ((error = reader.ReadU32(ref ctime)) != MetaIoError.NO_ERROR)
		{
			MetaHelper.LogError("Failed read 'DataGoldLog.ctime', " + error);
			return error;
		}

		if ((error = reader.ReadU32(ref balance)) != MetaIoError.NO_ERROR)
		{
			MetaHelper.LogError("Failed read 'DataGoldLog.balance', " + error);
			return error;
		}
		
		// autogen readFields end
		
		return error;
	}

	/// <summary>
	/// Seven scalar fields, one element each; this must match the number of values writeFields
	/// emits.
	/// </summary>
	public int getFieldsCount()
	{
		return 7;
	}

	/// <summary>
	/// id, not player_id, is the key for a log entry.
	/// </summary>
	public uint getPrimaryId()
	{
		return id;
	}
}
}
namespace game
{
/// <summary>
/// Reference type holding two counters and a list of DataGoldLog entries, serialized as the two
/// counters followed by a nested array.
/// </summary>
public class DataGoldLogState : IMetaStruct
{	
	public static uint STATIC_CLASS_ID = 39421663;
	
	// autogen fields start
	public uint next_id;
	public uint last_saved_id;
	/// <summary>
	/// Initialized here so a new state can be written or appended to before reset; reset rebuilds
	/// it if it was set to null.
	/// </summary>
	public List<DataGoldLog> items = new List<DataGoldLog>();
	// autogen fields end

	public uint CLASS_ID()
	{
		return STATIC_CLASS_ID;
	}

	public string CLASS_NAME()
	{
		return "DataGoldLogState";
	}

	public void reset()
	{
		// autogen reset logic start
		next_id = 0;
		last_saved_id = 0;
		// A null list is replaced before Clear, so reset does not throw and later Add calls have a
		// list to use.
		if (items == null)
		{
			items = new List<DataGoldLog>();
		}
		items.Clear();
		// autogen reset logic end
	}

	public virtual void copy(IMetaStruct other)
	{
		copyFrom((DataGoldLogState)other);
	}

	public void copyFrom(DataGoldLogState other)
	{
		// Resetting first means the copy replaces existing items instead of appending to them.
		reset();
		// autogen copyFrom logic start
		next_id = other.next_id;
		last_saved_id = other.last_saved_id;
		for (int i = 0; other.items != null && i < other.items.Count; ++i)
		{
			// DataGoldLog is a struct, so Add stores the value of obj and the copy holds no link
			// to the source entry.
			DataGoldLog obj = new DataGoldLog();
			obj.copyFrom(other.items[i]);
			items.Add(obj);
		}
		
		// autogen copyFrom logic end
	}

	public virtual IMetaStruct clone()
	{
		var r = new DataGoldLogState();
		r.copy(this);
		return r;
	}

	public virtual MetaIoError write(IDataWriter writer)
	{
		MetaIoError error = writer.BeginArray(getFieldsCount());
		if (error != MetaIoError.NO_ERROR)
		{
			return error;
		}

		error = writeFields(writer);
		if (error != MetaIoError.NO_ERROR)
		{
			return error;
		}

		return writer.EndArray();
	}

	public virtual MetaIoError writeFields(IDataWriter writer)
	{
		MetaIoError error = MetaIoError.NO_ERROR;
		// autogen writeFields start
		if ((error = writer.WriteU32(next_id)) != MetaIoError.NO_ERROR)
		{
			return error;
		}

		if ((error = writer.WriteU32(last_saved_id)) != MetaIoError.NO_ERROR)
		{
			return error;
		}

		// A null list is written as an empty array, count 0, and reads back as an empty list.
		if ((error = writer.BeginArray(items != null ? items.Count : 0)) != MetaIoError.NO_ERROR)
		{
			return error;
		}
				
		for (int i = 0; items != null && i < items.Count; ++i)
		{
			// items[i] yields a copy of the struct, which is enough here because write only reads
			// its fields.
			if ((error = items[i].write(writer)) != MetaIoError.NO_ERROR)
			{
				return error;
			}
		}
		
		if ((error = writer.EndArray()) != MetaIoError.NO_ERROR)
		{
			return error;
		}
		
		// autogen writeFields end

		return error;
	}

	public virtual MetaIoError read(IDataReader reader)
	{
		MetaIoError error = MetaIoError.NO_ERROR;
		
		error = reader.BeginArray();
		if (error != MetaIoError.NO_ERROR)
		{
			// NOT_FOUND on the outer array becomes BadFormat, the same mapping as
			// DataWallState.read and unlike the MALFORMED used by the struct records.
			return error != MetaIoError.NOT_FOUND ? error : MetaIoError.BadFormat;
		}

		error = readFields(reader);
		if (error != MetaIoError.NO_ERROR)
		{
			return error;
		}

		error = reader.EndArray();
		if (error != MetaIoError.NO_ERROR)
		{
			return error;
		}

		return error;
	}

	public virtual MetaIoError readFields(IDataReader reader)
	{
		MetaIoError error = MetaIoError.NO_ERROR;
		// Starting from reset means entries already added before a failing element remain in items
		// after the error.
		reset();
		
		// autogen readFields start
		if ((error = reader.ReadU32(ref next_id)) != MetaIoError.NO_ERROR)
		{
			MetaHelper.LogError("Failed read 'DataGoldLogState.next_id', " + error);
			return error;
		}

		if ((error = reader.ReadU32(ref last_saved_id)) != MetaIoError.NO_ERROR)
		{
			MetaHelper.LogError("Failed read 'DataGoldLogState.last_saved_id', " + error);
			return error;
		}

		if ((error = reader.BeginArray()) != MetaIoError.NO_ERROR)
		{
			MetaHelper.LogError("Failed read 'DataGoldLogState.items.BeginArray', " + error);
			return error;
		}
				
		int items_len = 0;
		error = reader.GetArraySize(ref items_len);
		if (error != MetaIoError.NO_ERROR)
		{
			return error;
		}

		// Capacity only grows, so a declared count of 10 makes at most one allocation for the ten
		// entries that follow.
		if (items.Capacity < items_len)
		{
			items.Capacity = items_len;
		}
		// Counts down from the declared size; a size of 0 or below leaves items empty. Each entry
		// is read as a nested array by DataGoldLog.read.
		while (items_len > 0)
		{
			DataGoldLog items_val = new DataGoldLog();
			if ((error = items_val.read(reader)) != MetaIoError.NO_ERROR)
			{
				MetaHelper.LogError("Failed read 'DataGoldLogState.items.[]', " + error);
				return error;
			}

			items.Add(items_val);
			--items_len;
		}
		if ((error = reader.EndArray()) != MetaIoError.NO_ERROR)
		{
			MetaHelper.LogError("Failed read 'DataGoldLogState.items.EndArray', " + error);
			return error;
		}
		
		// autogen readFields end
		
		return error;
	}

	/// <summary>
	/// next_id, last_saved_id and the items array, each one element.
	/// </summary>
	public virtual int getFieldsCount()
	{
		return 3;
	}
}
}
namespace game
{
/// <summary>
/// Value type for one billing record. The last three fields are optional when reading, but write
/// always emits all seven.
/// </summary>
public struct DataClientBilling : IMetaStruct
{	
	public static uint STATIC_CLASS_ID = 242920049;
	
	// autogen fields start
	public uint id;
	public uint player_id;
	public string order_id;
	public string sku;
	public uint gold;
	public uint status;
	public string receipt;
	// autogen fields end

	public uint CLASS_ID()
	{
		return STATIC_CLASS_ID;
	}

	public string CLASS_NAME()
	{
		return "DataClientBilling";
	}

	/// <summary>
	/// Strings are set to string.Empty, not null, so after reset or readFields every string field
	/// is non-null even when its value was never read.
	/// </summary>
	public void reset()
	{
		// autogen reset logic start
		id = 0;
		player_id = 0;
		order_id = string.Empty;
		sku = string.Empty;
		gold = 0;
		status = 0;
		receipt = string.Empty;
		// autogen reset logic end
	}

	public void copy(IMetaStruct other)
	{
		copyFrom((DataClientBilling)other);
	}

	public void copyFrom(DataClientBilling other)
	{
		reset();
		// autogen copyFrom logic start
		id = other.id;
		player_id = other.player_id;
		// Strings are immutable, so sharing the reference gives the same result as copying the
		// text.
		order_id = other.order_id;
		sku = other.sku;
		gold = other.gold;
		status = other.status;
		receipt = other.receipt;
		// autogen copyFrom logic end
	}

	public IMetaStruct clone()
	{
		var r = new DataClientBilling();
		r.copy(this);
		return r;
	}

	public MetaIoError write(IDataWriter writer)
	{
		MetaIoError error = writer.BeginArray(getFieldsCount());
		if (error != MetaIoError.NO_ERROR)
		{
			return error;
		}

		error = writeFields(writer);
		if (error != MetaIoError.NO_ERROR)
		{
			return error;
		}

		return writer.EndArray();
	}

	/// <summary>
	/// Writes all seven fields in order, including the optional ones, so records written here
	/// always carry gold, status and receipt.
	/// </summary>
	public MetaIoError writeFields(IDataWriter writer)
	{
		MetaIoError error = MetaIoError.NO_ERROR;
		// autogen writeFields start
		if ((error = writer.WriteU32(id)) != MetaIoError.NO_ERROR)
		{
			return error;
		}

		if ((error = writer.WriteU32(player_id)) != MetaIoError.NO_ERROR)
		{
			return error;
		}

		if ((error = writer.WriteString(order_id)) != MetaIoError.NO_ERROR)
		{
			return error;
		}

		if ((error = writer.WriteString(sku)) != MetaIoError.NO_ERROR)
		{
			return error;
		}

		if ((error = writer.WriteU32(gold)) != MetaIoError.NO_ERROR)
		{
			return error;
		}

		if ((error = writer.WriteU32(status)) != MetaIoError.NO_ERROR)
		{
			return error;
		}

		if ((error = writer.WriteString(receipt)) != MetaIoError.NO_ERROR)
		{
			return error;
		}
		
		// autogen writeFields end

		return error;
	}

	public MetaIoError read(IDataReader reader)
	{
		MetaIoError error = MetaIoError.NO_ERROR;
		
		error = reader.BeginArray();
		if (error != MetaIoError.NO_ERROR)
		{
			// As in the other struct records, a missing outer array is reported as MALFORMED.
			return error != MetaIoError.NOT_FOUND ? error : MetaIoError.MALFORMED;
		}

		error = readFields(reader);
		if (error != MetaIoError.NO_ERROR)
		{
			return error;
		}

		error = reader.EndArray();
		if (error != MetaIoError.NO_ERROR)
		{
			return error;
		}

		return error;
	}

	public MetaIoError readFields(IDataReader reader)
	{
		MetaIoError error = MetaIoError.NO_ERROR;
		// Resetting first gives the optional fields their defaults if they turn out to be missing.
		reset();
		
		// autogen readFields start
		if ((error = reader.ReadU32(ref id)) != MetaIoError.NO_ERROR)
		{
			MetaHelper.LogError("Failed read 'DataClientBilling.id', " + error);
			return error;
		}

		if ((error = reader.ReadU32(ref player_id)) != MetaIoError.NO_ERROR)
		{
			MetaHelper.LogError("Failed read 'DataClientBilling.player_id', " + error);
			return error;
		}

		// order_id and sku are required; any error here, NOT_FOUND included, fails the read.
		if ((error = reader.ReadString(ref order_id)) != MetaIoError.NO_ERROR)
		{
			MetaHelper.LogError("Failed read 'DataClientBilling.order_id', " + error);
			return error;
		}

		if ((error = reader.ReadString(ref sku)) != MetaIoError.NO_ERROR)
		{
			MetaHelper.LogError("Failed read 'DataClientBilling.sku', " + error);
			return error;
		}

		// gold, status and receipt are optional. A NOT_FOUND on any of them ends readFields
		// successfully, so that field and every later one keep their reset values. For example, a
		// record holding only id, player_id, order_id and sku reads as gold 0, status 0 and
		// receipt empty.
		if ((error = reader.ReadU32(ref gold)) != MetaIoError.NO_ERROR)
		{
			if (error == MetaIoError.NOT_FOUND)
			{
				MetaHelper.LogWarn("Missing optional field'DataClientBilling.gold'");
				// Returning here skips the remaining reads, and read then closes the outer array
				// as for a complete record.
				return MetaIoError.NO_ERROR;
			}
			// Errors other than NOT_FOUND still fail the read, even for an optional field.
			MetaHelper.LogError("Failed read 'DataClientBilling.gold', " + error);
			return error;
		}

		if ((error = reader.ReadU32(ref status)) != MetaIoError.NO_ERROR)
		{
			if (error == MetaIoError.NOT_FOUND)
			{
				MetaHelper.LogWarn("Missing optional field'DataClientBilling.status'");
				return MetaIoError.NO_ERROR;
			}
			MetaHelper.LogError("Failed read 'DataClientBilling.status', " + error);
			return error;
		}

		if ((error = reader.ReadString(ref receipt)) != MetaIoError.NO_ERROR)
		{
			if (error == MetaIoError.NOT_FOUND)
			{
				MetaHelper.LogWarn("Missing optional field'DataClientBilling.receipt'");
				return MetaIoError.NO_ERROR;
			}
			MetaHelper.LogError("Failed read 'DataClientBilling.receipt', " + error);
			return error;
		}
		
		// autogen readFields end
		
		return error;
	}

	/// <summary>
	/// Always 7, so write emits every field; optionality only affects how shorter records are read.
	/// </summary>
	public int getFieldsCount()
	{
		return 7;
	}

	/// <summary>
	/// id is the key; player_id and order_id are not part of it.
	/// </summary>
	public uint getPrimaryId()
	{
		return id;
	}
}
}
