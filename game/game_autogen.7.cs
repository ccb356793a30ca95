/*
 * Holds request and response messages for world fetch and save, world diff save, social ID save
 * and player info lookup, each an IMetaStruct that serializes itself as a positional array. write
 * opens an array sized by getFieldsCount, hands off to writeFields, then closes it. read mirrors
 * this with BeginArray, readFields and EndArray, and reports a missing outer array as
 * REQUIRED_FIELD_MISSING. readFields always calls reset first, so a read that stops early leaves
 * reset defaults in the fields it never reached. clone makes a fresh instance and routes through
 * the virtual copy into the typed copyFrom, which also resets before assigning.
 */
using System.Collections.Generic;

namespace game
{
	/// <summary>
	/// Request with a ticket string and a player id, written as a two-value array in that order.
	/// </summary>
	public class RPC_REQ_GET_WORLD : IMetaStruct
	{
		/// <summary>
		/// CLASS_ID returns the same literal rather than reading this public static field, so
		/// assigning the field leaves what instances report unchanged.
		/// </summary>
		public static uint STATIC_CLASS_ID = 0x0F70572C;
		
		public uint CLASS_ID() { return 0x0F70572C; }
		public string CLASS_NAME() { return "RPC_REQ_GET_WORLD"; }
		
		public string ticket = string.Empty;
		public uint player_id;
		
		/// <summary>
		/// Sets the defaults that every readFields and copyFrom starts from: an empty ticket and
		/// player id 0.
		/// </summary>
		public void reset()
		{
			ticket = string.Empty;
			player_id = 0;
		}
		/// <summary>
		/// Casts to the concrete type, so passing any other IMetaStruct throws InvalidCastException
		/// before any field changes.
		/// </summary>
		public virtual void copy(IMetaStruct other_)
		{
			copyFrom((RPC_REQ_GET_WORLD)other_);
		}
		/// <summary>
		/// reset runs first, so the target ends up holding only other_'s values. Strings are
		/// immutable, so sharing the ticket reference leaves no mutable state in common.
		/// </summary>
		public void copyFrom(RPC_REQ_GET_WORLD other_)
		{
			reset();
			ticket = other_.ticket;
			player_id = other_.player_id;
		}
		/// <summary>
		/// Builds a new instance and fills it through the virtual copy, which ends in copyFrom.
		/// </summary>
		public virtual IMetaStruct clone()
		{
			var clone_ = new RPC_REQ_GET_WORLD();
			clone_.copy(this);
			return clone_;
		}
		/// <summary>
		/// Opens an array whose declared length comes from getFieldsCount, writes the fields, then
		/// closes it; the first error that is not NONE stops the sequence and is returned.
		/// </summary>
		public virtual MetaIoError write(IDataWriter writer)
		{
			var error = writer.BeginArray(getFieldsCount());
			if (error != MetaIoError.NONE) return error;
			error = writeFields(writer);
			if (error != MetaIoError.NONE) return error;
			return writer.EndArray();
		}
		/// <summary>
		/// Fields are written by position with no names, so this order must match readFields and
		/// the count must match getFieldsCount.
		/// </summary>
		public virtual MetaIoError writeFields(IDataWriter writer)
		{
			MetaIoError error = MetaIoError.NONE;
			if ((error = writer.WriteString(ticket)) != MetaIoError.NONE) return error;
			if ((error = writer.WriteU32(player_id)) != MetaIoError.NONE) return error;
			return error;
		}
		/// <summary>
		/// A NODE_NOT_FOUND from the outer BeginArray becomes REQUIRED_FIELD_MISSING, so an absent
		/// message reads as a missing required field; every other error passes through unchanged.
		/// </summary>
		public virtual MetaIoError read(IDataReader reader)
		{
			MetaIoError error = MetaIoError.NONE;
			error = reader.BeginArray();
			if (error != MetaIoError.NONE) return error != MetaIoError.NODE_NOT_FOUND ? error : MetaIoError.REQUIRED_FIELD_MISSING;
			error = readFields(reader);
			if (error != MetaIoError.NONE) return error;
			error = reader.EndArray();
			if (error != MetaIoError.NONE) return error;
			return error;
		}
		/// <summary>
		/// Reads ticket, then player_id. Any failure logs the field's qualified name and returns at
		/// once, leaving later fields at their reset values.
		/// </summary>
		public virtual MetaIoError readFields(IDataReader reader)
		{
			MetaIoError error = MetaIoError.NONE;
			reset();
			if ((error = reader.ReadString(ref ticket)) != MetaIoError.NONE)
			{
				MetaHelper.LogError("Failed read 'RPC_REQ_GET_WORLD.ticket', " + error);
				return error;
			}
			if ((error = reader.ReadU32(ref player_id)) != MetaIoError.NONE)
			{
				MetaHelper.LogError("Failed read 'RPC_REQ_GET_WORLD.player_id', " + error);
				return error;
			}
			return error;
		}
		/// <summary>
		/// write passes this to BeginArray, so it must equal the number of values writeFields
		/// emits, here 2.
		/// </summary>
		public virtual int getFieldsCount()
		{
			return 2;
		}
	}
	/// <summary>
	/// Response holding a whole DataWorld and a version number.
	/// </summary>
	public class RPC_RSP_GET_WORLD : IMetaStruct
	{
		public static uint STATIC_CLASS_ID = 0x0DDBC0F0;
		
