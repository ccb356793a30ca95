/*
 * Defines request and response message structs that each turn a fixed set of fields into one array
 * value and back through IDataWriter and IDataReader. write opens an array sized by
 * getFieldsCount, emits every field in writeFields order, then closes the array; read reverses
 * that and hands field parsing to readFields. Every read and write step returns a MetaIoError, and
 * the first one that is not NO_ERROR stops the sequence and is passed straight back. reset,
 * copyFrom and clone share one pattern: copyFrom and readFields both reset first, and clone builds
 * a fresh instance and copies into it.
 */
namespace game
{
public class RPC_RSP_CHECK_IAP_AMAZON : IMetaStruct
{
	/// <summary>
	/// Goes on the wire as a signed 32-bit value and is the first array element, ahead of
	/// error_msg.
	/// </summary>
	public int error_code;
	public string error_msg = string.Empty;

	public RPC_RSP_CHECK_IAP_AMAZON()
	{
	}

	/// <summary>
	/// Holds the same number CLASS_ID returns, so the static and instance views of the type id
	/// agree only while both literals are changed together.
	/// </summary>
	public static uint STATIC_CLASS_ID = 188127628;
	public uint CLASS_ID()
	{
		return 188127628;
	}

	public string CLASS_NAME()
	{
		return "RPC_RSP_CHECK_IAP_AMAZON";
	}

	/// <summary>
	/// Puts fields back to the values their initializers give, so a reused instance starts from the
	/// same state as a new one.
	/// </summary>
	public void reset()
	{
		error_code = 0;
		error_msg = string.Empty;
	}

	/// <summary>
	/// The cast requires other to be this exact type at runtime; any other IMetaStruct throws
	/// InvalidCastException before anything is copied.
	/// </summary>
	public virtual void copy(IMetaStruct other)
	{
		copyFrom((RPC_RSP_CHECK_IAP_AMAZON)other);
	}

	public void copyFrom(RPC_RSP_CHECK_IAP_AMAZON other)
	{
		reset();
		error_code = other.error_code;
		error_msg = other.error_msg;
	}

	/// <summary>
	/// Strings are immutable in C#, so sharing the references through copy gives a clone that
	/// cannot be changed through the original.
	/// </summary>
	public virtual IMetaStruct clone()
	{
		RPC_RSP_CHECK_IAP_AMAZON inst = new RPC_RSP_CHECK_IAP_AMAZON();
		inst.copy(this);
		return inst;
	}

	/// <summary>
	/// If BeginArray or writeFields fails, the method returns right away and EndArray is never
	/// called, so the writer may be left with an open array.
	/// </summary>
	public virtual MetaIoError write(IDataWriter writer)
	{
		// The header count comes from getFieldsCount, so it must equal the number of values
		// writeFields emits or the reader's element count will not match.
		MetaIoError err = writer.BeginArray(getFieldsCount());
		if (err != MetaIoError.NO_ERROR)
			return err;
		err = writeFields(writer);
		if (err != MetaIoError.NO_ERROR)
			return err;
		return writer.EndArray();
	}

	public virtual MetaIoError writeFields(IDataWriter writer)
	{
		MetaIoError err = MetaIoError.NO_ERROR;
		// The write order here is the wire order and has to stay identical to the read order in
		// readFields.
		if ((err = writer.WriteI32(error_code)) != MetaIoError.NO_ERROR)
			return err;
		if ((err = writer.WriteString(error_msg)) != MetaIoError.NO_ERROR)
			return err;
		return err;
	}

	/// <summary>
	/// Only a TYPE_MISS_MATCH from BeginArray, meaning the next value is not an array, becomes
	/// INVALID_BINARY_DATA; the same code from readFields or EndArray is returned unchanged.
	/// </summary>
	public virtual MetaIoError read(IDataReader reader)
	{
		MetaIoError err = MetaIoError.NO_ERROR;
		err = reader.BeginArray();
		if (err != MetaIoError.NO_ERROR)
			return err == MetaIoError.TYPE_MISS_MATCH ? MetaIoError.INVALID_BINARY_DATA : err;
		err = readFields(reader);
		if (err != MetaIoError.NO_ERROR)
			return err;
		err = reader.EndArray();
		if (err != MetaIoError.NO_ERROR)
			return err;
		return err;
	}

