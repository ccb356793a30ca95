/*
 * Defines request and response message pairs, each identified by its own CLASS_ID and CLASS_NAME,
 * where every request carries a ticket string plus any arguments and every response carries the
 * returned values. All classes follow one pattern: write opens an array sized by getFieldsCount,
 * hands the body to writeFields and closes the array, while read opens the array, calls readFields
 * and closes it. readFields and copyFrom both call reset first, so decoding or copying always
 * starts from default values. clone builds a new instance and routes through copy, which casts to
 * the concrete class and calls copyFrom.
 */
using System;
using System.Collections.Generic;

namespace game
{
/// <summary>
/// Carries only the ticket string, so its wire form is a one-entry array holding that string.
/// </summary>
public class RPC_REQ_GET_PVP_SEASON_EXPIRE_TIME : IMetaStruct
{
	public string ticket;

	public RPC_REQ_GET_PVP_SEASON_EXPIRE_TIME()
	{
		// Starts as an empty string rather than null, the same value reset restores.
		this.ticket = string.Empty;
	}

	public static uint STATIC_CLASS_ID = 122983363u;

	public uint CLASS_ID()
	{
		return 122983363u;
	}

	public string CLASS_NAME()
	{
		return "RPC_REQ_GET_PVP_SEASON_EXPIRE_TIME";
	}

	public void reset()
	{
		this.ticket = string.Empty;
	}

	public virtual void copy(IMetaStruct other)
	{
		// The cast throws InvalidCastException when given a different IMetaStruct type, so the
		// argument must be this class.
		this.copyFrom((RPC_REQ_GET_PVP_SEASON_EXPIRE_TIME)other);
	}

	public void copyFrom(RPC_REQ_GET_PVP_SEASON_EXPIRE_TIME other)
	{
		this.reset();
		// The string reference is shared; this is enough because .NET strings are immutable.
		this.ticket = other.ticket;
	}

	public virtual IMetaStruct clone()
	{
		RPC_REQ_GET_PVP_SEASON_EXPIRE_TIME newStruct = new RPC_REQ_GET_PVP_SEASON_EXPIRE_TIME();
		newStruct.copy(this);
		return newStruct;
	}

	public virtual MetaIoError write(IDataWriter writer)
	{
		// BeginArray announces getFieldsCount entries before any are written; if it fails,
		// writeFields never runs.
		MetaIoError result = writer.BeginArray(this.getFieldsCount());
		if (result != MetaIoError.NoError) {
			return result;
		}
		result = this.writeFields(writer);
		if (result != MetaIoError.NoError) {
			return result;
		}
		return writer.EndArray();
	}

	public virtual MetaIoError writeFields(IDataWriter writer)
	{
		MetaIoError metaIoError = MetaIoError.NoError;
		if ((metaIoError = writer.WriteString(this.ticket)) != MetaIoError.NoError) {
			return metaIoError;
		}
		return metaIoError;
	}

	public virtual MetaIoError read(IDataReader reader)
	{
		MetaIoError metaIoError = MetaIoError.NoError;
		metaIoError = reader.BeginArray();
		if (metaIoError != MetaIoError.NoError) {
			// Only a missing outer array becomes CriticalFieldNotFound; errors from readFields and
			// EndArray pass through as they are.
			return (metaIoError != MetaIoError.FieldNotFound) ? metaIoError : MetaIoError.CriticalFieldNotFound;
		}
		metaIoError = this.readFields(reader);
		if (metaIoError != MetaIoError.NoError) {
			return metaIoError;
		}
		metaIoError = reader.EndArray();
		if (metaIoError != MetaIoError.NoError) {
			return metaIoError;
		}
		return metaIoError;
	}

	public virtual MetaIoError readFields(IDataReader reader)
	{
		MetaIoError metaIoError = MetaIoError.NoError;
		// reset runs before decoding, so a failed read leaves ticket empty or holding whatever
		// ReadString produced, never the earlier value.
		this.reset();
		if ((metaIoError = reader.ReadString(ref this.ticket)) != MetaIoError.NoError) {
			MetaHelper.LogError("Failed read 'RPC_REQ_GET_PVP_SEASON_EXPIRE_TIME.ticket', " + metaIoError.ToString());
			return metaIoError;
		}
		return metaIoError;
	}