		public uint CLASS_ID() { return 0x0DDBC0F0; }
		public string CLASS_NAME() { return "RPC_RSP_GET_WORLD"; }
		
		/// <summary>
		/// Owned by this instance: reset and copyFrom reuse it in place and recreate it only if it
		/// was set to null.
		/// </summary>
		public DataWorld data = new DataWorld();
		public uint version;
		
		/// <summary>
		/// Resets the nested world in place instead of allocating a new one, after replacing a null
		/// reference.
		/// </summary>
		public void reset()
		{
			if(data == null) data = new DataWorld();
			data.reset();
			version = 0;
		}
		public virtual void copy(IMetaStruct other_)
		{
			copyFrom((RPC_RSP_GET_WORLD)other_);
		}
		/// <summary>
		/// Copies into this instance's own DataWorld through its copyFrom rather than taking
		/// other_'s reference.
		/// </summary>
		public void copyFrom(RPC_RSP_GET_WORLD other_)
		{
			reset();
			data.copyFrom(other_.data);
			version = other_.version;
		}
		public virtual IMetaStruct clone()
		{
			var clone_ = new RPC_RSP_GET_WORLD();
			clone_.copy(this);
			return clone_;
		}
		public virtual MetaIoError write(IDataWriter writer)
		{
			var error = writer.BeginArray(getFieldsCount());
			if (error != MetaIoError.NONE) return error;
			error = writeFields(writer);
			if (error != MetaIoError.NONE) return error;
			return writer.EndArray();
		}
		/// <summary>
		/// The nested world is delegated to data.write, whose result is checked like any scalar
		/// write before version follows.
		/// </summary>
		public virtual MetaIoError writeFields(IDataWriter writer)
		{
			MetaIoError error = MetaIoError.NONE;
			if ((error = data.write(writer)) != MetaIoError.NONE) return error;
			if ((error = writer.WriteU32(version)) != MetaIoError.NONE) return error;
			return error;
		}
		public virtual MetaIoError read(IDataReader reader)
		{
			MetaIoError error = MetaIoError.NONE;
			error = reader.BeginArray();
			if (error != MetaIoError.NONE) return error != MetaIoError.NODE_NOT_FOUND ? error : MetaIoError.REQUIRED_FIELD_MISSING;
			error = readFields(reader);
			if (error != MetaIoError.NONE) return error;
			error = reader.EndArray();
			if (error != MetaIoError.NONE) return error;
			return error;
		}
		/// <summary>
		/// reset has already prepared data, so data.read fills the existing object; a failure there
		/// is logged and the version read is skipped.
		/// </summary>
		public virtual MetaIoError readFields(IDataReader reader)
		{
			MetaIoError error = MetaIoError.NONE;
			reset();
			if ((error = data.read(reader)) != MetaIoError.NONE)
			{
				MetaHelper.LogError("Failed read 'RPC_RSP_GET_WORLD.data', " + error);
				return error;
			}
			if ((error = reader.ReadU32(ref version)) != MetaIoError.NONE)
			{
				MetaHelper.LogError("Failed read 'RPC_RSP_GET_WORLD.version', " + error);
				return error;
			}
			return error;
		}
		public virtual int getFieldsCount()
		{
			return 2;
		}
	}
	/// <summary>
	/// Save request with a ticket, a whole world, a force value and the version the caller last
	/// saw, as four positional values.
	/// </summary>
	public class RPC_REQ_SAVE_WORLD : IMetaStruct
	{
		public static uint STATIC_CLASS_ID = 0x036717CD;
		