	public virtual MetaIoError readFields(IDataReader reader)
	{
		MetaIoError err = MetaIoError.NO_ERROR;
		// Resetting first means a failed read leaves a known mix: if error_msg fails, error_code
		// holds the value already read and error_msg is the empty string.
		reset();
		if ((err = reader.ReadI32(ref error_code)) != MetaIoError.NO_ERROR)
		{
			MetaHelper.LogError("Failed read 'RPC_RSP_CHECK_IAP_AMAZON.error_code', " + err);
			return err;
		}
		if ((err = reader.ReadString(ref error_msg)) != MetaIoError.NO_ERROR)
		{
			MetaHelper.LogError("Failed read 'RPC_RSP_CHECK_IAP_AMAZON.error_msg', " + err);
			return err;
		}
		return err;
	}

	/// <summary>
	/// Two, matching the two values writeFields writes.
	/// </summary>
	public virtual int getFieldsCount()
	{
		return 2;
	}
}

public class RPC_REQ_REGISTER_PUSH_TOKEN : IMetaStruct
{
	/// <summary>
	/// Declared first but sent third; wire position follows writeFields, not declaration order.
	/// </summary>
	public EnumPlatform platform;
	public string ticket = string.Empty;
	public string device_token = string.Empty;
	public string locale = string.Empty;

	public RPC_REQ_REGISTER_PUSH_TOKEN()
	{
	}

	public static uint STATIC_CLASS_ID = 242385911;
	public uint CLASS_ID()
	{
		return 242385911;
	}

	public string CLASS_NAME()
	{
		return "RPC_REQ_REGISTER_PUSH_TOKEN";
	}

	public void reset()
	{
		ticket = string.Empty;
		device_token = string.Empty;
		// NONE is the platform value a reset or failed read leaves behind.
		platform = EnumPlatform.NONE;
		locale = string.Empty;
	}

	public virtual void copy(IMetaStruct other)
	{
		copyFrom((RPC_REQ_REGISTER_PUSH_TOKEN)other);
	}

	public void copyFrom(RPC_REQ_REGISTER_PUSH_TOKEN other)
	{
		reset();
		ticket = other.ticket;
		device_token = other.device_token;
		platform = other.platform;
		locale = other.locale;
	}

	public virtual IMetaStruct clone()
	{
		RPC_REQ_REGISTER_PUSH_TOKEN inst = new RPC_REQ_REGISTER_PUSH_TOKEN();
		inst.copy(this);
		return inst;
	}

	public virtual MetaIoError write(IDataWriter writer)
	{
		MetaIoError err = writer.BeginArray(getFieldsCount());
		if (err != MetaIoError.NO_ERROR)
			return err;
		err = writeFields(writer);
		if (err != MetaIoError.NO_ERROR)
			return err;
		return writer.EndArray();
	}

	public virtual MetaIoError writeFields(IDataWriter writer)
	{
		MetaIoError err = MetaIoError.NO_ERROR;
		// Wire order is ticket, device_token, platform, locale, which differs from field
		// declaration order, so readFields must keep this exact sequence.
		if ((err = writer.WriteString(ticket)) != MetaIoError.NO_ERROR)
			return err;
		if ((err = writer.WriteString(device_token)) != MetaIoError.NO_ERROR)
			return err;
		// The enum goes out as its underlying 32-bit integer.
		if ((err = writer.WriteI32((int)(platform))) != MetaIoError.NO_ERROR)
			return err;
		if ((err = writer.WriteString(locale)) != MetaIoError.NO_ERROR)
			return err;
		return err;
	}

	public virtual MetaIoError read(IDataReader reader)
	{
		MetaIoError err = MetaIoError.NO_ERROR;
		err = reader.BeginArray();
		if (err != MetaIoError.NO_ERROR)
			return err == MetaIoError.TYPE_MISS_MATCH ? MetaIoError.INVALID_BINARY_DATA : err;
		err = readFields(reader);
		if (err != MetaIoError.NO_ERROR)
			return err;
		err = reader.EndArray();
		if (err != MetaIoError.NO_ERROR)
			return err;
		return err;
	}