	public virtual int getFieldsCount()
	{
		// Matches the single WriteString in writeFields.
		return 1;
	}
}
}

namespace game
{
/// <summary>
/// Carries one unsigned 32-bit value, expire_stamp, and no ticket.
/// </summary>
public class RPC_RSP_GET_PVP_SEASON_EXPIRE_TIME : IMetaStruct
{
	public uint expire_stamp;

	/// <summary>
	/// Nothing to set up: expire_stamp already defaults to zero, the same value reset assigns.
	/// </summary>
	public RPC_RSP_GET_PVP_SEASON_EXPIRE_TIME()
	{
	}

	public static uint STATIC_CLASS_ID = 21508930u;

	public uint CLASS_ID()
	{
		return 21508930u;
	}

	public string CLASS_NAME()
	{
		return "RPC_RSP_GET_PVP_SEASON_EXPIRE_TIME";
	}

	public void reset()
	{
		this.expire_stamp = 0u;
	}

	public virtual void copy(IMetaStruct other)
	{
		this.copyFrom((RPC_RSP_GET_PVP_SEASON_EXPIRE_TIME)other);
	}

	public void copyFrom(RPC_RSP_GET_PVP_SEASON_EXPIRE_TIME other)
	{
		this.reset();
		this.expire_stamp = other.expire_stamp;
	}

	/// <summary>
	/// The new instance is filled through copy, so it holds its own copy of expire_stamp.
	/// </summary>
	public virtual IMetaStruct clone()
	{
		RPC_RSP_GET_PVP_SEASON_EXPIRE_TIME newStruct = new RPC_RSP_GET_PVP_SEASON_EXPIRE_TIME();
		newStruct.copy(this);
		return newStruct;
	}

	public virtual MetaIoError write(IDataWriter writer)
	{
		MetaIoError result = writer.BeginArray(this.getFieldsCount());
		if (result != MetaIoError.NoError) {
			return result;
		}
		result = this.writeFields(writer);
		if (result != MetaIoError.NoError) {
			return result;
		}
		return writer.EndArray();
	}

	public virtual MetaIoError writeFields(IDataWriter writer)
	{
		MetaIoError metaIoError = MetaIoError.NoError;
		if ((metaIoError = writer.WriteU32(this.expire_stamp)) != MetaIoError.NoError) {
			return metaIoError;
		}
		return metaIoError;
	}

	public virtual MetaIoError read(IDataReader reader)
	{
		MetaIoError metaIoError = MetaIoError.NoError;
		metaIoError = reader.BeginArray();
		if (metaIoError != MetaIoError.NoError) {
			return (metaIoError != MetaIoError.FieldNotFound) ? metaIoError : MetaIoError.CriticalFieldNotFound;
		}
		metaIoError = this.readFields(reader);
		if (metaIoError != MetaIoError.NoError) {
			return metaIoError;
		}
		metaIoError = reader.EndArray();
		if (metaIoError != MetaIoError.NoError) {
			return metaIoError;
		}
		return metaIoError;
	}

	public virtual MetaIoError readFields(IDataReader reader)
	{
		MetaIoError metaIoError = MetaIoError.NoError;
		this.reset();
		// On failure the error is logged with the field name and returned to read, which then
		// skips EndArray.
		if ((metaIoError = reader.ReadU32(ref this.expire_stamp)) != MetaIoError.NoError) {
			MetaHelper.LogError("Failed read 'RPC_RSP_GET_PVP_SEASON_EXPIRE_TIME.expire_stamp', " + metaIoError.ToString());
			return metaIoError;
		}
		return metaIoError;
	}

	public virtual int getFieldsCount()
	{
		// One entry, matching the single WriteU32 in writeFields.
		return 1;
	}
}
}

namespace game
{
/// <summary>
/// Has the same shape as the other ticket-only request: a one-entry array holding the ticket
/// string.
/// </summary>
public class RPC_REQ_PVP_ARENA_BUY_ATTEMPT : IMetaStruct
{
	public string ticket;

	public RPC_REQ_PVP_ARENA_BUY_ATTEMPT()
	{
		this.ticket = string.Empty;
	}

	public static uint STATIC_CLASS_ID = 126338712u;