		public uint CLASS_ID() { return 0x036717CD; }
		public string CLASS_NAME() { return "RPC_REQ_SAVE_WORLD"; }
		
		public string ticket = string.Empty;
		public DataWorld data = new DataWorld();
		/// <summary>
		/// Carried as a plain U32; nothing here limits it to 0 or 1.
		/// </summary>
		public uint force;
		public uint prev_version;
		
		public void reset()
		{
			ticket = string.Empty;
			if(data == null) data = new DataWorld();
			data.reset();
			force = 0;
			prev_version = 0;
		}
		public virtual void copy(IMetaStruct other_)
		{
			copyFrom((RPC_REQ_SAVE_WORLD)other_);
		}
		/// <summary>
		/// Same reset-then-assign pattern; the world is copied into this instance's own DataWorld.
		/// </summary>
		public void copyFrom(RPC_REQ_SAVE_WORLD other_)
		{
			reset();
			ticket = other_.ticket;
			data.copyFrom(other_.data);
			force = other_.force;
			prev_version = other_.prev_version;
		}
		public virtual IMetaStruct clone()
		{
			var clone_ = new RPC_REQ_SAVE_WORLD();
			clone_.copy(this);
			return clone_;
		}
		public virtual MetaIoError write(IDataWriter writer)
		{
			var error = writer.BeginArray(getFieldsCount());
			if (error != MetaIoError.NONE) return error;
			error = writeFields(writer);
			if (error != MetaIoError.NONE) return error;
			return writer.EndArray();
		}
		/// <summary>
		/// Order is ticket, data, force, prev_version, matching readFields and the count of 4.
		/// </summary>
		public virtual MetaIoError writeFields(IDataWriter writer)
		{
			MetaIoError error = MetaIoError.NONE;
			if ((error = writer.WriteString(ticket)) != MetaIoError.NONE) return error;
			if ((error = data.write(writer)) != MetaIoError.NONE) return error;
			if ((error = writer.WriteU32(force)) != MetaIoError.NONE) return error;
			if ((error = writer.WriteU32(prev_version)) != MetaIoError.NONE) return error;
			return error;
		}
		public virtual MetaIoError read(IDataReader reader)
		{
			MetaIoError error = MetaIoError.NONE;
			error = reader.BeginArray();
			if (error != MetaIoError.NONE) return error != MetaIoError.NODE_NOT_FOUND ? error : MetaIoError.REQUIRED_FIELD_MISSING;
			error = readFields(reader);
			if (error != MetaIoError.NONE) return error;
			error = reader.EndArray();
			if (error != MetaIoError.NONE) return error;
			return error;
		}
		public virtual MetaIoError readFields(IDataReader reader)
		{
			MetaIoError error = MetaIoError.NONE;
			reset();
			if ((error = reader.ReadString(ref ticket)) != MetaIoError.NONE)
			{
				MetaHelper.LogError("Failed read 'RPC_REQ_SAVE_WORLD.ticket', " + error);
				return error;
			}
			if ((error = data.read(reader)) != MetaIoError.NONE)
			{
				MetaHelper.LogError("Failed read 'RPC_REQ_SAVE_WORLD.data', " + error);
				return error;
			}
			if ((error = reader.ReadU32(ref force)) != MetaIoError.NONE)
			{
				MetaHelper.LogError("Failed read 'RPC_REQ_SAVE_WORLD.force', " + error);
				return error;
			}
			// Only prev_version is optional. On NODE_NOT_FOUND the method logs a warning and
			// returns NONE, so read goes on to EndArray and the field starts at the 0 that reset
			// gave it. Example: an array holding ticket, data and force reads successfully, while
			// any other error on this field is still fatal.
			if ((error = reader.ReadU32(ref prev_version)) != MetaIoError.NONE)
			{
				if (error == MetaIoError.NODE_NOT_FOUND)
				{
					MetaHelper.LogWarn("Missing optional field'RPC_REQ_SAVE_WORLD.prev_version'");
					return MetaIoError.NONE;
				}
				MetaHelper.LogError("Failed read 'RPC_REQ_SAVE_WORLD.prev_version', " + error);
				return error;
			}
			return error;
		}
		/// <summary>
		/// The 4 includes prev_version, so writers always emit it even though readers accept its
		/// absence.
		/// </summary>
		public virtual int getFieldsCount()
		{
			return 4;
		}
	}
	/// <summary>
	/// Save response with an EnumRpcError result and a version.
	/// </summary>
	public class RPC_RSP_SAVE_WORLD : IMetaStruct
	{
		public static uint STATIC_CLASS_ID = 0x0C2022A5;
		
