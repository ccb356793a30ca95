/*
 * Defines script records that derive from ScriptBase. Each record carries a few parameters and
 * moves them between memory and an IDataWriter/IDataReader stream. Every class follows the same
 * pattern. reset restores defaults, copyFrom resets and then copies base and own fields, and clone
 * builds a fresh instance and copies into it. write wraps writeFields in an array sized by
 * getFieldsCount, and writeFields emits ScriptBase fields before the class's own fields. read
 * opens the array and calls readFields, which resets and then reads fields in that same order, so
 * writer and reader must stay in lockstep. Each step stops at the first result other than NO_ERROR
 * and returns it.
 */
using System.Collections.Generic;

namespace game
{
	// AUTOGEN, DO NOT MODIFY

	// Script_UnitIsShown
	public class Script_UnitIsShown : ScriptBase, IMetaStruct
	{
		/// <summary>
		/// The constructor does nothing, so the field initializers supply the starting values; for
		/// this class proto_id starts at 0, the same value reset assigns.
		/// </summary>
		public Script_UnitIsShown()
		{
		}

		/// <summary>
		/// Holds the same number that CLASS_ID returns as a literal, so code can read it without an
		/// instance; the two must be edited together or they drift apart.
		/// </summary>
		public static uint STATIC_CLASS_ID = 23949680;

		/// <summary>
		/// Returns a literal rather than STATIC_CLASS_ID, so reassigning the static field does not
		/// change what instances report.
		/// </summary>
		public uint CLASS_ID()
		{
			return 23949680;
		}

		public string CLASS_NAME()
		{
			return "Script_UnitIsShown";
		}

		/// <summary>
		/// Stored and serialized as an unsigned 32-bit value; reset returns it to 0.
		/// </summary>
		public uint proto_id;

		/// <summary>
		/// Calls base.reset first so ScriptBase state is cleared too; copyFrom and readFields both
		/// call this before filling fields, so whatever they do not overwrite ends at these
		/// defaults.
		/// </summary>
		public void reset()
		{
			base.reset();
			proto_id = 0;
		}

		/// <summary>
		/// The cast throws InvalidCastException if other is a different script type, so callers
		/// must pair copy only with same-typed instances.
		/// </summary>
		public override void copy(IMetaStruct other)
		{
			copyFrom((Script_UnitIsShown)other);
		}

		/// <summary>
		/// Resetting before copying means no leftover state survives from this instance; base
		/// fields are copied before proto_id, mirroring the serialization order.
		/// </summary>
		public void copyFrom(Script_UnitIsShown other)
		{
			reset();
			base.copyFrom(other);
			proto_id = other.proto_id;
		}

		/// <summary>
		/// Builds a default instance and fills it through the virtual copy, so the result matches
		/// this one field for field.
		/// </summary>
		public override IMetaStruct clone()
		{
			Script_UnitIsShown t = new Script_UnitIsShown();
			t.copy(this);
			return t;
		}

		/// <summary>
		/// Opens an array whose declared size comes from getFieldsCount, writes the fields inside
		/// it, and closes it; the first failing writer call aborts and its error is returned
		/// unchanged.
		/// </summary>
		public override MetaIoError write(IDataWriter writer)
		{
			MetaIoError err = MetaIoError.NO_ERROR;
			{ if ((err = writer.BeginArray(getFieldsCount())) != MetaIoError.NO_ERROR) { return err; } }
			{ if ((err = writeFields(writer)) != MetaIoError.NO_ERROR) { return err; } }
			{ if ((err = writer.EndArray()) != MetaIoError.NO_ERROR) { return err; } }
			return MetaIoError.NO_ERROR;
		}

		/// <summary>
		/// Base fields must come first, because readFields consumes them first; swapping the order
		/// would misalign every later field.
		/// </summary>
		public override MetaIoError writeFields(IDataWriter writer)
		{
			MetaIoError err = MetaIoError.NO_ERROR;
			if ((err = base.writeFields(writer)) != MetaIoError.NO_ERROR) { return err; }
			if ((err = writer.WriteU32(proto_id)) != MetaIoError.NO_ERROR) { return err; }
			return MetaIoError.NO_ERROR;
		}

		/// <summary>
		/// A TOO_FEW_ELEMENTS error from opening the array is reported as TOO_FEW_FIELDS, while
		/// errors from readFields or EndArray pass through as they are.
		/// </summary>
		public override MetaIoError read(IDataReader reader)
		{
			MetaIoError err = MetaIoError.NO_ERROR;
			if ((err = reader.BeginArray()) != MetaIoError.NO_ERROR)
			{
				if (err == MetaIoError.TOO_FEW_ELEMENTS) return MetaIoError.TOO_FEW_FIELDS;
				return err;
			}
			if ((err = readFields(reader)) != MetaIoError.NO_ERROR) { return err; }
			if ((err = reader.EndArray()) != MetaIoError.NO_ERROR) { return err; }
			// err is NO_ERROR at this point, because any other value returned earlier.
			return err;
		}

		/// <summary>
		/// Resets first, so a failure partway through leaves the fields read so far and defaults
		/// for the rest, and no stale values from before the call.
		/// </summary>
		public override MetaIoError readFields(IDataReader reader)
		{
			MetaIoError err = MetaIoError.NO_ERROR;
			reset();
			if ((err = base.readFields(reader)) != MetaIoError.NO_ERROR) { return err; }
			// Logs the qualified field name with the error before returning it, so a failed read
			// can be located without a stack trace.
			if ((err = reader.ReadU32(ref proto_id)) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'Script_UnitIsShown.proto_id', " + err); return err; }
			return MetaIoError.NO_ERROR;
		}

		/// <summary>
		/// Counts only the field this class declares, which is 1 here; write passes it to
		/// BeginArray.
		/// </summary>
		public override int getFieldsCount()
		{
			return 1;
		}
	}