	public uint CLASS_ID()
	{
		return 126338712u;
	}

	public string CLASS_NAME()
	{
		return "RPC_REQ_PVP_ARENA_BUY_ATTEMPT";
	}

	public void reset()
	{
		this.ticket = string.Empty;
	}

	public virtual void copy(IMetaStruct other)
	{
		this.copyFrom((RPC_REQ_PVP_ARENA_BUY_ATTEMPT)other);
	}

	public void copyFrom(RPC_REQ_PVP_ARENA_BUY_ATTEMPT other)
	{
		this.reset();
		this.ticket = other.ticket;
	}

	public virtual IMetaStruct clone()
	{
		RPC_REQ_PVP_ARENA_BUY_ATTEMPT newStruct = new RPC_REQ_PVP_ARENA_BUY_ATTEMPT();
		newStruct.copy(this);
		return newStruct;
	}

	public virtual MetaIoError write(IDataWriter writer)
	{
		// A failure at any of the three steps returns at once, so the closing EndArray is written
		// only after every field succeeds.
		MetaIoError result = writer.BeginArray(this.getFieldsCount());
		if (result != MetaIoError.NoError) {
			return result;
		}
		result = this.writeFields(writer);
		if (result != MetaIoError.NoError) {
			return result;
		}
		return writer.EndArray();
	}

	public virtual MetaIoError writeFields(IDataWriter writer)
	{
		MetaIoError metaIoError = MetaIoError.NoError;
		if ((metaIoError = writer.WriteString(this.ticket)) != MetaIoError.NoError) {
			return metaIoError;
		}
		return metaIoError;
	}

	public virtual MetaIoError read(IDataReader reader)
	{
		MetaIoError metaIoError = MetaIoError.NoError;
		metaIoError = reader.BeginArray();
		if (metaIoError != MetaIoError.NoError) {
			return (metaIoError != MetaIoError.FieldNotFound) ? metaIoError : MetaIoError.CriticalFieldNotFound;
		}
		metaIoError = this.readFields(reader);
		if (metaIoError != MetaIoError.NoError) {
			return metaIoError;
		}
		metaIoError = reader.EndArray();
		if (metaIoError != MetaIoError.NoError) {
			return metaIoError;
		}
		return metaIoError;
	}

	public virtual MetaIoError readFields(IDataReader reader)
	{
		MetaIoError metaIoError = MetaIoError.NoError;
		this.reset();
		// The error text names the class and field, which is how a failed decode is told apart in
		// the log.
		if ((metaIoError = reader.ReadString(ref this.ticket)) != MetaIoError.NoError) {
			MetaHelper.LogError("Failed read 'RPC_REQ_PVP_ARENA_BUY_ATTEMPT.ticket', " + metaIoError.ToString());
			return metaIoError;
		}
		return metaIoError;
	}

	public virtual int getFieldsCount()
	{
		return 1;
	}
}
}

namespace game
{
/// <summary>
/// Returns a single unsigned count, attempts_left; reading, writing and copying work as in the
/// other one-field responses.
/// </summary>
public class RPC_RSP_PVP_ARENA_BUY_ATTEMPT : IMetaStruct
{
	public uint attempts_left;

	public RPC_RSP_PVP_ARENA_BUY_ATTEMPT()
	{
	}

	public static uint STATIC_CLASS_ID = 60948769u;

	public uint CLASS_ID()
	{
		return 60948769u;
	}

	public string CLASS_NAME()
	{
		return "RPC_RSP_PVP_ARENA_BUY_ATTEMPT";
	}

	public void reset()
	{
		this.attempts_left = 0u;
	}

	public virtual void copy(IMetaStruct other)
	{
		this.copyFrom((RPC_RSP_PVP_ARENA_BUY_ATTEMPT)other);
	}

	public void copyFrom(RPC_RSP_PVP_ARENA_BUY_ATTEMPT other)
	{
		this.reset();
		this.attempts_left = other.attempts_left;
	}

	public virtual IMetaStruct clone()
	{
		RPC_RSP_PVP_ARENA_BUY_ATTEMPT newStruct = new RPC_RSP_PVP_ARENA_BUY_ATTEMPT();
		newStruct.copy(this);
		return newStruct;
	}