		public uint CLASS_ID() { return 0x0C2022A5; }
		public string CLASS_NAME() { return "RPC_RSP_SAVE_WORLD"; }
		
		/// <summary>
		/// Named error, so the local error variables in writeFields and readFields hide it; those
		/// methods reach it as this.error.
		/// </summary>
		public EnumRpcError error;
		public uint version;
		
		/// <summary>
		/// After reset, and so after any readFields that fails on its first value, the response
		/// reports SUCCESS.
		/// </summary>
		public void reset()
		{
			error = EnumRpcError.SUCCESS;
			version = 0;
		}
		public virtual void copy(IMetaStruct other_)
		{
			copyFrom((RPC_RSP_SAVE_WORLD)other_);
		}
		public void copyFrom(RPC_RSP_SAVE_WORLD other_)
		{
			reset();
			error = other_.error;
			version = other_.version;
		}
		public virtual IMetaStruct clone()
		{
			var clone_ = new RPC_RSP_SAVE_WORLD();
			clone_.copy(this);
			return clone_;
		}
		public virtual MetaIoError write(IDataWriter writer)
		{
			var error = writer.BeginArray(getFieldsCount());
			if (error != MetaIoError.NONE) return error;
			error = writeFields(writer);
			if (error != MetaIoError.NONE) return error;
			return writer.EndArray();
		}
		public virtual MetaIoError writeFields(IDataWriter writer)
		{
			MetaIoError error = MetaIoError.NONE;
			// The enum goes out as its underlying int through WriteI32.
			if ((error = writer.WriteI32((int)this.error)) != MetaIoError.NONE) return error;
			if ((error = writer.WriteU32(version)) != MetaIoError.NONE) return error;
			return error;
		}
		public virtual MetaIoError read(IDataReader reader)
		{
			MetaIoError error = MetaIoError.NONE;
			error = reader.BeginArray();
			if (error != MetaIoError.NONE) return error != MetaIoError.NODE_NOT_FOUND ? error : MetaIoError.REQUIRED_FIELD_MISSING;
			error = readFields(reader);
			if (error != MetaIoError.NONE) return error;
			error = reader.EndArray();
			if (error != MetaIoError.NONE) return error;
			return error;
		}
		public virtual MetaIoError readFields(IDataReader reader)
		{
			MetaIoError error = MetaIoError.NONE;
			reset();
			// ReadI32 takes a ref int, so the enum is read into an int first. The cast afterward
			// accepts any int, including values EnumRpcError does not name.
			int temp_error = (int)0;
			if ((error = reader.ReadI32(ref temp_error)) != MetaIoError.NONE)
			{
				MetaHelper.LogError("Failed read 'RPC_RSP_SAVE_WORLD.error', " + error);
				return error;
			}
			this.error = (EnumRpcError)temp_error;
			if ((error = reader.ReadU32(ref version)) != MetaIoError.NONE)
			{
				MetaHelper.LogError("Failed read 'RPC_RSP_SAVE_WORLD.version', " + error);
				return error;
			}
			return error;
		}
		public virtual int getFieldsCount()
		{
			return 2;
		}
	}
	/// <summary>
	/// Save request carrying a ticket and a DataDiff instead of a whole world; it has no force or
	/// version values.
	/// </summary>
	public class RPC_REQ_SAVE_WORLD_DIFF : IMetaStruct
	{
		public static uint STATIC_CLASS_ID = 0x0A39ABC7;
		
		public uint CLASS_ID() { return 0x0A39ABC7; }
		public string CLASS_NAME() { return "RPC_REQ_SAVE_WORLD_DIFF"; }
		
		public string ticket = string.Empty;
		public DataDiff data = new DataDiff();
		