	// Script_AsyncLoadAssets
	public class Script_AsyncLoadAssets : ScriptBase, IMetaStruct
	{
		/// <summary>
		/// Empty constructor; the initializers create an empty assets list, set unload_on_defer to
		/// 1 and set target to default(ConfTarget).
		/// </summary>
		public Script_AsyncLoadAssets()
		{
		}

		/// <summary>
		/// Must match the literal returned by CLASS_ID.
		/// </summary>
		public static uint STATIC_CLASS_ID = 152752328;

		public uint CLASS_ID()
		{
			return 152752328;
		}

		public string CLASS_NAME()
		{
			return "Script_AsyncLoadAssets";
		}

		/// <summary>
		/// Asset strings in stream order; serialized as a nested array with a length prefix.
		/// </summary>
		public List<string> assets = new List<string>();
		/// <summary>
		/// Defaults to 1 both at construction and in reset, so an instance that is never read keeps
		/// 1 rather than 0.
		/// </summary>
		public uint unload_on_defer = 1;
		/// <summary>
		/// Serialized through ConfTarget's own write and read, so its layout lives in that type.
		/// </summary>
		public ConfTarget target = default(ConfTarget);

		/// <summary>
		/// Clears ScriptBase state first, then restores the defaults set by the field initializers.
		/// </summary>
		public void reset()
		{
			base.reset();
			// The field is public and can be set to null, so reset recreates the list before
			// clearing it; readFields then adds to it without checking for null.
			if (assets == null) { assets = new List<string>(); }
			assets.Clear();
			unload_on_defer = 1;
			// target is reset and its type then forced to NONE, so a reset instance always starts
			// with no target type.
			target.reset();
			target.type = EnumTargetType.NONE;
		}

		public override void copy(IMetaStruct other)
		{
			copyFrom((Script_AsyncLoadAssets)other);
		}

		/// <summary>
		/// Resets first, so the destination list starts empty before elements are appended.
		/// </summary>
		public void copyFrom(Script_AsyncLoadAssets other)
		{
			reset();
			base.copyFrom(other);
			// Copies element by element into this instance's own list, so later edits to either
			// list do not affect the other; a null source list leaves this one empty.
			for (var i = 0; other.assets != null && i < other.assets.Count; i++) { assets.Add(other.assets[i]); }
			unload_on_defer = other.unload_on_defer;
			// Goes through ConfTarget.copyFrom rather than plain assignment.
			target.copyFrom(other.target);
		}

		public override IMetaStruct clone()
		{
			Script_AsyncLoadAssets t = new Script_AsyncLoadAssets();
			t.copy(this);
			return t;
		}

		/// <summary>
		/// Same framing as every record: array of getFieldsCount elements around writeFields.
		/// </summary>
		public override MetaIoError write(IDataWriter writer)
		{
			MetaIoError err = MetaIoError.NO_ERROR;
			{ if ((err = writer.BeginArray(getFieldsCount())) != MetaIoError.NO_ERROR) { return err; } }
			{ if ((err = writeFields(writer)) != MetaIoError.NO_ERROR) { return err; } }
			{ if ((err = writer.EndArray()) != MetaIoError.NO_ERROR) { return err; } }
			return MetaIoError.NO_ERROR;
		}

		/// <summary>
		/// Order is base fields, assets array, unload_on_defer, target; readFields must consume
		/// them in exactly this order.
		/// </summary>
		public override MetaIoError writeFields(IDataWriter writer)
		{
			MetaIoError err = MetaIoError.NO_ERROR;
			if ((err = base.writeFields(writer)) != MetaIoError.NO_ERROR) { return err; }
			{
				// A null list is written as an empty array of length 0, so the reader sees no
				// elements rather than an error.
				if ((err = writer.BeginArray(assets != null ? assets.Count : 0)) != MetaIoError.NO_ERROR) { return err; }
				for (int i_Sb5G = 0; assets != null && i_Sb5G < assets.Count; i_Sb5G++)
				{
					if ((err = writer.WriteString(assets[i_Sb5G])) != MetaIoError.NO_ERROR) { return err; }
				}
				if ((err = writer.EndArray()) != MetaIoError.NO_ERROR) { return err; }
			}
			// Written as unsigned 32-bit, matching ReadU32 in readFields.
			if ((err = writer.WriteU32(unload_on_defer)) != MetaIoError.NO_ERROR) { return err; }
			if ((err = target.write(writer)) != MetaIoError.NO_ERROR) { return err; }
			return MetaIoError.NO_ERROR;
		}

		/// <summary>
		/// Maps TOO_FEW_ELEMENTS at the opening array to TOO_FEW_FIELDS; other errors are returned
		/// as they are.
		/// </summary>
		public override MetaIoError read(IDataReader reader)
		{
			MetaIoError err = MetaIoError.NO_ERROR;
			if ((err = reader.BeginArray()) != MetaIoError.NO_ERROR)
			{
				if (err == MetaIoError.TOO_FEW_ELEMENTS) return MetaIoError.TOO_FEW_FIELDS;
				return err;
			}
			if ((err = readFields(reader)) != MetaIoError.NO_ERROR) { return err; }
			if ((err = reader.EndArray()) != MetaIoError.NO_ERROR) { return err; }
			return err;
		}