	public virtual MetaIoError readFields(IDataReader reader)
	{
		MetaIoError err = MetaIoError.NO_ERROR;
		reset();
		if ((err = reader.ReadString(ref ticket)) != MetaIoError.NO_ERROR)
		{
			MetaHelper.LogError("Failed read 'RPC_REQ_REGISTER_PUSH_TOKEN.ticket', " + err);
			return err;
		}
		if ((err = reader.ReadString(ref device_token)) != MetaIoError.NO_ERROR)
		{
			MetaHelper.LogError("Failed read 'RPC_REQ_REGISTER_PUSH_TOKEN.device_token', " + err);
			return err;
		}
		// The value is read into a plain int because an enum field cannot be passed by ref where
		// an int is expected.
		int __platform = 0;
		if ((err = reader.ReadI32(ref __platform)) != MetaIoError.NO_ERROR)
		{
			MetaHelper.LogError("Failed read 'RPC_REQ_REGISTER_PUSH_TOKEN.platform', " + err);
			return err;
		}
		// A C# enum cast does not check range, so any 32-bit value is accepted, including one with
		// no named EnumPlatform member.
		platform = (EnumPlatform)__platform;
		if ((err = reader.ReadString(ref locale)) != MetaIoError.NO_ERROR)
		{
			MetaHelper.LogError("Failed read 'RPC_REQ_REGISTER_PUSH_TOKEN.locale', " + err);
			return err;
		}
		return err;
	}

	public virtual int getFieldsCount()
	{
		return 4;
	}
}

/// <summary>
/// Carries no fields; writing it still emits an array header with count 0 and its end marker.
/// </summary>
public class RPC_RSP_REGISTER_PUSH_TOKEN : IMetaStruct
{
	public RPC_RSP_REGISTER_PUSH_TOKEN()
	{
	}

	public static uint STATIC_CLASS_ID = 179179688;
	public uint CLASS_ID()
	{
		return 179179688;
	}

	public string CLASS_NAME()
	{
		return "RPC_RSP_REGISTER_PUSH_TOKEN";
	}

	/// <summary>
	/// Nothing to clear, yet copyFrom and readFields still call it so the shared pattern holds.
	/// </summary>
	public void reset()
	{
	}

	public virtual void copy(IMetaStruct other)
	{
		copyFrom((RPC_RSP_REGISTER_PUSH_TOKEN)other);
	}

	/// <summary>
	/// Reads no members of other, so only the type check in copy limits what is accepted.
	/// </summary>
	public void copyFrom(RPC_RSP_REGISTER_PUSH_TOKEN other)
	{
		reset();
	}

	public virtual IMetaStruct clone()
	{
		RPC_RSP_REGISTER_PUSH_TOKEN inst = new RPC_RSP_REGISTER_PUSH_TOKEN();
		inst.copy(this);
		return inst;
	}

	public virtual MetaIoError write(IDataWriter writer)
	{
		MetaIoError err = writer.BeginArray(getFieldsCount());
		if (err != MetaIoError.NO_ERROR)
			return err;
		err = writeFields(writer);
		if (err != MetaIoError.NO_ERROR)
			return err;
		return writer.EndArray();
	}

	public virtual MetaIoError writeFields(IDataWriter writer)
	{
		MetaIoError err = MetaIoError.NO_ERROR;
		return err;
	}

	public virtual MetaIoError read(IDataReader reader)
	{
		MetaIoError err = MetaIoError.NO_ERROR;
		err = reader.BeginArray();
		if (err != MetaIoError.NO_ERROR)
			return err == MetaIoError.TYPE_MISS_MATCH ? MetaIoError.INVALID_BINARY_DATA : err;
		err = readFields(reader);
		if (err != MetaIoError.NO_ERROR)
			return err;
		err = reader.EndArray();
		if (err != MetaIoError.NO_ERROR)
			return err;
		return err;
	}

	/// <summary>
	/// Consumes no elements; read still needs an array start and end in the input to succeed.
	/// </summary>
	public virtual MetaIoError readFields(IDataReader reader)
	{
		MetaIoError err = MetaIoError.NO_ERROR;
		reset();
		return err;
	}

	/// <summary>
	/// Zero, so the array written has no elements between its start and end.
	/// </summary>
	public virtual int getFieldsCount()
	{
		return 0;
	}
}

public class RPC_REQ_GET_DATA_VERSION : IMetaStruct
{
	public string ticket = string.Empty;

	public RPC_REQ_GET_DATA_VERSION()
	{
	}

	public static uint STATIC_CLASS_ID = 174591527;
	public uint CLASS_ID()
	{
		return 174591527;
	}

	public string CLASS_NAME()
	{
		return "RPC_REQ_GET_DATA_VERSION";
	}

	public void reset()
	{
		// Only the single string field is cleared.
		ticket = string.Empty;
	}