		public void reset()
		{
			ticket = string.Empty;
			if(data == null) data = new DataDiff();
			data.reset();
		}
		public virtual void copy(IMetaStruct other_)
		{
			copyFrom((RPC_REQ_SAVE_WORLD_DIFF)other_);
		}
		/// <summary>
		/// Same reset-then-assign pattern; the diff is copied into this instance's own DataDiff.
		/// </summary>
		public void copyFrom(RPC_REQ_SAVE_WORLD_DIFF other_)
		{
			reset();
			ticket = other_.ticket;
			data.copyFrom(other_.data);
		}
		public virtual IMetaStruct clone()
		{
			var clone_ = new RPC_REQ_SAVE_WORLD_DIFF();
			clone_.copy(this);
			return clone_;
		}
		public virtual MetaIoError write(IDataWriter writer)
		{
			var error = writer.BeginArray(getFieldsCount());
			if (error != MetaIoError.NONE) return error;
			error = writeFields(writer);
			if (error != MetaIoError.NONE) return error;
			return writer.EndArray();
		}
		public virtual MetaIoError writeFields(IDataWriter writer)
		{
			MetaIoError error = MetaIoError.NONE;
			if ((error = writer.WriteString(ticket)) != MetaIoError.NONE) return error;
			if ((error = data.write(writer)) != MetaIoError.NONE) return error;
			return error;
		}
		public virtual MetaIoError read(IDataReader reader)
		{
			MetaIoError error = MetaIoError.NONE;
			error = reader.BeginArray();
			if (error != MetaIoError.NONE) return error != MetaIoError.NODE_NOT_FOUND ? error : MetaIoError.REQUIRED_FIELD_MISSING;
			error = readFields(reader);
			if (error != MetaIoError.NONE) return error;
			error = reader.EndArray();
			if (error != MetaIoError.NONE) return error;
			return error;
		}
		/// <summary>
		/// Both fields are required: any failure, NODE_NOT_FOUND included, is logged and returned.
		/// </summary>
		public virtual MetaIoError readFields(IDataReader reader)
		{
			MetaIoError error = MetaIoError.NONE;
			reset();
			if ((error = reader.ReadString(ref ticket)) != MetaIoError.NONE)
			{
				MetaHelper.LogError("Failed read 'RPC_REQ_SAVE_WORLD_DIFF.ticket', " + error);
				return error;
			}
			if ((error = data.read(reader)) != MetaIoError.NONE)
			{
				MetaHelper.LogError("Failed read 'RPC_REQ_SAVE_WORLD_DIFF.data', " + error);
				return error;
			}
			return error;
		}
		public virtual int getFieldsCount()
		{
			return 2;
		}
	}
	/// <summary>
	/// Same layout as the full-save response: an int-coded EnumRpcError, then a U32 version.
	/// </summary>
	public class RPC_RSP_SAVE_WORLD_DIFF : IMetaStruct
	{
		public static uint STATIC_CLASS_ID = 0x0D408019;
		
		public uint CLASS_ID() { return 0x0D408019; }
		public string CLASS_NAME() { return "RPC_RSP_SAVE_WORLD_DIFF"; }
		
		public EnumRpcError error;
		public uint version;
		
		public void reset()
		{
			error = EnumRpcError.SUCCESS;
			version = 0;
		}
		public virtual void copy(IMetaStruct other_)
		{
			copyFrom((RPC_RSP_SAVE_WORLD_DIFF)other_);
		}
		public void copyFrom(RPC_RSP_SAVE_WORLD_DIFF other_)
		{
			reset();
			error = other_.error;
			version = other_.version;
		}
		public virtual IMetaStruct clone()
		{
			var clone_ = new RPC_RSP_SAVE_WORLD_DIFF();
			clone_.copy(this);
			return clone_;
		}
		public virtual MetaIoError write(IDataWriter writer)
		{
			var error = writer.BeginArray(getFieldsCount());
			if (error != MetaIoError.NONE) return error;
			error = writeFields(writer);
			if (error != MetaIoError.NONE) return error;
			return writer.EndArray();
		}
		public virtual MetaIoError writeFields(IDataWriter writer)
		{
			MetaIoError error = MetaIoError.NONE;
			if ((error = writer.WriteI32((int)this.error)) != MetaIoError.NONE) return error;
			if ((error = writer.WriteU32(version)) != MetaIoError.NONE) return error;
			return error;
		}
		public virtual MetaIoError read(IDataReader reader)
		{
			MetaIoError error = MetaIoError.NONE;
			error = reader.BeginArray();
			if (error != MetaIoError.NONE) return error != MetaIoError.NODE_NOT_FOUND ? error : MetaIoError.REQUIRED_FIELD_MISSING;
			error = readFields(reader);
			if (error != MetaIoError.NONE) return error;
			error = reader.EndArray();
			if (error != MetaIoError.NONE) return error;
			return error;
		}
		/// <summary>
		/// If ReadI32 fails, the method returns before the cast, so error keeps the SUCCESS that
		/// reset set. Callers must check the returned MetaIoError rather than this field.
		/// </summary>
		public virtual MetaIoError readFields(IDataReader reader)
		{
			MetaIoError error = MetaIoError.NONE;
			reset();
			int temp_error = (int)0;
			if ((error = reader.ReadI32(ref temp_error)) != MetaIoError.NONE)
			{
				MetaHelper.LogError("Failed read 'RPC_RSP_SAVE_WORLD_DIFF.error', " + error);
				return error;
			}
			this.error = (EnumRpcError)temp_error;
			if ((error = reader.ReadU32(ref version)) != MetaIoError.NONE)
			{
				MetaHelper.LogError("Failed read 'RPC_RSP_SAVE_WORLD_DIFF.version', " + error);
				return error;
			}
			return error;
		}
		public virtual int getFieldsCount()
		{
			return 2;
		}
	}
	/// <summary>
	/// Request with a ticket, a soc_id string and an id_kind number that defaults to 1.
	/// </summary>
	public class RPC_REQ_SAVE_SOC_ID : IMetaStruct
	{
		public static uint STATIC_CLASS_ID = 0x0E3FA296;
		