		/// <summary>
		/// Reset clears the list first, so elements read here replace, not extend, any earlier
		/// contents.
		/// </summary>
		public override MetaIoError readFields(IDataReader reader)
		{
			MetaIoError err = MetaIoError.NO_ERROR;
			reset();
			if ((err = base.readFields(reader)) != MetaIoError.NO_ERROR) { return err; }
			{
				// Each nested-array failure is logged with the field name and a BeginArray,
				// element or EndArray suffix to show which step failed.
				if ((err = reader.BeginArray()) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'Script_AsyncLoadAssets.assets.BeginArray', " + err); return err; }
				int arraySize_1MfR = 0;
				// A failure to get the size returns without logging, unlike the neighbouring
				// steps.
				if ((err = reader.GetArraySize(ref arraySize_1MfR)) != MetaIoError.NO_ERROR) return err;
				// Raises capacity once to the announced count so the loop does not regrow the
				// list; capacity is only raised, never lowered.
				if (assets.Capacity < arraySize_1MfR) assets.Capacity = arraySize_1MfR;
				// Counts the size down to zero; for a size of 3, three strings are read and
				// appended in stream order, and a size of 0 skips the loop.
				for (; arraySize_1MfR > 0; arraySize_1MfR--)
				{
					// Each element gets its own local seeded with an empty string before
					// ReadString fills it by ref.
					string v_l86u = string.Empty;
					if ((err = reader.ReadString(ref v_l86u)) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'Script_AsyncLoadAssets.assets.[]', " + err); return err; }
					assets.Add(v_l86u); }
				if ((err = reader.EndArray()) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'Script_AsyncLoadAssets.assets.EndArray', " + err); return err; }
			}
			// Overwrites the default of 1 that reset set.
			if ((err = reader.ReadU32(ref unload_on_defer)) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'Script_AsyncLoadAssets.unload_on_defer', " + err); return err; }
			// Any error from target.read is logged here under this class's field name before being
			// returned.
			if ((err = target.read(reader)) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'Script_AsyncLoadAssets.target', " + err); return err; }
			return MetaIoError.NO_ERROR;
		}

		/// <summary>
		/// Three own fields: assets, unload_on_defer and target.
		/// </summary>
		public override int getFieldsCount()
		{
			return 3;
		}
	}



	// Script_UnloadAssets
	public class Script_UnloadAssets : ScriptBase, IMetaStruct
	{
		/// <summary>
		/// Empty constructor; the initializer creates an empty assets list.
		/// </summary>
		public Script_UnloadAssets()
		{
		}

		/// <summary>
		/// Must match the literal returned by CLASS_ID.
		/// </summary>
		public static uint STATIC_CLASS_ID = 133332972;

		public uint CLASS_ID()
		{
			return 133332972;
		}

		public string CLASS_NAME()
		{
			return "Script_UnloadAssets";
		}

		/// <summary>
		/// Asset strings serialized as a length-prefixed nested array; this is the only field this
		/// class adds to ScriptBase.
		/// </summary>
		public List<string> assets = new List<string>();

		/// <summary>
		/// Recreates the list if it was set to null, then clears it, so later Add calls have a list
		/// to work on.
		/// </summary>
		public void reset()
		{
			base.reset();
			if (assets == null) { assets = new List<string>(); }
			assets.Clear();
		}

		public override void copy(IMetaStruct other)
		{
			copyFrom((Script_UnloadAssets)other);
		}

		/// <summary>
		/// Reset empties the list, then the source's elements are appended one by one; a null
		/// source list leaves this one empty.
		/// </summary>
		public void copyFrom(Script_UnloadAssets other)
		{
			reset();
			base.copyFrom(other);
			for (var i = 0; other.assets != null && i < other.assets.Count; i++) { assets.Add(other.assets[i]); }
		}

		public override IMetaStruct clone()
		{
			Script_UnloadAssets t = new Script_UnloadAssets();
			t.copy(this);
			return t;
		}

		public override MetaIoError write(IDataWriter writer)
		{
			MetaIoError err = MetaIoError.NO_ERROR;
			{ if ((err = writer.BeginArray(getFieldsCount())) != MetaIoError.NO_ERROR) { return err; } }
			{ if ((err = writeFields(writer)) != MetaIoError.NO_ERROR) { return err; } }
			{ if ((err = writer.EndArray()) != MetaIoError.NO_ERROR) { return err; } }
			return MetaIoError.NO_ERROR;
		}

		/// <summary>
		/// A null list is written as a zero-length array; each element is written with WriteString.
		/// </summary>
		public override MetaIoError writeFields(IDataWriter writer)
		{
			MetaIoError err = MetaIoError.NO_ERROR;
			if ((err = base.writeFields(writer)) != MetaIoError.NO_ERROR) { return err; }
			{
				if ((err = writer.BeginArray(assets != null ? assets.Count : 0)) != MetaIoError.NO_ERROR) { return err; }
				for (int i_oOKV = 0; assets != null && i_oOKV < assets.Count; i_oOKV++)
				{
					if ((err = writer.WriteString(assets[i_oOKV])) != MetaIoError.NO_ERROR) { return err; }
				}
				if ((err = writer.EndArray()) != MetaIoError.NO_ERROR) { return err; }
			}
			return MetaIoError.NO_ERROR;
		}

		public override MetaIoError read(IDataReader reader)
		{
			MetaIoError err = MetaIoError.NO_ERROR;
			if ((err = reader.BeginArray()) != MetaIoError.NO_ERROR)
			{
				if (err == MetaIoError.TOO_FEW_ELEMENTS) return MetaIoError.TOO_FEW_FIELDS;
				return err;
			}
			if ((err = readFields(reader)) != MetaIoError.NO_ERROR) { return err; }
			if ((err = reader.EndArray()) != MetaIoError.NO_ERROR) { return err; }
			return err;
		}

		/// <summary>
		/// Same read sequence as in the asset-loading record: the size sets the capacity once, then
		/// that many strings are appended in order.
		/// </summary>
		public override MetaIoError readFields(IDataReader reader)
		{
			MetaIoError err = MetaIoError.NO_ERROR;
			reset();
			if ((err = base.readFields(reader)) != MetaIoError.NO_ERROR) { return err; }
			{
				if ((err = reader.BeginArray()) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'Script_UnloadAssets.assets.BeginArray', " + err); return err; }
				int arraySize_kzlc = 0;
				// A failure here returns without logging.
				if ((err = reader.GetArraySize(ref arraySize_kzlc)) != MetaIoError.NO_ERROR) return err;
				if (assets.Capacity < arraySize_kzlc) assets.Capacity = arraySize_kzlc;
				for (; arraySize_kzlc > 0; arraySize_kzlc--)
				{
					string v_3Vki = string.Empty;
					if ((err = reader.ReadString(ref v_3Vki)) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'Script_UnloadAssets.assets.[]', " + err); return err; }
					assets.Add(v_3Vki); }
				if ((err = reader.EndArray()) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'Script_UnloadAssets.assets.EndArray', " + err); return err; }
			}
			return MetaIoError.NO_ERROR;
		}

		/// <summary>
		/// One own field, assets.
		/// </summary>
		public override int getFieldsCount()
		{
			return 1;
		}
	}



	// Script_AsyncPreloadDLCs
	public class Script_AsyncPreloadDLCs : ScriptBase, IMetaStruct
	{
		/// <summary>
		/// Empty constructor; the initializers give an empty dlcs list and local_network of 1.
		/// </summary>
		public Script_AsyncPreloadDLCs()
		{
		}

		/// <summary>
		/// Must match the literal returned by CLASS_ID.
		/// </summary>
		public static uint STATIC_CLASS_ID = 139553271;

		public uint CLASS_ID()
		{
			return 139553271;
		}

		public string CLASS_NAME()
		{
			return "Script_AsyncPreloadDLCs";
		}

		/// <summary>
		/// Strings serialized as a length-prefixed nested array, in list order.
		/// </summary>
		public List<string> dlcs = new List<string>();
		/// <summary>
		/// Defaults to 1 at construction and in reset; serialized as unsigned 32-bit after the dlcs
		/// array.
		/// </summary>
		public uint local_network = 1;

		public void reset()
		{
			base.reset();
			if (dlcs == null) { dlcs = new List<string>(); }
			dlcs.Clear();
			local_network = 1;
		}

		public override void copy(IMetaStruct other)
		{
			copyFrom((Script_AsyncPreloadDLCs)other);
		}

		/// <summary>
		/// Resets, copies base fields, appends each dlcs element into this instance's own list,
		/// then copies local_network.
		/// </summary>
		public void copyFrom(Script_AsyncPreloadDLCs other)
		{
			reset();
			base.copyFrom(other);
			for (var i = 0; other.dlcs != null && i < other.dlcs.Count; i++) { dlcs.Add(other.dlcs[i]); }
			local_network = other.local_network;
		}

		public override IMetaStruct clone()
		{
			Script_AsyncPreloadDLCs t = new Script_AsyncPreloadDLCs();
			t.copy(this);
			return t;
		}

		public override MetaIoError write(IDataWriter writer)
		{
			MetaIoError err = MetaIoError.NO_ERROR;
			{ if ((err = writer.BeginArray(getFieldsCount())) != MetaIoError.NO_ERROR) { return err; } }
			{ if ((err = writeFields(writer)) != MetaIoError.NO_ERROR) { return err; } }
			{ if ((err = writer.EndArray()) != MetaIoError.NO_ERROR) { return err; } }
			return MetaIoError.NO_ERROR;
		}

		/// <summary>
		/// dlcs is written before local_network, and readFields must read them in that order.
		/// </summary>
		public override MetaIoError writeFields(IDataWriter writer)
		{
			MetaIoError err = MetaIoError.NO_ERROR;
			if ((err = base.writeFields(writer)) != MetaIoError.NO_ERROR) { return err; }
			{
				if ((err = writer.BeginArray(dlcs != null ? dlcs.Count : 0)) != MetaIoError.NO_ERROR) { return err; }
				for (int i_eRuJ = 0; dlcs != null && i_eRuJ < dlcs.Count; i_eRuJ++)
				{
					if ((err = writer.WriteString(dlcs[i_eRuJ])) != MetaIoError.NO_ERROR) { return err; }
				}
				if ((err = writer.EndArray()) != MetaIoError.NO_ERROR) { return err; }
			}
			if ((err = writer.WriteU32(local_network)) != MetaIoError.NO_ERROR) { return err; }
			return MetaIoError.NO_ERROR;
		}

		public override MetaIoError read(IDataReader reader)
		{
			MetaIoError err = MetaIoError.NO_ERROR;
			if ((err = reader.BeginArray()) != MetaIoError.NO_ERROR)
			{
				if (err == MetaIoError.TOO_FEW_ELEMENTS) return MetaIoError.TOO_FEW_FIELDS;
				return err;
			}
			if ((err = readFields(reader)) != MetaIoError.NO_ERROR) { return err; }
			if ((err = reader.EndArray()) != MetaIoError.NO_ERROR) { return err; }
			return err;
		}

		/// <summary>
		/// Reset clears dlcs and restores local_network to 1 before reading; a failure partway
		/// leaves those defaults for fields not yet read.
		/// </summary>
		public override MetaIoError readFields(IDataReader reader)
		{
			MetaIoError err = MetaIoError.NO_ERROR;
			reset();
			if ((err = base.readFields(reader)) != MetaIoError.NO_ERROR) { return err; }
			{
				if ((err = reader.BeginArray()) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'Script_AsyncPreloadDLCs.dlcs.BeginArray', " + err); return err; }
				int arraySize_5VJL = 0;
				// A failure here returns without logging.
				if ((err = reader.GetArraySize(ref arraySize_5VJL)) != MetaIoError.NO_ERROR) return err;
				// Capacity is only raised to the announced size, never lowered.
				if (dlcs.Capacity < arraySize_5VJL) dlcs.Capacity = arraySize_5VJL;
				for (; arraySize_5VJL > 0; arraySize_5VJL--)
				{
					string v_Mp1n = string.Empty;
					if ((err = reader.ReadString(ref v_Mp1n)) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'Script_AsyncPreloadDLCs.dlcs.[]', " + err); return err; }
					dlcs.Add(v_Mp1n); }
				if ((err = reader.EndArray()) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'Script_AsyncPreloadDLCs.dlcs.EndArray', " + err); return err; }
			}
			if ((err = reader.ReadU32(ref local_network)) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'Script_AsyncPreloadDLCs.local_network', " + err); return err; }
			return MetaIoError.NO_ERROR;
		}

		/// <summary>
		/// Two own fields: dlcs and local_network.
		/// </summary>
		public override int getFieldsCount()
		{
			return 2;
		}
	}



	// Script_CraftUIIsActive
	public class Script_CraftUIIsActive : ScriptBase, IMetaStruct
	{
		/// <summary>
		/// Empty constructor; type has no initializer, so a new instance holds the enum's zero
		/// value until reset assigns INVENTORY.
		/// </summary>
		public Script_CraftUIIsActive()
		{
		}

		/// <summary>
		/// Must match the literal returned by CLASS_ID.
		/// </summary>
		public static uint STATIC_CLASS_ID = 52648202;

		public uint CLASS_ID()
		{
			return 52648202;
		}

		public string CLASS_NAME()
		{
			return "Script_CraftUIIsActive";
		}

		/// <summary>
		/// Serialized as a signed 32-bit integer via a cast to int.
		/// </summary>
		public EnumItemList type;

		public void reset()
		{
			base.reset();
			// The only place INVENTORY is assigned as the default.
			type = EnumItemList.INVENTORY;
		}

		public override void copy(IMetaStruct other)
		{
			copyFrom((Script_CraftUIIsActive)other);
		}

		public void copyFrom(Script_CraftUIIsActive other)
		{
			reset();
			base.copyFrom(other);
			type = other.type;
		}

		public override IMetaStruct clone()
		{
			Script_CraftUIIsActive t = new Script_CraftUIIsActive();
			t.copy(this);
			return t;
		}

		public override MetaIoError write(IDataWriter writer)
		{
			MetaIoError err = MetaIoError.NO_ERROR;
			{ if ((err = writer.BeginArray(getFieldsCount())) != MetaIoError.NO_ERROR) { return err; } }
			{ if ((err = writeFields(writer)) != MetaIoError.NO_ERROR) { return err; } }
			{ if ((err = writer.EndArray()) != MetaIoError.NO_ERROR) { return err; } }
			return MetaIoError.NO_ERROR;
		}

		/// <summary>
		/// The enum is cast to int and written with WriteI32; readFields reverses this with ReadI32
		/// and a cast back.
		/// </summary>
		public override MetaIoError writeFields(IDataWriter writer)
		{
			MetaIoError err = MetaIoError.NO_ERROR;
			if ((err = base.writeFields(writer)) != MetaIoError.NO_ERROR) { return err; }
			if ((err = writer.WriteI32((int)type)) != MetaIoError.NO_ERROR) { return err; }
			return MetaIoError.NO_ERROR;
		}

		public override MetaIoError read(IDataReader reader)
		{
			MetaIoError err = MetaIoError.NO_ERROR;
			if ((err = reader.BeginArray()) != MetaIoError.NO_ERROR)
			{
				if (err == MetaIoError.TOO_FEW_ELEMENTS) return MetaIoError.TOO_FEW_FIELDS;
				return err;
			}
			if ((err = readFields(reader)) != MetaIoError.NO_ERROR) { return err; }
			if ((err = reader.EndArray()) != MetaIoError.NO_ERROR) { return err; }
			return err;
		}

		public override MetaIoError readFields(IDataReader reader)
		{
			MetaIoError err = MetaIoError.NO_ERROR;
			reset();
			if ((err = base.readFields(reader)) != MetaIoError.NO_ERROR) { return err; }
			{
				// Reads into a temporary int because the enum field cannot be passed by ref to
				// ReadI32; the cast back keeps any integer, including values the enum does not
				// name.
				int v_2O4z = 0;
				if ((err = reader.ReadI32(ref v_2O4z)) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'Script_CraftUIIsActive.type', " + err); return err; }
				type = (EnumItemList)v_2O4z; }
			return MetaIoError.NO_ERROR;
		}

		/// <summary>
		/// One own field, type.
		/// </summary>
		public override int getFieldsCount()
		{
			return 1;
		}
	}



	// Script_StatsEvent
	public class Script_StatsEvent : ScriptBase, IMetaStruct
	{
		/// <summary>
		/// Empty constructor; the initializers give an empty evt string and an empty providers
		/// list.
		/// </summary>
		public Script_StatsEvent()
		{
		}

		/// <summary>
		/// Must match the literal returned by CLASS_ID.
		/// </summary>
		public static uint STATIC_CLASS_ID = 11914530;

		public uint CLASS_ID()
		{
			return 11914530;
		}

		public string CLASS_NAME()
		{
			return "Script_StatsEvent";
		}

		/// <summary>
		/// Written and read as a string before the providers array.
		/// </summary>
		public string evt = string.Empty;
		/// <summary>
		/// Each provider is stored as an enum and serialized as a signed 32-bit integer inside a
		/// nested array.
		/// </summary>
		public List<EnumStatsProvider> providers = new List<EnumStatsProvider>();

		/// <summary>
		/// Resets evt to an empty string and clears providers, recreating the list if it was set to
		/// null.
		/// </summary>
		public void reset()
		{
			base.reset();
			evt = string.Empty;
			if (providers == null) { providers = new List<EnumStatsProvider>(); }
			providers.Clear();
		}

		public override void copy(IMetaStruct other)
		{
			copyFrom((Script_StatsEvent)other);
		}

		/// <summary>
		/// evt is assigned directly; providers are appended one at a time into this instance's own
		/// list, and a null source list leaves it empty.
		/// </summary>
		public void copyFrom(Script_StatsEvent other)
		{
			reset();
			base.copyFrom(other);
			evt = other.evt;
			for (var i = 0; other.providers != null && i < other.providers.Count; i++) { providers.Add(other.providers[i]); }
		}

		public override IMetaStruct clone()
		{
			Script_StatsEvent t = new Script_StatsEvent();
			t.copy(this);
			return t;
		}

		public override MetaIoError write(IDataWriter writer)
		{
			MetaIoError err = MetaIoError.NO_ERROR;
			{ if ((err = writer.BeginArray(getFieldsCount())) != MetaIoError.NO_ERROR) { return err; } }
			{ if ((err = writeFields(writer)) != MetaIoError.NO_ERROR) { return err; } }
			{ if ((err = writer.EndArray()) != MetaIoError.NO_ERROR) { return err; } }
			return MetaIoError.NO_ERROR;
		}

		/// <summary>
		/// Order is base fields, evt, then the providers array; a null providers list is written as
		/// a zero-length array.
		/// </summary>
		public override MetaIoError writeFields(IDataWriter writer)
		{
			MetaIoError err = MetaIoError.NO_ERROR;
			if ((err = base.writeFields(writer)) != MetaIoError.NO_ERROR) { return err; }
			if ((err = writer.WriteString(evt)) != MetaIoError.NO_ERROR) { return err; }
			{
				if ((err = writer.BeginArray(providers != null ? providers.Count : 0)) != MetaIoError.NO_ERROR) { return err; }
				for (int i_hwTC = 0; providers != null && i_hwTC < providers.Count; i_hwTC++)
				{
					// The enum is cast to int before writing, matching the ReadI32 and cast in
					// readFields.
					if ((err = writer.WriteI32((int)providers[i_hwTC])) != MetaIoError.NO_ERROR) { return err; }
				}
				if ((err = writer.EndArray()) != MetaIoError.NO_ERROR) { return err; }
			}
			return MetaIoError.NO_ERROR;
		}

		public override MetaIoError read(IDataReader reader)
		{
			MetaIoError err = MetaIoError.NO_ERROR;
			if ((err = reader.BeginArray()) != MetaIoError.NO_ERROR)
			{
				if (err == MetaIoError.TOO_FEW_ELEMENTS) return MetaIoError.TOO_FEW_FIELDS;
				return err;
			}
			if ((err = readFields(reader)) != MetaIoError.NO_ERROR) { return err; }
			if ((err = reader.EndArray()) != MetaIoError.NO_ERROR) { return err; }
			return err;
		}

		/// <summary>
		/// Reset empties providers first, so the elements read here are the only ones in the list.
		/// </summary>
		public override MetaIoError readFields(IDataReader reader)
		{
			MetaIoError err = MetaIoError.NO_ERROR;
			reset();
			if ((err = base.readFields(reader)) != MetaIoError.NO_ERROR) { return err; }
			// ReadString fills evt directly by ref, replacing the empty string set by reset.
			if ((err = reader.ReadString(ref evt)) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'Script_StatsEvent.evt', " + err); return err; }
			{
				if ((err = reader.BeginArray()) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'Script_StatsEvent.providers.BeginArray', " + err); return err; }
				int arraySize_PzUf = 0;
				// A failure here returns without logging.
				if ((err = reader.GetArraySize(ref arraySize_PzUf)) != MetaIoError.NO_ERROR) return err;
				if (providers.Capacity < arraySize_PzUf) providers.Capacity = arraySize_PzUf;
				for (; arraySize_PzUf > 0; arraySize_PzUf--)
				{
					// The NONE seed is overwritten by the cast below; the int temporary is needed
					// because ReadI32 fills an int by ref.
					EnumStatsProvider v_IQip = EnumStatsProvider.NONE;
					int tmp_v_IQip = 0;
					if ((err = reader.ReadI32(ref tmp_v_IQip)) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'Script_StatsEvent.providers.[]', " + err); return err; }
					// The cast accepts any integer, so unnamed provider values are stored as they
					// are.
					v_IQip = (EnumStatsProvider)tmp_v_IQip; providers.Add(v_IQip); }
				if ((err = reader.EndArray()) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'Script_StatsEvent.providers.EndArray', " + err); return err; }
			}
			return MetaIoError.NO_ERROR;
		}

		/// <summary>
		/// Two own fields: evt and providers.
		/// </summary>
		public override int getFieldsCount()
		{
			return 2;
		}
	}



	// Script_DungeonIsComplete
	public class Script_DungeonIsComplete : ScriptBase, IMetaStruct
	{
		/// <summary>
		/// Empty constructor; dungeon starts at 0 and stars at 1.
		/// </summary>
		public Script_DungeonIsComplete()
		{
		}

		/// <summary>
		/// Must match the literal returned by CLASS_ID.
		/// </summary>
		public static uint STATIC_CLASS_ID = 13019338;

		public uint CLASS_ID()
		{
			return 13019338;
		}

		public string CLASS_NAME()
		{
			return "Script_DungeonIsComplete";
		}

		public uint dungeon;
		/// <summary>
		/// Defaults to 1, not 0, both at construction and in reset.
		/// </summary>
		public uint stars = 1;

		/// <summary>
		/// Restores dungeon to 0 and stars to 1 after clearing ScriptBase state.
		/// </summary>
		public void reset()
		{
			base.reset();
			dungeon = 0;
			stars = 1;
		}

		public override void copy(IMetaStruct other)
		{
			copyFrom((Script_DungeonIsComplete)other);
		}

		public void copyFrom(Script_DungeonIsComplete other)
		{
			reset();
			base.copyFrom(other);
			dungeon = other.dungeon;
			stars = other.stars;
		}

		public override IMetaStruct clone()
		{
			Script_DungeonIsComplete t = new Script_DungeonIsComplete();
			t.copy(this);
			return t;
		}

		public override MetaIoError write(IDataWriter writer)
		{
			MetaIoError err = MetaIoError.NO_ERROR;
			{ if ((err = writer.BeginArray(getFieldsCount())) != MetaIoError.NO_ERROR) { return err; } }
			{ if ((err = writeFields(writer)) != MetaIoError.NO_ERROR) { return err; } }
			{ if ((err = writer.EndArray()) != MetaIoError.NO_ERROR) { return err; } }
			return MetaIoError.NO_ERROR;
		}

		/// <summary>
		/// dungeon is written before stars, both as unsigned 32-bit values, and readFields reads
		/// them in that order.
		/// </summary>
		public override MetaIoError writeFields(IDataWriter writer)
		{
			MetaIoError err = MetaIoError.NO_ERROR;
			if ((err = base.writeFields(writer)) != MetaIoError.NO_ERROR) { return err; }
			if ((err = writer.WriteU32(dungeon)) != MetaIoError.NO_ERROR) { return err; }
			if ((err = writer.WriteU32(stars)) != MetaIoError.NO_ERROR) { return err; }
			return MetaIoError.NO_ERROR;
		}

		public override MetaIoError read(IDataReader reader)
		{
			MetaIoError err = MetaIoError.NO_ERROR;
			if ((err = reader.BeginArray()) != MetaIoError.NO_ERROR)
			{
				if (err == MetaIoError.TOO_FEW_ELEMENTS) return MetaIoError.TOO_FEW_FIELDS;
				return err;
			}
			if ((err = readFields(reader)) != MetaIoError.NO_ERROR) { return err; }
			if ((err = reader.EndArray()) != MetaIoError.NO_ERROR) { return err; }
			return err;
		}

		/// <summary>
		/// A failure reading dungeon leaves stars at its reset value of 1.
		/// </summary>
		public override MetaIoError readFields(IDataReader reader)
		{
			MetaIoError err = MetaIoError.NO_ERROR;
			reset();
			if ((err = base.readFields(reader)) != MetaIoError.NO_ERROR) { return err; }
			if ((err = reader.ReadU32(ref dungeon)) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'Script_DungeonIsComplete.dungeon', " + err); return err; }
			if ((err = reader.ReadU32(ref stars)) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'Script_DungeonIsComplete.stars', " + err); return err; }
			return MetaIoError.NO_ERROR;
		}

		/// <summary>
		/// Two own fields: dungeon and stars.
		/// </summary>
		public override int getFieldsCount()
		{
			return 2;
		}
	}



	// Script_LevelIsComplete
	public class Script_LevelIsComplete : ScriptBase, IMetaStruct
	{
		/// <summary>
		/// Empty constructor; dungeon and level both start at 0.
		/// </summary>
		public Script_LevelIsComplete()
		{
		}

		/// <summary>
		/// Must match the literal returned by CLASS_ID.
		/// </summary>
		public static uint STATIC_CLASS_ID = 9917974;

		public uint CLASS_ID()
		{
			return 9917974;
		}

		public string CLASS_NAME()
		{
			return "Script_LevelIsComplete";
		}

		/// <summary>
		/// Both fields are unsigned 32-bit and default to 0.
		/// </summary>
		public uint dungeon;
		public uint level;

		public void reset()
		{
			base.reset();
			dungeon = 0;
			level = 0;
		}

		public override void copy(IMetaStruct other)
		{
			copyFrom((Script_LevelIsComplete)other);
		}

		public void copyFrom(Script_LevelIsComplete other)
		{
			reset();
			base.copyFrom(other);
			dungeon = other.dungeon;
			level = other.level;
		}

		public override IMetaStruct clone()
		{
			Script_LevelIsComplete t = new Script_LevelIsComplete();
			t.copy(this);
			return t;
		}

		public override MetaIoError write(IDataWriter writer)
		{
			MetaIoError err = MetaIoError.NO_ERROR;
			{ if ((err = writer.BeginArray(getFieldsCount())) != MetaIoError.NO_ERROR) { return err; } }
			{ if ((err = writeFields(writer)) != MetaIoError.NO_ERROR) { return err; } }
			{ if ((err = writer.EndArray()) != MetaIoError.NO_ERROR) { return err; } }
			return MetaIoError.NO_ERROR;
		}

		/// <summary>
		/// dungeon precedes level in the stream; readFields must keep that order.
		/// </summary>
		public override MetaIoError writeFields(IDataWriter writer)
		{
			MetaIoError err = MetaIoError.NO_ERROR;
			if ((err = base.writeFields(writer)) != MetaIoError.NO_ERROR) { return err; }
			if ((err = writer.WriteU32(dungeon)) != MetaIoError.NO_ERROR) { return err; }
			if ((err = writer.WriteU32(level)) != MetaIoError.NO_ERROR) { return err; }
			return MetaIoError.NO_ERROR;
		}

		public override MetaIoError read(IDataReader reader)
		{
			MetaIoError err = MetaIoError.NO_ERROR;
			if ((err = reader.BeginArray()) != MetaIoError.NO_ERROR)
			{
				if (err == MetaIoError.TOO_FEW_ELEMENTS) return MetaIoError.TOO_FEW_FIELDS;
				return err;
			}
			if ((err = readFields(reader)) != MetaIoError.NO_ERROR) { return err; }
			if ((err = reader.EndArray()) != MetaIoError.NO_ERROR) { return err; }
			return err;
		}

		/// <summary>
		/// Reset zeroes both fields first, so a failed read of level leaves it at 0.
		/// </summary>
		public override MetaIoError readFields(IDataReader reader)
		{
			MetaIoError err = MetaIoError.NO_ERROR;
			reset();
			if ((err = base.readFields(reader)) != MetaIoError.NO_ERROR) { return err; }
			if ((err = reader.ReadU32(ref dungeon)) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'Script_LevelIsComplete.dungeon', " + err); return err; }
			if ((err = reader.ReadU32(ref level)) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'Script_LevelIsComplete.level', " + err); return err; }
			return MetaIoError.NO_ERROR;
		}

		/// <summary>
		/// Two own fields: dungeon and level.
		/// </summary>
		public override int getFieldsCount()
		{
			return 2;
		}
	}



	// Script_PlayerHasXpLevel
	public class Script_PlayerHasXpLevel : ScriptBase, IMetaStruct
	{
		/// <summary>
		/// Empty constructor; level starts at 0.
		/// </summary>
		public Script_PlayerHasXpLevel()
		{
		}

		/// <summary>
		/// Must match the literal returned by CLASS_ID.
		/// </summary>
		public static uint STATIC_CLASS_ID = 22799253;

		public uint CLASS_ID()
		{
			return 22799253;
		}

		public string CLASS_NAME()
		{
			return "Script_PlayerHasXpLevel";
		}

		/// <summary>
		/// Unsigned 32-bit and defaults to 0; serialized after ScriptBase fields.
		/// </summary>
		public uint level;

		public void reset()
		{
			base.reset();
			level = 0;
		}

		public override void copy(IMetaStruct other)
		{
			copyFrom((Script_PlayerHasXpLevel)other);
		}

		public void copyFrom(Script_PlayerHasXpLevel other)
		{
			reset();
			base.copyFrom(other);
			level = other.level;
		}

		public override IMetaStruct clone()
		{
			Script_PlayerHasXpLevel t = new Script_PlayerHasXpLevel();
			t.copy(this);
			return t;
		}

		public override MetaIoError write(IDataWriter writer)
		{
			MetaIoError err = MetaIoError.NO_ERROR;
			{ if ((err = writer.BeginArray(getFieldsCount())) != MetaIoError.NO_ERROR) { return err; } }
			{ if ((err = writeFields(writer)) != MetaIoError.NO_ERROR) { return err; } }
			{ if ((err = writer.EndArray()) != MetaIoError.NO_ERROR) { return err; } }
			return MetaIoError.NO_ERROR;
		}

		/// <summary>
		/// Writes base fields, then level, as a single unsigned 32-bit value.
		/// </summary>
		public override MetaIoError writeFields(IDataWriter writer)
		{
			MetaIoError err = MetaIoError.NO_ERROR;
			if ((err = base.writeFields(writer)) != MetaIoError.NO_ERROR) { return err; }
			if ((err = writer.WriteU32(level)) != MetaIoError.NO_ERROR) { return err; }
			return MetaIoError.NO_ERROR;
		}

		public override MetaIoError read(IDataReader reader)
		{
			MetaIoError err = MetaIoError.NO_ERROR;
			if ((err = reader.BeginArray()) != MetaIoError.NO_ERROR)
			{
				if (err == MetaIoError.TOO_FEW_ELEMENTS) return MetaIoError.TOO_FEW_FIELDS;
				return err;
			}
			if ((err = readFields(reader)) != MetaIoError.NO_ERROR) { return err; }
			if ((err = reader.EndArray()) != MetaIoError.NO_ERROR) { return err; }
			return err;
		}

		/// <summary>
		/// Reset sets level to 0 before reading, so a failed read leaves 0 rather than the previous
		/// value.
		/// </summary>
		public override MetaIoError readFields(IDataReader reader)
		{
			MetaIoError err = MetaIoError.NO_ERROR;
			reset();
			if ((err = base.readFields(reader)) != MetaIoError.NO_ERROR) { return err; }
			if ((err = reader.ReadU32(ref level)) != MetaIoError.NO_ERROR) { MetaHelper.LogError("Failed read 'Script_PlayerHasXpLevel.level', " + err); return err; }
			return MetaIoError.NO_ERROR;
		}

		/// <summary>
		/// One own field, level.
		/// </summary>
		public override int getFieldsCount()
		{
			return 1;
		}
	}



}