	public virtual MetaIoError write(IDataWriter writer)
	{
		MetaIoError result = writer.BeginArray(this.getFieldsCount());
		if (result != MetaIoError.NoError) {
			return result;
		}
		result = this.writeFields(writer);
		if (result != MetaIoError.NoError) {
			return result;
		}
		return writer.EndArray();
	}

	public virtual MetaIoError writeFields(IDataWriter writer)
	{
		MetaIoError metaIoError = MetaIoError.NoError;
		if ((metaIoError = writer.WriteU32(this.attempts_left)) != MetaIoError.NoError) {
			return metaIoError;
		}
		return metaIoError;
	}

	public virtual MetaIoError read(IDataReader reader)
	{
		MetaIoError metaIoError = MetaIoError.NoError;
		metaIoError = reader.BeginArray();
		if (metaIoError != MetaIoError.NoError) {
			// A stream without the outer array is reported as CriticalFieldNotFound rather than
			// FieldNotFound.
			return (metaIoError != MetaIoError.FieldNotFound) ? metaIoError : MetaIoError.CriticalFieldNotFound;
		}
		metaIoError = this.readFields(reader);
		if (metaIoError != MetaIoError.NoError) {
			return metaIoError;
		}
		metaIoError = reader.EndArray();
		if (metaIoError != MetaIoError.NoError) {
			return metaIoError;
		}
		return metaIoError;
	}

	public virtual MetaIoError readFields(IDataReader reader)
	{
		MetaIoError metaIoError = MetaIoError.NoError;
		this.reset();
		if ((metaIoError = reader.ReadU32(ref this.attempts_left)) != MetaIoError.NoError) {
			MetaHelper.LogError("Failed read 'RPC_RSP_PVP_ARENA_BUY_ATTEMPT.attempts_left', " + metaIoError.ToString());
			return metaIoError;
		}
		return metaIoError;
	}

	public virtual int getFieldsCount()
	{
		// One entry, matching the single WriteU32 in writeFields.
		return 1;
	}
}
}

namespace game
{
/// <summary>
/// Carries three values on the wire: the ticket string, entry_id as a double and seen as one
/// unsigned byte.
/// </summary>
public class RPC_REQ_PVP_ARENA_MARK_LOG_SEEN : IMetaStruct
{
	/// <summary>
	/// Declaration order differs from wire order; only writeFields and readFields decide the
	/// layout, which is ticket, entry_id, seen.
	/// </summary>
	public double entry_id;
	public byte seen;
	public string ticket;

	public RPC_REQ_PVP_ARENA_MARK_LOG_SEEN()
	{
		this.ticket = string.Empty;
	}

	public static uint STATIC_CLASS_ID = 85620817u;

	public uint CLASS_ID()
	{
		return 85620817u;
	}

	public string CLASS_NAME()
	{
		return "RPC_REQ_PVP_ARENA_MARK_LOG_SEEN";
	}

	public void reset()
	{
		// Assignment order here has no effect on the wire; it only returns every field to its
		// default.
		this.ticket = string.Empty;
		this.entry_id = 0.0;
		this.seen = 0;
	}

	public virtual void copy(IMetaStruct other)
	{
		this.copyFrom((RPC_REQ_PVP_ARENA_MARK_LOG_SEEN)other);
	}

	/// <summary>
	/// Copies all three fields after reset, so no field keeps a value from before the call.
	/// </summary>
	public void copyFrom(RPC_REQ_PVP_ARENA_MARK_LOG_SEEN other)
	{
		this.reset();
		this.ticket = other.ticket;
		this.entry_id = other.entry_id;
		this.seen = other.seen;
	}

	public virtual IMetaStruct clone()
	{
		RPC_REQ_PVP_ARENA_MARK_LOG_SEEN newStruct = new RPC_REQ_PVP_ARENA_MARK_LOG_SEEN();
		newStruct.copy(this);
		return newStruct;
	}

	public virtual MetaIoError write(IDataWriter writer)
	{
		MetaIoError result = writer.BeginArray(this.getFieldsCount());
		if (result != MetaIoError.NoError) {
			return result;
		}
		result = this.writeFields(writer);
		if (result != MetaIoError.NoError) {
			return result;
		}
		return writer.EndArray();
	}