		public uint CLASS_ID() { return 0x0E3FA296; }
		public string CLASS_NAME() { return "RPC_REQ_SAVE_SOC_ID"; }
		
		public string ticket = string.Empty;
		public string soc_id = string.Empty;
		/// <summary>
		/// Starts at 1 both here and in reset, so a new instance and a reset one agree.
		/// </summary>
		public uint id_kind = 1;
		
		public void reset()
		{
			ticket = string.Empty;
			soc_id = string.Empty;
			id_kind = 1;
		}
		public virtual void copy(IMetaStruct other_)
		{
			copyFrom((RPC_REQ_SAVE_SOC_ID)other_);
		}
		public void copyFrom(RPC_REQ_SAVE_SOC_ID other_)
		{
			reset();
			ticket = other_.ticket;
			soc_id = other_.soc_id;
			id_kind = other_.id_kind;
		}
		public virtual IMetaStruct clone()
		{
			var clone_ = new RPC_REQ_SAVE_SOC_ID();
			clone_.copy(this);
			return clone_;
		}
		public virtual MetaIoError write(IDataWriter writer)
		{
			var error = writer.BeginArray(getFieldsCount());
			if (error != MetaIoError.NONE) return error;
			error = writeFields(writer);
			if (error != MetaIoError.NONE) return error;
			return writer.EndArray();
		}
		public virtual MetaIoError writeFields(IDataWriter writer)
		{
			MetaIoError error = MetaIoError.NONE;
			if ((error = writer.WriteString(ticket)) != MetaIoError.NONE) return error;
			if ((error = writer.WriteString(soc_id)) != MetaIoError.NONE) return error;
			if ((error = writer.WriteU32(id_kind)) != MetaIoError.NONE) return error;
			return error;
		}
		public virtual MetaIoError read(IDataReader reader)
		{
			MetaIoError error = MetaIoError.NONE;
			error = reader.BeginArray();
			if (error != MetaIoError.NONE) return error != MetaIoError.NODE_NOT_FOUND ? error : MetaIoError.REQUIRED_FIELD_MISSING;
			error = readFields(reader);
			if (error != MetaIoError.NONE) return error;
			error = reader.EndArray();
			if (error != MetaIoError.NONE) return error;
			return error;
		}
		public virtual MetaIoError readFields(IDataReader reader)
		{
			MetaIoError error = MetaIoError.NONE;
			reset();
			if ((error = reader.ReadString(ref ticket)) != MetaIoError.NONE)
			{
				MetaHelper.LogError("Failed read 'RPC_REQ_SAVE_SOC_ID.ticket', " + error);
				return error;
			}
			if ((error = reader.ReadString(ref soc_id)) != MetaIoError.NONE)
			{
				MetaHelper.LogError("Failed read 'RPC_REQ_SAVE_SOC_ID.soc_id', " + error);
				return error;
			}
			// id_kind is optional. On NODE_NOT_FOUND the method logs a warning and returns NONE,
			// and the field starts at the 1 that reset gave it. Example: an array holding only
			// ticket and soc_id reads successfully.
			if ((error = reader.ReadU32(ref id_kind)) != MetaIoError.NONE)
			{
				if (error == MetaIoError.NODE_NOT_FOUND)
				{
					MetaHelper.LogWarn("Missing optional field'RPC_REQ_SAVE_SOC_ID.id_kind'");
					return MetaIoError.NONE;
				}
				MetaHelper.LogError("Failed read 'RPC_REQ_SAVE_SOC_ID.id_kind', " + error);
				return error;
			}
			return error;
		}
		public virtual int getFieldsCount()
		{
			return 3;
		}
	}
	/// <summary>
	/// Response with no fields; it still writes and reads an outer array, declared with length 0.
	/// </summary>
	public class RPC_RSP_SAVE_SOC_ID : IMetaStruct
	{
		public static uint STATIC_CLASS_ID = 0x0DD90CC9;
		