	public virtual void copy(IMetaStruct other)
	{
		copyFrom((RPC_REQ_GET_DATA_VERSION)other);
	}

	public void copyFrom(RPC_REQ_GET_DATA_VERSION other)
	{
		reset();
		ticket = other.ticket;
	}

	public virtual IMetaStruct clone()
	{
		RPC_REQ_GET_DATA_VERSION inst = new RPC_REQ_GET_DATA_VERSION();
		inst.copy(this);
		return inst;
	}

	public virtual MetaIoError write(IDataWriter writer)
	{
		MetaIoError err = writer.BeginArray(getFieldsCount());
		if (err != MetaIoError.NO_ERROR)
			return err;
		err = writeFields(writer);
		if (err != MetaIoError.NO_ERROR)
			return err;
		return writer.EndArray();
	}

	public virtual MetaIoError writeFields(IDataWriter writer)
	{
		MetaIoError err = MetaIoError.NO_ERROR;
		if ((err = writer.WriteString(ticket)) != MetaIoError.NO_ERROR)
			return err;
		return err;
	}

	public virtual MetaIoError read(IDataReader reader)
	{
		MetaIoError err = MetaIoError.NO_ERROR;
		err = reader.BeginArray();
		if (err != MetaIoError.NO_ERROR)
			return err == MetaIoError.TYPE_MISS_MATCH ? MetaIoError.INVALID_BINARY_DATA : err;
		err = readFields(reader);
		if (err != MetaIoError.NO_ERROR)
			return err;
		err = reader.EndArray();
		if (err != MetaIoError.NO_ERROR)
			return err;
		return err;
	}

	public virtual MetaIoError readFields(IDataReader reader)
	{
		MetaIoError err = MetaIoError.NO_ERROR;
		reset();
		// On failure the field stays as reset left it, the empty string, and the error is logged
		// before it is returned.
		if ((err = reader.ReadString(ref ticket)) != MetaIoError.NO_ERROR)
		{
			MetaHelper.LogError("Failed read 'RPC_REQ_GET_DATA_VERSION.ticket', " + err);
			return err;
		}
		return err;
	}

	public virtual int getFieldsCount()
	{
		return 1;
	}
}

/// <summary>
/// Response pairing an RPC error code with an unsigned version number, in that wire order.
/// </summary>
public class RPC_RSP_GET_DATA_VERSION : IMetaStruct
{
	public EnumRpcError error;
	public uint version;

	public RPC_RSP_GET_DATA_VERSION()
	{
	}

	public static uint STATIC_CLASS_ID = 195332319;
	public uint CLASS_ID()
	{
		return 195332319;
	}

	public string CLASS_NAME()
	{
		return "RPC_RSP_GET_DATA_VERSION";
	}

	public void reset()
	{
		// After reset or a failed read of error, the struct reports SUCCESS, so a caller checking
		// only error cannot tell a cleared struct from a real success.
		error = EnumRpcError.SUCCESS;
		version = 0;
	}

	public virtual void copy(IMetaStruct other)
	{
		copyFrom((RPC_RSP_GET_DATA_VERSION)other);
	}

	public void copyFrom(RPC_RSP_GET_DATA_VERSION other)
	{
		reset();
		error = other.error;
		version = other.version;
	}

	public virtual IMetaStruct clone()
	{
		RPC_RSP_GET_DATA_VERSION inst = new RPC_RSP_GET_DATA_VERSION();
		inst.copy(this);
		return inst;
	}

	public virtual MetaIoError write(IDataWriter writer)
	{
		MetaIoError err = writer.BeginArray(getFieldsCount());
		if (err != MetaIoError.NO_ERROR)
			return err;
		err = writeFields(writer);
		if (err != MetaIoError.NO_ERROR)
			return err;
		return writer.EndArray();
	}

	public virtual MetaIoError writeFields(IDataWriter writer)
	{
		MetaIoError err = MetaIoError.NO_ERROR;
		if ((err = writer.WriteI32((int)(error))) != MetaIoError.NO_ERROR)
			return err;
		// Sent as unsigned 32-bit, so values above int.MaxValue, such as 3000000000, go out
		// unchanged.
		if ((err = writer.WriteU32(version)) != MetaIoError.NO_ERROR)
			return err;
		return err;
	}