	public virtual MetaIoError writeFields(IDataWriter writer)
	{
		// readFields must consume ticket, entry_id and seen in exactly this order, or values land
		// in the wrong fields or the reads fail on mismatched types.
		MetaIoError metaIoError = MetaIoError.NoError;
		if ((metaIoError = writer.WriteString(this.ticket)) != MetaIoError.NoError) {
			return metaIoError;
		}
		if ((metaIoError = writer.WriteDouble(this.entry_id)) != MetaIoError.NoError) {
			return metaIoError;
		}
		if ((metaIoError = writer.WriteU8(this.seen)) != MetaIoError.NoError) {
			return metaIoError;
		}
		return metaIoError;
	}

	public virtual MetaIoError read(IDataReader reader)
	{
		MetaIoError metaIoError = MetaIoError.NoError;
		metaIoError = reader.BeginArray();
		if (metaIoError != MetaIoError.NoError) {
			return (metaIoError != MetaIoError.FieldNotFound) ? metaIoError : MetaIoError.CriticalFieldNotFound;
		}
		metaIoError = this.readFields(reader);
		if (metaIoError != MetaIoError.NoError) {
			return metaIoError;
		}
		metaIoError = reader.EndArray();
		if (metaIoError != MetaIoError.NoError) {
			return metaIoError;
		}
		return metaIoError;
	}

	public virtual MetaIoError readFields(IDataReader reader)
	{
		MetaIoError metaIoError = MetaIoError.NoError;
		this.reset();
		if ((metaIoError = reader.ReadString(ref this.ticket)) != MetaIoError.NoError) {
			MetaHelper.LogError("Failed read 'RPC_REQ_PVP_ARENA_MARK_LOG_SEEN.ticket', " + metaIoError.ToString());
			return metaIoError;
		}
		if ((metaIoError = reader.ReadDouble(ref this.entry_id)) != MetaIoError.NoError) {
			MetaHelper.LogError("Failed read 'RPC_REQ_PVP_ARENA_MARK_LOG_SEEN.entry_id', " + metaIoError.ToString());
			return metaIoError;
		}
		// seen is read as an unsigned byte, so only values 0 to 255 round-trip.
		if ((metaIoError = reader.ReadU8(ref this.seen)) != MetaIoError.NoError) {
			MetaHelper.LogError("Failed read 'RPC_REQ_PVP_ARENA_MARK_LOG_SEEN.seen', " + metaIoError.ToString());
			return metaIoError;
		}
		return metaIoError;
	}

	public virtual int getFieldsCount()
	{
		// Three entries, matching the three writes in writeFields.
		return 3;
	}
}
}

namespace game
{
/// <summary>
/// Has no fields: write emits an empty array and read only checks that an array is present and
/// closed.
/// </summary>
public class RPC_RSP_PVP_ARENA_MARK_LOG_SEEN : IMetaStruct
{
	public RPC_RSP_PVP_ARENA_MARK_LOG_SEEN()
	{
	}

	public static uint STATIC_CLASS_ID = 85814934u;

	public uint CLASS_ID()
	{
		return 85814934u;
	}

	public string CLASS_NAME()
	{
		return "RPC_RSP_PVP_ARENA_MARK_LOG_SEEN";
	}

	public void reset()
	{
	}

	public virtual void copy(IMetaStruct other)
	{
		this.copyFrom((RPC_RSP_PVP_ARENA_MARK_LOG_SEEN)other);
	}

	public void copyFrom(RPC_RSP_PVP_ARENA_MARK_LOG_SEEN other)
	{
		// Nothing to copy; reset is also empty, so this call changes nothing.
		this.reset();
	}

	public virtual IMetaStruct clone()
	{
		RPC_RSP_PVP_ARENA_MARK_LOG_SEEN newStruct = new RPC_RSP_PVP_ARENA_MARK_LOG_SEEN();
		newStruct.copy(this);
		return newStruct;
	}

	public virtual MetaIoError write(IDataWriter writer)
	{
		MetaIoError result = writer.BeginArray(this.getFieldsCount());
		if (result != MetaIoError.NoError) {
			return result;
		}
		result = this.writeFields(writer);
		if (result != MetaIoError.NoError) {
			return result;
		}
		return writer.EndArray();
	}