		public uint CLASS_ID() { return 0x0DD90CC9; }
		public string CLASS_NAME() { return "RPC_RSP_SAVE_SOC_ID"; }
		
		
		public void reset()
		{
		}
		public virtual void copy(IMetaStruct other_)
		{
			copyFrom((RPC_RSP_SAVE_SOC_ID)other_);
		}
		/// <summary>
		/// Only calls reset, which does nothing, but the cast in copy still rejects a different
		/// type.
		/// </summary>
		public void copyFrom(RPC_RSP_SAVE_SOC_ID other_)
		{
			reset();
		}
		public virtual IMetaStruct clone()
		{
			var clone_ = new RPC_RSP_SAVE_SOC_ID();
			clone_.copy(this);
			return clone_;
		}
		public virtual MetaIoError write(IDataWriter writer)
		{
			var error = writer.BeginArray(getFieldsCount());
			if (error != MetaIoError.NONE) return error;
			error = writeFields(writer);
			if (error != MetaIoError.NONE) return error;
			return writer.EndArray();
		}
		public virtual MetaIoError writeFields(IDataWriter writer)
		{
			MetaIoError error = MetaIoError.NONE;
			return error;
		}
		public virtual MetaIoError read(IDataReader reader)
		{
			MetaIoError error = MetaIoError.NONE;
			error = reader.BeginArray();
			if (error != MetaIoError.NONE) return error != MetaIoError.NODE_NOT_FOUND ? error : MetaIoError.REQUIRED_FIELD_MISSING;
			error = readFields(reader);
			if (error != MetaIoError.NONE) return error;
			error = reader.EndArray();
			if (error != MetaIoError.NONE) return error;
			return error;
		}
		/// <summary>
		/// Nothing to read, but read still requires the enclosing array to be present.
		/// </summary>
		public virtual MetaIoError readFields(IDataReader reader)
		{
			MetaIoError error = MetaIoError.NONE;
			reset();
			return error;
		}
		public virtual int getFieldsCount()
		{
			return 0;
		}
	}
	/// <summary>
	/// Lookup request with a ticket, a list of soc_id strings and a soc_nets number defaulting to
	/// 1. The list travels as a nested array inside the message array.
	/// </summary>
	public class RPC_REQ_GET_PLAYERS_INFO : IMetaStruct
	{
		public static uint STATIC_CLASS_ID = 0x00783900;
		
		public uint CLASS_ID() { return 0x00783900; }
		public string CLASS_NAME() { return "RPC_REQ_GET_PLAYERS_INFO"; }
		
		public string ticket = string.Empty;
		/// <summary>
		/// reset keeps this non-null, and copyFrom and readFields append to it only after reset has
		/// cleared it.
		/// </summary>
		public List<string> soc_ids = new List<string>();
		public uint soc_nets = 1;
		