	public virtual MetaIoError read(IDataReader reader)
	{
		MetaIoError err = MetaIoError.NO_ERROR;
		err = reader.BeginArray();
		if (err != MetaIoError.NO_ERROR)
			return err == MetaIoError.TYPE_MISS_MATCH ? MetaIoError.INVALID_BINARY_DATA : err;
		err = readFields(reader);
		if (err != MetaIoError.NO_ERROR)
			return err;
		err = reader.EndArray();
		if (err != MetaIoError.NO_ERROR)
			return err;
		return err;
	}

	public virtual MetaIoError readFields(IDataReader reader)
	{
		MetaIoError err = MetaIoError.NO_ERROR;
		reset();
		int __error = 0;
		if ((err = reader.ReadI32(ref __error)) != MetaIoError.NO_ERROR)
		{
			MetaHelper.LogError("Failed read 'RPC_RSP_GET_DATA_VERSION.error', " + err);
			return err;
		}
		// As with platform, the cast keeps any integer the reader produced without checking it
		// names an EnumRpcError member.
		error = (EnumRpcError)__error;
		// If this read fails, error already holds the decoded value while version is still 0 from
		// reset.
		if ((err = reader.ReadU32(ref version)) != MetaIoError.NO_ERROR)
		{
			MetaHelper.LogError("Failed read 'RPC_RSP_GET_DATA_VERSION.version', " + err);
			return err;
		}
		return err;
	}

	public virtual int getFieldsCount()
	{
		return 2;
	}
}

/// <summary>
/// Request whose only content is one string, written as a one-element array.
/// </summary>
public class RPC_REQ_GET_PLAYERS_FOR_PVP_ARENA : IMetaStruct
{
	public string ticket = string.Empty;

	public RPC_REQ_GET_PLAYERS_FOR_PVP_ARENA()
	{
	}

	public static uint STATIC_CLASS_ID = 20674178;
	public uint CLASS_ID()
	{
		return 20674178;
	}

	public string CLASS_NAME()
	{
		return "RPC_REQ_GET_PLAYERS_FOR_PVP_ARENA";
	}

	public void reset()
	{
		ticket = string.Empty;
	}

	public virtual void copy(IMetaStruct other)
	{
		copyFrom((RPC_REQ_GET_PLAYERS_FOR_PVP_ARENA)other);
	}

	public void copyFrom(RPC_REQ_GET_PLAYERS_FOR_PVP_ARENA other)
	{
		reset();
		ticket = other.ticket;
	}

	public virtual IMetaStruct clone()
	{
		RPC_REQ_GET_PLAYERS_FOR_PVP_ARENA inst = new RPC_REQ_GET_PLAYERS_FOR_PVP_ARENA();
		inst.copy(this);
		return inst;
	}

	public virtual MetaIoError write(IDataWriter writer)
	{
		MetaIoError err = writer.BeginArray(getFieldsCount());
		if (err != MetaIoError.NO_ERROR)
			return err;
		err = writeFields(writer);
		if (err != MetaIoError.NO_ERROR)
			return err;
		return writer.EndArray();
	}

	public virtual MetaIoError writeFields(IDataWriter writer)
	{
		MetaIoError err = MetaIoError.NO_ERROR;
		// The one field written here is the only element, matching getFieldsCount of 1.
		if ((err = writer.WriteString(ticket)) != MetaIoError.NO_ERROR)
			return err;
		return err;
	}

	public virtual MetaIoError read(IDataReader reader)
	{
		MetaIoError err = MetaIoError.NO_ERROR;
		err = reader.BeginArray();
		if (err != MetaIoError.NO_ERROR)
			return err == MetaIoError.TYPE_MISS_MATCH ? MetaIoError.INVALID_BINARY_DATA : err;
		err = readFields(reader);
		if (err != MetaIoError.NO_ERROR)
			return err;
		err = reader.EndArray();
		if (err != MetaIoError.NO_ERROR)
			return err;
		return err;
	}

	public virtual MetaIoError readFields(IDataReader reader)
	{
		MetaIoError err = MetaIoError.NO_ERROR;
		reset();
		// Failure leaves ticket empty from reset and logs the struct and field name with the error
		// code.
		if ((err = reader.ReadString(ref ticket)) != MetaIoError.NO_ERROR)
		{
			MetaHelper.LogError("Failed read 'RPC_REQ_GET_PLAYERS_FOR_PVP_ARENA.ticket', " + err);
			return err;
		}
		return err;
	}

	/// <summary>
	/// One, matching the single WriteString in writeFields.
	/// </summary>
	public virtual int getFieldsCount()
	{
		return 1;
	}
}

}