	public virtual MetaIoError writeFields(IDataWriter writer)
	{
		MetaIoError metaIoError = MetaIoError.NoError;
		return metaIoError;
	}

	public virtual MetaIoError read(IDataReader reader)
	{
		MetaIoError metaIoError = MetaIoError.NoError;
		metaIoError = reader.BeginArray();
		if (metaIoError != MetaIoError.NoError) {
			// Even with no fields, a missing array becomes CriticalFieldNotFound, so a reply must
			// still contain the empty array.
			return (metaIoError != MetaIoError.FieldNotFound) ? metaIoError : MetaIoError.CriticalFieldNotFound;
		}
		metaIoError = this.readFields(reader);
		if (metaIoError != MetaIoError.NoError) {
			return metaIoError;
		}
		metaIoError = reader.EndArray();
		if (metaIoError != MetaIoError.NoError) {
			return metaIoError;
		}
		return metaIoError;
	}

	public virtual MetaIoError readFields(IDataReader reader)
	{
		MetaIoError metaIoError = MetaIoError.NoError;
		this.reset();
		return metaIoError;
	}

	public virtual int getFieldsCount()
	{
		// Zero matches writeFields writing nothing, so the announced array length is 0.
		return 0;
	}
}
}

namespace game
{
/// <summary>
/// Sends the ticket followed by a nested array of unsigned 32-bit ids.
/// </summary>
public class RPC_REQ_PVP_ARENA_GET_STATES_BY_IDS : IMetaStruct
{
	public string ticket;
	/// <summary>
	/// writeFields and copyFrom treat a null list as empty, and reset replaces null with a new
	/// list.
	/// </summary>
	public List<uint> ids;

	public RPC_REQ_PVP_ARENA_GET_STATES_BY_IDS()
	{
		this.ticket = string.Empty;
		this.ids = new List<uint>();
	}

	public static uint STATIC_CLASS_ID = 82007305u;

	public uint CLASS_ID()
	{
		return 82007305u;
	}

	public string CLASS_NAME()
	{
		return "RPC_REQ_PVP_ARENA_GET_STATES_BY_IDS";
	}

	public void reset()
	{
		this.ticket = string.Empty;
		if (this.ids == null) {
			this.ids = new List<uint>();
		}
		this.ids.Clear();
	}

	public virtual void copy(IMetaStruct other)
	{
		this.copyFrom((RPC_REQ_PVP_ARENA_GET_STATES_BY_IDS)other);
	}

	public void copyFrom(RPC_REQ_PVP_ARENA_GET_STATES_BY_IDS other)
	{
		this.reset();
		this.ticket = other.ticket;
		int i = 0;
		// Each uint is copied by value into this instance's own list, so later changes to
		// other.ids do not show here; a null source list yields an empty one.
		while (other.ids != null && i < other.ids.Count) {
			this.ids.Add(other.ids[i]);
			i++;
		}
	}

	public virtual IMetaStruct clone()
	{
		RPC_REQ_PVP_ARENA_GET_STATES_BY_IDS newStruct = new RPC_REQ_PVP_ARENA_GET_STATES_BY_IDS();
		newStruct.copy(this);
		return newStruct;
	}

	public virtual MetaIoError write(IDataWriter writer)
	{
		MetaIoError result = writer.BeginArray(this.getFieldsCount());
		if (result != MetaIoError.NoError) {
			return result;
		}
		result = this.writeFields(writer);
		if (result != MetaIoError.NoError) {
			return result;
		}
		return writer.EndArray();
	}

	public virtual MetaIoError writeFields(IDataWriter writer)
	{
		MetaIoError metaIoError = MetaIoError.NoError;
		if ((metaIoError = writer.WriteString(this.ticket)) != MetaIoError.NoError) {
			return metaIoError;
		}
		// The count is taken before the elements are written; for ids = {7, 9} the body is the
		// ticket, then an array of 2 holding 7 and 9.
		if ((metaIoError = writer.BeginArray((this.ids == null) ? 0 : this.ids.Count)) != MetaIoError.NoError) {
			return metaIoError;
		}
		for (int i = 0; i < ((this.ids == null) ? 0 : this.ids.Count); i++) {
			if ((metaIoError = writer.WriteU32(this.ids[i])) != MetaIoError.NoError) {
				return metaIoError;
			}
		}
		if ((metaIoError = writer.EndArray()) != MetaIoError.NoError) {
			return metaIoError;
		}
		return metaIoError;
	}