		public void reset()
		{
			ticket = string.Empty;
			if(soc_ids == null) soc_ids = new List<string>();
			soc_ids.Clear();
			soc_nets = 1;
		}
		public virtual void copy(IMetaStruct other_)
		{
			copyFrom((RPC_REQ_GET_PLAYERS_INFO)other_);
		}
		/// <summary>
		/// Clears through reset, then appends each string from other_, giving a separate List that
		/// holds the same string references; a null source list leaves it empty.
		/// </summary>
		public void copyFrom(RPC_REQ_GET_PLAYERS_INFO other_)
		{
			reset();
			ticket = other_.ticket;
			for (int __i = 0; other_.soc_ids != null && __i < other_.soc_ids.Count; ++__i) 
			{
				 soc_ids.Add(other_.soc_ids[__i]);
			}
			soc_nets = other_.soc_nets;
		}
		public virtual IMetaStruct clone()
		{
			var clone_ = new RPC_REQ_GET_PLAYERS_INFO();
			clone_.copy(this);
			return clone_;
		}
		public virtual MetaIoError write(IDataWriter writer)
		{
			var error = writer.BeginArray(getFieldsCount());
			if (error != MetaIoError.NONE) return error;
			error = writeFields(writer);
			if (error != MetaIoError.NONE) return error;
			return writer.EndArray();
		}
		public virtual MetaIoError writeFields(IDataWriter writer)
		{
			MetaIoError error = MetaIoError.NONE;
			if ((error = writer.WriteString(ticket)) != MetaIoError.NONE) return error;
			// A null list is written as an empty nested array, so readers still find the array.
			// The declared length equals the number of WriteString calls that follow.
			if ((error = writer.BeginArray(soc_ids != null ? soc_ids.Count : 0)) != MetaIoError.NONE) return error;
			for (int __i = 0; soc_ids != null && __i < soc_ids.Count; ++__i) 
			{
				if ((error = writer.WriteString(soc_ids[__i])) != MetaIoError.NONE) return error;
			}
			if ((error = writer.EndArray()) != MetaIoError.NONE) return error;
			if ((error = writer.WriteU32(soc_nets)) != MetaIoError.NONE) return error;
			return error;
		}
		public virtual MetaIoError read(IDataReader reader)
		{
			MetaIoError error = MetaIoError.NONE;
			error = reader.BeginArray();
			if (error != MetaIoError.NONE) return error != MetaIoError.NODE_NOT_FOUND ? error : MetaIoError.REQUIRED_FIELD_MISSING;
			error = readFields(reader);
			if (error != MetaIoError.NONE) return error;
			error = reader.EndArray();
			if (error != MetaIoError.NONE) return error;
			return error;
		}
		/// <summary>
		/// Reads ticket, then the nested soc_ids array, then the optional soc_nets; each failure is
		/// logged with the field path and returned.
		/// </summary>
		public virtual MetaIoError readFields(IDataReader reader)
		{
			MetaIoError error = MetaIoError.NONE;
			reset();
			if ((error = reader.ReadString(ref ticket)) != MetaIoError.NONE)
			{
				MetaHelper.LogError("Failed read 'RPC_REQ_GET_PLAYERS_INFO.ticket', " + error);
				return error;
			}
			if ((error = reader.BeginArray()) != MetaIoError.NONE)
			{
				MetaHelper.LogError("Failed read 'RPC_REQ_GET_PLAYERS_INFO.soc_ids.BeginArray', " + error);
				return error;
			}
			int array_size_soc_ids = 0;
			// The size is read right after the nested BeginArray and drives the loop below.
			error = reader.GetArraySize(ref array_size_soc_ids);
			if(error != MetaIoError.NONE) return error;
			// Grows capacity once up front so the adds below do not reallocate; a size of 0 or
			// less leaves capacity alone and skips the loop.
			if(soc_ids.Capacity < array_size_soc_ids)
			{
				soc_ids.Capacity = array_size_soc_ids;
			}
			// Counts the size down to zero, so a size of 3 makes exactly three ReadString calls
			// and adds three entries in wire order. A failure midway returns with the entries read
			// so far left in the list.
			for(; array_size_soc_ids > 0; --array_size_soc_ids)
			{
				string temp_soc_ids = string.Empty;
				if ((error = reader.ReadString(ref temp_soc_ids)) != MetaIoError.NONE)
				{
					MetaHelper.LogError("Failed read 'RPC_REQ_GET_PLAYERS_INFO.soc_ids.[]', " + error);
					return error;
				}
				soc_ids.Add(temp_soc_ids);
			}
			if ((error = reader.EndArray()) != MetaIoError.NONE)
			{
				MetaHelper.LogError("Failed read 'RPC_REQ_GET_PLAYERS_INFO.soc_ids.EndArray', " + error);
				return error;
			}
			// soc_nets is optional like id_kind: a missing value logs a warning, and reading
			// succeeds with soc_nets starting at the 1 from reset.
			if ((error = reader.ReadU32(ref soc_nets)) != MetaIoError.NONE)
			{
				if (error == MetaIoError.NODE_NOT_FOUND)
				{
					MetaHelper.LogWarn("Missing optional field'RPC_REQ_GET_PLAYERS_INFO.soc_nets'");
					return MetaIoError.NONE;
				}
				MetaHelper.LogError("Failed read 'RPC_REQ_GET_PLAYERS_INFO.soc_nets', " + error);
				return error;
			}
			return error;
		}
		/// <summary>
		/// The 3 counts the list as one value, since writeFields wraps it in its own nested array.
		/// </summary>
		public virtual int getFieldsCount()
		{
			return 3;
		}
	}
}