	public virtual MetaIoError read(IDataReader reader)
	{
		MetaIoError metaIoError = MetaIoError.NoError;
		metaIoError = reader.BeginArray();
		if (metaIoError != MetaIoError.NoError) {
			return (metaIoError != MetaIoError.FieldNotFound) ? metaIoError : MetaIoError.CriticalFieldNotFound;
		}
		metaIoError = this.readFields(reader);
		if (metaIoError != MetaIoError.NoError) {
			return metaIoError;
		}
		metaIoError = reader.EndArray();
		if (metaIoError != MetaIoError.NoError) {
			return metaIoError;
		}
		return metaIoError;
	}

	public virtual MetaIoError readFields(IDataReader reader)
	{
		MetaIoError metaIoError = MetaIoError.NoError;
		this.reset();
		if ((metaIoError = reader.ReadString(ref this.ticket)) != MetaIoError.NoError) {
			MetaHelper.LogError("Failed read 'RPC_REQ_PVP_ARENA_GET_STATES_BY_IDS.ticket', " + metaIoError.ToString());
			return metaIoError;
		}
		if ((metaIoError = reader.BeginArray()) != MetaIoError.NoError) {
			MetaHelper.LogError("Failed read 'RPC_REQ_PVP_ARENA_GET_STATES_BY_IDS.ids.BeginArray', " + metaIoError.ToString());
			return metaIoError;
		}
		// GetArraySize reports the element count of the array just opened, and the loop counts it
		// down, reading one U32 per pass.
		int num = 0;
		metaIoError = reader.GetArraySize(ref num);
		if (metaIoError != MetaIoError.NoError) {
			return metaIoError;
		}
		// Pre-sizing avoids repeated growth while adding; a count of zero or below leaves capacity
		// as it is.
		if (this.ids.Capacity < num) {
			this.ids.Capacity = num;
		}
		// If an element fails, the ids already read stay in the list: with 4 ids and a failure on
		// the third, 2 remain.
		while (num > 0) {
			uint item = 0u;
			if ((metaIoError = reader.ReadU32(ref item)) != MetaIoError.NoError) {
				MetaHelper.LogError("Failed read 'RPC_REQ_PVP_ARENA_GET_STATES_BY_IDS.ids.[]', " + metaIoError.ToString());
				return metaIoError;
			}
			this.ids.Add(item);
			num--;
		}
		if ((metaIoError = reader.EndArray()) != MetaIoError.NoError) {
			MetaHelper.LogError("Failed read 'RPC_REQ_PVP_ARENA_GET_STATES_BY_IDS.ids.EndArray', " + metaIoError.ToString());
			return metaIoError;
		}
		return metaIoError;
	}

	public virtual int getFieldsCount()
	{
		// Two top-level entries: the ticket, and the ids array, which counts as one entry however
		// many ids it holds.
		return 2;
	}
}
}

namespace game
{
/// <summary>
/// Returns a list of state records, written as one nested array inside the outer message array.
/// </summary>
public class RPC_RSP_PVP_ARENA_GET_STATES_BY_IDS : IMetaStruct
{
	public List<DataPvpArenaState> states;

	public RPC_RSP_PVP_ARENA_GET_STATES_BY_IDS()
	{
		this.states = new List<DataPvpArenaState>();
	}

	public static uint STATIC_CLASS_ID = 239794719u;

	public uint CLASS_ID()
	{
		return 239794719u;
	}

	public string CLASS_NAME()
	{
		return "RPC_RSP_PVP_ARENA_GET_STATES_BY_IDS";
	}

	public void reset()
	{
		if (this.states == null) {
			this.states = new List<DataPvpArenaState>();
		}
		this.states.Clear();
	}

	public virtual void copy(IMetaStruct other)
	{
		this.copyFrom((RPC_RSP_PVP_ARENA_GET_STATES_BY_IDS)other);
	}

	public void copyFrom(RPC_RSP_PVP_ARENA_GET_STATES_BY_IDS other)
	{
		this.reset();
		int i = 0;
		// Each state is rebuilt in a fresh local through its own copyFrom instead of other's
		// element being appended directly; a null source list gives an empty result.
		while (other.states != null && i < other.states.Count) {
			DataPvpArenaState item = default(DataPvpArenaState);
			item.copyFrom(other.states[i]);
			this.states.Add(item);
			i++;
		}
	}

	public virtual IMetaStruct clone()
	{
		RPC_RSP_PVP_ARENA_GET_STATES_BY_IDS newStruct = new RPC_RSP_PVP_ARENA_GET_STATES_BY_IDS();
		newStruct.copy(this);
		return newStruct;
	}

	public virtual MetaIoError write(IDataWriter writer)
	{
		MetaIoError result = writer.BeginArray(this.getFieldsCount());
		if (result != MetaIoError.NoError) {
			return result;
		}
		result = this.writeFields(writer);
		if (result != MetaIoError.NoError) {
			return result;
		}
		return writer.EndArray();
	}

	public virtual MetaIoError writeFields(IDataWriter writer)
	{
		MetaIoError metaIoError = MetaIoError.NoError;
		// This nested array is the one entry that write announced; its own length is the number of
		// states, zero when the list is null.
		if ((metaIoError = writer.BeginArray((this.states == null) ? 0 : this.states.Count)) != MetaIoError.NoError) {
			return metaIoError;
		}
		for (int i = 0; i < ((this.states == null) ? 0 : this.states.Count); i++) {
			// Element encoding is delegated to each state's IMetaStruct.write, and the first
			// failure stops the loop and skips the closing EndArray.
			if ((metaIoError = ((IMetaStruct)this.states[i]).write(writer)) != MetaIoError.NoError) {
				return metaIoError;
			}
		}
		if ((metaIoError = writer.EndArray()) != MetaIoError.NoError) {
			return metaIoError;
		}
		return metaIoError;
	}

	public virtual MetaIoError read(IDataReader reader)
	{
		MetaIoError metaIoError = MetaIoError.NoError;
		metaIoError = reader.BeginArray();
		if (metaIoError != MetaIoError.NoError) {
			return (metaIoError != MetaIoError.FieldNotFound) ? metaIoError : MetaIoError.CriticalFieldNotFound;
		}
		metaIoError = this.readFields(reader);
		if (metaIoError != MetaIoError.NoError) {
			return metaIoError;
		}
		metaIoError = reader.EndArray();
		if (metaIoError != MetaIoError.NoError) {
			return metaIoError;
		}
		return metaIoError;
	}

	public virtual MetaIoError readFields(IDataReader reader)
	{
		MetaIoError metaIoError = MetaIoError.NoError;
		this.reset();
		if ((metaIoError = reader.BeginArray()) != MetaIoError.NoError) {
			MetaHelper.LogError("Failed read 'RPC_RSP_PVP_ARENA_GET_STATES_BY_IDS.states.BeginArray', " + metaIoError.ToString());
			return metaIoError;
		}
		int num = 0;
		metaIoError = reader.GetArraySize(ref num);
		if (metaIoError != MetaIoError.NoError) {
			return metaIoError;
		}
		// Capacity is only raised, so a short list reused for a long reply grows once instead of
		// while adding.
		if (this.states.Capacity < num) {
			this.states.Capacity = num;
		}
		while (num > 0) {
			// Each element starts from default and is decoded by its own read; states decoded
			// before a failure remain in the list.
			DataPvpArenaState item = default(DataPvpArenaState);
			if ((metaIoError = item.read(reader)) != MetaIoError.NoError) {
				MetaHelper.LogError("Failed read 'RPC_RSP_PVP_ARENA_GET_STATES_BY_IDS.states.[]', " + metaIoError.ToString());
				return metaIoError;
			}
			this.states.Add(item);
			num--;
		}
		// Closing the nested array here lets read then close the outer one; a failure is logged
		// and returned before that happens.
		if ((metaIoError = reader.EndArray()) != MetaIoError.NoError) {
			MetaHelper.LogError("Failed read 'RPC_RSP_PVP_ARENA_GET_STATES_BY_IDS.states.EndArray', " + metaIoError.ToString());
			return metaIoError;
		}
		return metaIoError;
	}

	public virtual int getFieldsCount()
	{
		// One entry, the states array, regardless of how many states it holds.
		return 1;
	}
}
}
