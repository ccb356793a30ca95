/*
 * Serializes one armor upgrade record, two RPC_ message structs and several ScriptBase subclasses
 * to and from an array-based stream. In every type, write opens an array sized by getFieldsCount,
 * writeFields emits the values in a fixed order, and EndArray closes the array. read mirrors this
 * with BeginArray, readFields and EndArray, so the reader must see values in exactly the order
 * writeFields produced them. readFields starts with reset, so a failed read leaves the values read
 * so far and defaults for the rest. copyFrom resets and then copies, and the script types handle
 * ScriptBase's part before their own fields.
 */
using System;
using System.Collections.Generic;

namespace game
{
/// <summary>
/// 护甲强化
/// </summary>
public class ConfArmorUpgradeSpec: IMetaStruct
{
	/// <summary>
	/// On the wire these four fields appear in declaration order: quality as I32, upgrades as U32,
	/// then coeffs as an array of floats and levels as an array of U32.
	/// </summary>
	public EnumItemQuality quality;
	public uint upgrades;
	/// <summary>
	/// Both lists start non-null, but reset, writeFields and copyFrom still check for null, so a
	/// caller may set them to null without breaking serialization.
	/// </summary>
	public List<float> coeffs = new System.Collections.Generic.List<float>();
	public List<uint> levels = new System.Collections.Generic.List<uint>();

	public ConfArmorUpgradeSpec()
	{
	}
	/// <summary>
	/// This public static field can be reassigned, but CLASS_ID returns its own literal, so a
	/// change here does not change what CLASS_ID reports.
	/// </summary>
	public static uint STATIC_CLASS_ID=73447450;
	public uint CLASS_ID()
	{
		return 73447450;
	}
	public string CLASS_NAME()
	{
		return "ConfArmorUpgradeSpec";
	}
	/// <summary>
	/// Lists are cleared in place instead of being replaced, so any outside reference to coeffs or
	/// levels sees them emptied too; they are only recreated when null.
	/// </summary>
	public void reset()
	{
		quality = EnumItemQuality.COMMON;
		upgrades = 0;
		if (coeffs == null) {
			coeffs = new System.Collections.Generic.List<float>();
		}
		coeffs.Clear();
		if (levels == null) {
			levels = new System.Collections.Generic.List<uint>();
		}
		levels.Clear();
	}
	/// <summary>
	/// Example: quality RARE, upgrades 2, coeffs [0.5, 1.5], levels [3] becomes BeginArray(4), I32,
	/// U32 2, BeginArray(2), 0.5, 1.5, EndArray, BeginArray(1), 3, EndArray, EndArray; the first
	/// failing writer call's error is returned and nothing after it is written.
	/// </summary>
	public MetaIoError write(IDataWriter writer)
	{
		var err = writer.BeginArray(getFieldsCount());
		if (err != MetaIoError.SUCCESS) {
			return err;
		}
		err = writeFields(writer);
		if (err != MetaIoError.SUCCESS) {
			return err;
		}
		return writer.EndArray();
	}
	/// <summary>
	/// The enum is cast to int for WriteI32, and readFields casts it back, so both sides must agree
	/// on the enum's numeric values.
	/// </summary>
	public MetaIoError writeFields(IDataWriter writer)
	{
		MetaIoError err = MetaIoError.SUCCESS;
		if ((err = writer.WriteI32((int)quality)) != MetaIoError.SUCCESS) {
			return err;
		}
		if ((err = writer.WriteU32(upgrades)) != MetaIoError.SUCCESS) {
			return err;
		}
		// A null list is written as an empty array, so it reads back as an empty list rather than
		// null.
		if ((err = writer.BeginArray(coeffs == null ? 0 : coeffs.Count)) != MetaIoError.SUCCESS) {
			return err;
		}
		for (int i=0; coeffs!=null && i<coeffs.Count; ++i) {
			if ((err = writer.WriteFloat(coeffs[i])) != MetaIoError.SUCCESS) {
				return err;
			}
		}
		if ((err = writer.EndArray()) != MetaIoError.SUCCESS) {
			return err;
		}
		if ((err = writer.BeginArray(levels == null ? 0 : levels.Count)) != MetaIoError.SUCCESS) {
			return err;
		}
		for (int i=0; levels!=null && i<levels.Count; ++i) {
			if ((err = writer.WriteU32(levels[i])) != MetaIoError.SUCCESS) {
				return err;
			}
		}
		if ((err = writer.EndArray()) != MetaIoError.SUCCESS) {
			return err;
		}

		return err;
	}
	/// <summary>
	/// The outer BeginArray/EndArray frame matches the one write adds; readFields alone expects the
	/// reader to already be inside that frame.
	/// </summary>
	public MetaIoError read(IDataReader reader)
	{
		MetaIoError err = MetaIoError.SUCCESS;
		err = reader.BeginArray();
		if (err != MetaIoError.SUCCESS) {
			return err;
		}

		err = readFields(reader);
		if (err != MetaIoError.SUCCESS) {
			return err;
		}

		err = reader.EndArray();
		if (err != MetaIoError.SUCCESS) {
			return err;
		}

		return err;
	}
	/// <summary>
	/// reset runs first, so nothing from a previous read or copy survives, and on failure the later
	/// fields keep their defaults.
	/// </summary>
	public MetaIoError readFields(IDataReader reader)
	{
		MetaIoError err = MetaIoError.SUCCESS;
		reset();
		do {
			int val = 0;
			var err2 = reader.ReadI32(ref val);
			err = err2;
			if (err2 != MetaIoError.SUCCESS) {
				MetaHelper.LogError("Failed read 'ConfArmorUpgradeSpec.quality', "+err);
				return err;
			}
			// Casting from int does not check that the value is a defined EnumItemQuality member;
			// any int read is stored as is.
			quality = (EnumItemQuality)val;
		} while(false);
		do {
			var err2 = reader.ReadU32(ref upgrades);
			err = err2;
			if (err2 != MetaIoError.SUCCESS) {
				MetaHelper.LogError("Failed read 'ConfArmorUpgradeSpec.upgrades', "+err);
				return err;
			}
		} while(false);
		do {
			var err2 = reader.BeginArray();
			err = err2;
			if (err2 != MetaIoError.SUCCESS) {
				MetaHelper.LogError("Failed read 'ConfArmorUpgradeSpec.coeffs.BeginArray', "+err);
				return err;
			}
			// The element count comes from the reader after BeginArray has opened the nested
			// array, and it decides how many floats are read.
			int __size = 0;
			err = reader.GetArraySize(ref __size);
			if (err != MetaIoError.SUCCESS) {
				return err;
			}
			// reset has emptied coeffs, so Count is 0 and any non-negative size is a valid
			// capacity; a negative size makes List.Capacity throw ArgumentOutOfRangeException.
			coeffs.Capacity = __size;
			// If an element read fails, the method returns at once, and coeffs keeps only the
			// elements read before the failure.
			while (__size > 0){
				float __e = 0;
				var err3 = reader.ReadFloat(ref __e);
				err = err3;
				if (err3 != MetaIoError.SUCCESS) {
					MetaHelper.LogError("Failed read 'ConfArmorUpgradeSpec.coeffs.[]', "+err);
					return err;
				}
				coeffs.Add(__e);
				__size--;
			}
			var err4 = reader.EndArray();
			err = err4;
			if (err4 != MetaIoError.SUCCESS) {
				MetaHelper.LogError("Failed read 'ConfArmorUpgradeSpec.coeffs.EndArray', "+err);
				return err;
			}
		} while(false);
		// Here failures use break instead of return; both paths reach the final return err, so the
		// caller gets the same error code.
		do {
			var err2 = reader.BeginArray();
			err = err2;
			if (err2 != MetaIoError.SUCCESS) {
				MetaHelper.LogError("Failed read 'ConfArmorUpgradeSpec.levels.BeginArray', "+err);
				break;
			}
			int __size = 0;
			err = reader.GetArraySize(ref __size);
			if (err != MetaIoError.SUCCESS) {
				break;
			}
			levels.Capacity = __size;
			while (__size > 0){
				uint __e = 0;
				var err3 = reader.ReadU32(ref __e);
				err = err3;
				if (err3 != MetaIoError.SUCCESS) {
					MetaHelper.LogError("Failed read 'ConfArmorUpgradeSpec.levels.[]', "+err);
					return err;
				}
				levels.Add(__e);
				__size--;
			}
			var err4 = reader.EndArray();
			err = err4;
			if (err4 != MetaIoError.SUCCESS) {
				MetaHelper.LogError("Failed read 'ConfArmorUpgradeSpec.levels.EndArray', "+err);
				break;
			}
		} while(false);

		return err;
	}
	/// <summary>
	/// Four counts the top-level values writeFields emits; each list counts as one value because it
	/// is written as its own nested array.
	/// </summary>
	public int getFieldsCount()
	{
		return 4;
	}
	/// <summary>
	/// The cast throws InvalidCastException if other is not a ConfArmorUpgradeSpec; clone builds a
	/// fresh instance and fills it through copyFrom.
	/// </summary>
	public virtual void copy(IMetaStruct other) { copyFrom((ConfArmorUpgradeSpec)other); }
	public virtual IMetaStruct clone() { var r = new ConfArmorUpgradeSpec(); r.copyFrom(this); return r; }

	/// <summary>
	/// Elements are appended into this object's own cleared lists, so later changes to other's
	/// lists do not show up here; a null other throws only after reset has already cleared this
	/// object.
	/// </summary>
	public void copyFrom(ConfArmorUpgradeSpec other)
	{
		reset();
		quality = other.quality;
		upgrades = other.upgrades;
		for (int i=0; other.coeffs!=null && i<other.coeffs.Count; ++i) {
			coeffs.Add(other.coeffs[i]);
		}
		for (int i=0; other.levels!=null && i<other.levels.Count; ++i) {
			levels.Add(other.levels[i]);
		}
	}
}
}
namespace game
{
/// <summary>
/// Carries two strings, written and read in the order ticket then fb_id, with no nested arrays.
/// </summary>
public class RPC_REQ_SAVE_FB_ID: IMetaStruct
{
	public string ticket = string.Empty;
	public string fb_id = string.Empty;

	public RPC_REQ_SAVE_FB_ID()
	{
	}
	/// <summary>
	/// As in the other types, this static field and the CLASS_ID literal are separate, so they only
	/// agree while the field is left unchanged.
	/// </summary>
	public static uint STATIC_CLASS_ID=153228852;
	public uint CLASS_ID()
	{
		return 153228852;
	}
	public string CLASS_NAME()
	{
		return "RPC_REQ_SAVE_FB_ID";
	}
	/// <summary>
	/// Fields go back to empty strings, not null.
	/// </summary>
	public void reset()
	{
		ticket = string.Empty;
		fb_id = string.Empty;
	}
	public MetaIoError write(IDataWriter writer)
	{
		var err = writer.BeginArray(getFieldsCount());
		if (err != MetaIoError.SUCCESS) {
			return err;
		}
		err = writeFields(writer);
		if (err != MetaIoError.SUCCESS) {
			return err;
		}
		return writer.EndArray();
	}
	public MetaIoError writeFields(IDataWriter writer)
	{
		MetaIoError err = MetaIoError.SUCCESS;
		if ((err = writer.WriteString(ticket)) != MetaIoError.SUCCESS) {
			return err;
		}
		if ((err = writer.WriteString(fb_id)) != MetaIoError.SUCCESS) {
			return err;
		}

		return err;
	}
	public MetaIoError read(IDataReader reader)
	{
		MetaIoError err = MetaIoError.SUCCESS;
		err = reader.BeginArray();
		if (err != MetaIoError.SUCCESS) {
			return err;
		}

		err = readFields(reader);
		if (err != MetaIoError.SUCCESS) {
			return err;
		}

		err = reader.EndArray();
		if (err != MetaIoError.SUCCESS) {
			return err;
		}

		return err;
	}
	/// <summary>
	/// Both strings are read by ref straight into the fields; if the first read fails, the method
	/// returns before fb_id is touched, so fb_id stays empty.
	/// </summary>
	public MetaIoError readFields(IDataReader reader)
	{
		MetaIoError err = MetaIoError.SUCCESS;
		reset();
		do {
			var err2 = reader.ReadString(ref ticket);
			err = err2;
			if (err2 != MetaIoError.SUCCESS) {
				MetaHelper.LogError("Failed read 'RPC_REQ_SAVE_FB_ID.ticket', "+err);
				return err;
			}
		} while(false);
		do {
			var err2 = reader.ReadString(ref fb_id);
			err = err2;
			if (err2 != MetaIoError.SUCCESS) {
				MetaHelper.LogError("Failed read 'RPC_REQ_SAVE_FB_ID.fb_id', "+err);
				// A failure on this last field uses break, which still ends at return err with the
				// failing code.
				break;
			}
		} while(false);

		return err;
	}
	public int getFieldsCount()
	{
		return 2;
	}
	/// <summary>
	/// copy throws InvalidCastException for any other struct type; clone returns a new instance
	/// filled by copyFrom.
	/// </summary>
	public virtual void copy(IMetaStruct other) { copyFrom((RPC_REQ_SAVE_FB_ID)other); }
	public virtual IMetaStruct clone() { var r = new RPC_REQ_SAVE_FB_ID(); r.copyFrom(this); return r; }

	/// <summary>
	/// Only the string references are assigned; C# strings are immutable, so a later change to
	/// other's fields does not affect this copy.
	/// </summary>
	public void copyFrom(RPC_REQ_SAVE_FB_ID other)
	{
		reset();
		ticket = other.ticket;
		fb_id = other.fb_id;
	}
}
}
namespace game
{
/// <summary>
/// Has no fields, so it serializes as an empty array frame: BeginArray(0) followed by EndArray.
/// </summary>
public class RPC_RSP_SAVE_FB_ID: IMetaStruct
{

	public RPC_RSP_SAVE_FB_ID()
	{
	}
	public static uint STATIC_CLASS_ID=107291484;
	public uint CLASS_ID()
	{
		return 107291484;
	}
	public string CLASS_NAME()
	{
		return "RPC_RSP_SAVE_FB_ID";
	}
	public void reset()
	{
	}
	public MetaIoError write(IDataWriter writer)
	{
		var err = writer.BeginArray(getFieldsCount());
		if (err != MetaIoError.SUCCESS) {
			return err;
		}
		err = writeFields(writer);
		if (err != MetaIoError.SUCCESS) {
			return err;
		}
		return writer.EndArray();
	}
	/// <summary>
	/// Emits nothing and reports SUCCESS; the array frame in write is the whole encoding.
	/// </summary>
	public MetaIoError writeFields(IDataWriter writer)
	{
		MetaIoError err = MetaIoError.SUCCESS;

		return err;
	}
	public MetaIoError read(IDataReader reader)
	{
		MetaIoError err = MetaIoError.SUCCESS;
		err = reader.BeginArray();
		if (err != MetaIoError.SUCCESS) {
			return err;
		}

		err = readFields(reader);
		if (err != MetaIoError.SUCCESS) {
			return err;
		}

		err = reader.EndArray();
		if (err != MetaIoError.SUCCESS) {
			return err;
		}

		return err;
	}
	/// <summary>
	/// Reads nothing inside the frame; read still needs the reader to find and close an array, or
	/// it returns the reader's error.
	/// </summary>
	public MetaIoError readFields(IDataReader reader)
	{
		MetaIoError err = MetaIoError.SUCCESS;
		reset();

		return err;
	}
	public int getFieldsCount()
	{
		return 0;
	}
	public virtual void copy(IMetaStruct other) { copyFrom((RPC_RSP_SAVE_FB_ID)other); }
	public virtual IMetaStruct clone() { var r = new RPC_RSP_SAVE_FB_ID(); r.copyFrom(this); return r; }

	/// <summary>
	/// With no fields, copying amounts to a reset, which does nothing here.
	/// </summary>
	public void copyFrom(RPC_RSP_SAVE_FB_ID other)
	{
		reset();
	}
}
}
namespace game
{
/// <summary>
/// Adds no fields; its whole encoding is ScriptBase's fields inside this class's own array frame.
/// Its members are declared with new, so a call through a ScriptBase-typed reference reaches the
/// base versions. Because the class lists IMetaStruct again, calls through that interface map to
/// these versions.
/// </summary>
public class Script_PlayerTeleportSentinel: ScriptBase, IMetaStruct
{

	public Script_PlayerTeleportSentinel(): base()
	{
	}
	/// <summary>
	/// new hides the base's static field of the same name, so ScriptBase.STATIC_CLASS_ID and this
	/// field are separate values.
	/// </summary>
	public new static uint STATIC_CLASS_ID=15983241;
	public new uint CLASS_ID()
	{
		return 15983241;
	}
	public new string CLASS_NAME()
	{
		return "Script_PlayerTeleportSentinel";
	}
	public new void reset()
	{
		base.reset();
	}
	public new MetaIoError write(IDataWriter writer)
	{
		var err = writer.BeginArray(getFieldsCount());
		if (err != MetaIoError.SUCCESS) {
			return err;
		}
		err = writeFields(writer);
		if (err != MetaIoError.SUCCESS) {
			return err;
		}
		return writer.EndArray();
	}
	/// <summary>
	/// Only base.writeFields runs, so whatever ScriptBase writes is written here without an extra
	/// nested frame.
	/// </summary>
	public new MetaIoError writeFields(IDataWriter writer)
	{
		MetaIoError err = MetaIoError.SUCCESS;
		if ((err = base.writeFields(writer)) != MetaIoError.SUCCESS) {
			return err;
		}

		return err;
	}
	public new MetaIoError read(IDataReader reader)
	{
		MetaIoError err = MetaIoError.SUCCESS;
		err = reader.BeginArray();
		if (err != MetaIoError.SUCCESS) {
			return err;
		}

		err = readFields(reader);
		if (err != MetaIoError.SUCCESS) {
			return err;
		}

		err = reader.EndArray();
		if (err != MetaIoError.SUCCESS) {
			return err;
		}

		return err;
	}
	/// <summary>
	/// reset runs first, then base.readFields fills the base part; its error, if any, ends the
	/// method through break and return err.
	/// </summary>
	public new MetaIoError readFields(IDataReader reader)
	{
		MetaIoError err = MetaIoError.SUCCESS;
		reset();
		do {
			var err2 = base.readFields(reader);
			err = err2;
			if (err2 != MetaIoError.SUCCESS) {
				break;
			}
		} while(false);

		return err;
	}
	/// <summary>
	/// Zero counts only fields declared in this class; ScriptBase's fields are not included in this
	/// number.
	/// </summary>
	public new int getFieldsCount()
	{
		return 0;
	}
	/// <summary>
	/// The argument is passed to base.copyFrom as its base type, so only the ScriptBase part is
	/// copied, after reset has cleared it.
	/// </summary>
	public void copyFrom(Script_PlayerTeleportSentinel other)
	{
		reset();
		base.copyFrom(other);
	}
}
}
namespace game
{
/// <summary>
/// 拷贝目标玩家动作NPC
/// </summary>
public class Script_CopyPlayerTarget: ScriptBase, IMetaStruct
{

	/// <summary>
	/// Like Script_PlayerTeleportSentinel, this type declares no fields, and every read, write and
	/// copy goes to ScriptBase inside this class's array frame.
	/// </summary>
	public Script_CopyPlayerTarget(): base()
	{
	}
	public new static uint STATIC_CLASS_ID=119370988;
	public new uint CLASS_ID()
	{
		return 119370988;
	}
	public new string CLASS_NAME()
	{
		return "Script_CopyPlayerTarget";
	}
	public new void reset()
	{
		base.reset();
	}
	public new MetaIoError write(IDataWriter writer)
	{
		var err = writer.BeginArray(getFieldsCount());
		if (err != MetaIoError.SUCCESS) {
			return err;
		}
		err = writeFields(writer);
		if (err != MetaIoError.SUCCESS) {
			return err;
		}
		return writer.EndArray();
	}
	/// <summary>
	/// Only ScriptBase's values are emitted, in whatever order base.writeFields uses.
	/// </summary>
	public new MetaIoError writeFields(IDataWriter writer)
	{
		MetaIoError err = MetaIoError.SUCCESS;
		if ((err = base.writeFields(writer)) != MetaIoError.SUCCESS) {
			return err;
		}

		return err;
	}
	public new MetaIoError read(IDataReader reader)
	{
		MetaIoError err = MetaIoError.SUCCESS;
		err = reader.BeginArray();
		if (err != MetaIoError.SUCCESS) {
			return err;
		}

		err = readFields(reader);
		if (err != MetaIoError.SUCCESS) {
			return err;
		}

		err = reader.EndArray();
		if (err != MetaIoError.SUCCESS) {
			return err;
		}

		return err;
	}
	/// <summary>
	/// A base read failure leaves err set and exits through break; otherwise SUCCESS from the base
	/// is returned.
	/// </summary>
	public new MetaIoError readFields(IDataReader reader)
	{
		MetaIoError err = MetaIoError.SUCCESS;
		reset();
		do {
			var err2 = base.readFields(reader);
			err = err2;
			if (err2 != MetaIoError.SUCCESS) {
				break;
			}
		} while(false);

		return err;
	}
	public new int getFieldsCount()
	{
		return 0;
	}
	/// <summary>
	/// reset comes before base.copyFrom, so the copied base values are not cleared afterward.
	/// </summary>
	public void copyFrom(Script_CopyPlayerTarget other)
	{
		reset();
		base.copyFrom(other);
	}
}
}
namespace game
{
/// <summary>
/// 召唤单位随机做某动作
/// </summary>
public class Script_UnitSelectRandAction: ScriptBase, IMetaStruct
{
	/// <summary>
	/// The only field of its own; it is written after all of ScriptBase's values.
	/// </summary>
	public string action = string.Empty;

	public Script_UnitSelectRandAction(): base()
	{
	}
	public new static uint STATIC_CLASS_ID=115529691;
	public new uint CLASS_ID()
	{
		return 115529691;
	}
	public new string CLASS_NAME()
	{
		return "Script_UnitSelectRandAction";
	}
	public new void reset()
	{
		base.reset();
		action = string.Empty;
	}
	public new MetaIoError write(IDataWriter writer)
	{
		var err = writer.BeginArray(getFieldsCount());
		if (err != MetaIoError.SUCCESS) {
			return err;
		}
		err = writeFields(writer);
		if (err != MetaIoError.SUCCESS) {
			return err;
		}
		return writer.EndArray();
	}
	/// <summary>
	/// The order is base fields first, then action, and readFields must read in that same order or
	/// action would take bytes meant for the base.
	/// </summary>
	public new MetaIoError writeFields(IDataWriter writer)
	{
		MetaIoError err = MetaIoError.SUCCESS;
		if ((err = base.writeFields(writer)) != MetaIoError.SUCCESS) {
			return err;
		}
		if ((err = writer.WriteString(action)) != MetaIoError.SUCCESS) {
			return err;
		}

		return err;
	}
	public new MetaIoError read(IDataReader reader)
	{
		MetaIoError err = MetaIoError.SUCCESS;
		err = reader.BeginArray();
		if (err != MetaIoError.SUCCESS) {
			return err;
		}

		err = readFields(reader);
		if (err != MetaIoError.SUCCESS) {
			return err;
		}

		err = reader.EndArray();
		if (err != MetaIoError.SUCCESS) {
			return err;
		}

		return err;
	}
	/// <summary>
	/// If the base read fails, the method returns before reading action, which keeps the empty
	/// string reset gave it.
	/// </summary>
	public new MetaIoError readFields(IDataReader reader)
	{
		MetaIoError err = MetaIoError.SUCCESS;
		reset();
		do {
			var err2 = base.readFields(reader);
			err = err2;
			if (err2 != MetaIoError.SUCCESS) {
				return err;
			}
		} while(false);
		do {
			var err2 = reader.ReadString(ref action);
			err = err2;
			if (err2 != MetaIoError.SUCCESS) {
				MetaHelper.LogError("Failed read 'Script_UnitSelectRandAction.action', "+err);
				break;
			}
		} while(false);

		return err;
	}
	public new int getFieldsCount()
	{
		return 1;
	}
	/// <summary>
	/// action is assigned by reference; strings are immutable, so later changes to other.action do
	/// not reach this object.
	/// </summary>
	public void copyFrom(Script_UnitSelectRandAction other)
	{
		reset();
		base.copyFrom(other);
		action = other.action;
	}
}
}
namespace game
{
/// <summary>
/// 比较场上目标单位数量
/// </summary>
public class Script_CompareUnitsAmountEx: ScriptBase, IMetaStruct
{
	/// <summary>
	/// Wire order after the base values: tag U32, party I32, pos through its own write, radius
	/// float, then filter, ignore and denied_status_effects arrays, then affect_boss,
	/// only_can_be_target and count as U32, and op as I32.
	/// </summary>
	public uint tag;
	public EnumParty party;
	public ConfPosition pos = new ConfPosition();
	public float radius;
	public List<string> filter = new System.Collections.Generic.List<string>();
	public List<string> ignore = new System.Collections.Generic.List<string>();
	/// <summary>
	/// Each status effect is stored on the wire as its int value, one I32 per element inside a
	/// nested array.
	/// </summary>
	public List<EnumStatusEffect> denied_status_effects = new System.Collections.Generic.List<EnumStatusEffect>();
	/// <summary>
	/// Defaults to 1 both here and in reset, unlike the other uint fields, which default to 0, so a
	/// freshly created or reset instance carries 1.
	/// </summary>
	public uint affect_boss = 1;
	public uint only_can_be_target;
	public uint count;
	public EnumCompareOp op;

	public Script_CompareUnitsAmountEx(): base()
	{
	}
	public new static uint STATIC_CLASS_ID=19148718;
	public new uint CLASS_ID()
	{
		return 19148718;
	}
	public new string CLASS_NAME()
	{
		return "Script_CompareUnitsAmountEx";
	}
	/// <summary>
	/// pos is replaced by a new ConfPosition instead of being reset in place, so code still holding
	/// the old pos object keeps its values; the three lists are cleared in place instead.
	/// </summary>
	public new void reset()
	{
		base.reset();
		tag = 0;
		party = EnumParty.GROUP_ANY;
		pos = new ConfPosition();
		pos.reset();
		radius = 0;
		if (filter == null) {
			filter = new System.Collections.Generic.List<string>();
		}
		filter.Clear();
		if (ignore == null) {
			ignore = new System.Collections.Generic.List<string>();
		}
		ignore.Clear();
		if (denied_status_effects == null) {
			denied_status_effects = new System.Collections.Generic.List<EnumStatusEffect>();
		}
		denied_status_effects.Clear();
		affect_boss = 1;
		only_can_be_target = 0;
		count = 0;
		op = EnumCompareOp.EQ;
	}
	public new MetaIoError write(IDataWriter writer)
	{
		var err = writer.BeginArray(getFieldsCount());
		if (err != MetaIoError.SUCCESS) {
			return err;
		}
		err = writeFields(writer);
		if (err != MetaIoError.SUCCESS) {
			return err;
		}
		return writer.EndArray();
	}
	/// <summary>
	/// pos goes out through its full write method rather than writeFields, and readFields reads it
	/// back with pos.read, so the two sides stay symmetric.
	/// </summary>
	public new MetaIoError writeFields(IDataWriter writer)
	{
		MetaIoError err = MetaIoError.SUCCESS;
		if ((err = base.writeFields(writer)) != MetaIoError.SUCCESS) {
			return err;
		}
		if ((err = writer.WriteU32(tag)) != MetaIoError.SUCCESS) {
			return err;
		}
		if ((err = writer.WriteI32((int)party)) != MetaIoError.SUCCESS) {
			return err;
		}
		if ((err = pos.write(writer)) != MetaIoError.SUCCESS) {
			return err;
		}
		if ((err = writer.WriteFloat(radius)) != MetaIoError.SUCCESS) {
			return err;
		}
		// Each null list is written as a zero-length array, so it reads back as an empty list.
		if ((err = writer.BeginArray(filter == null ? 0 : filter.Count)) != MetaIoError.SUCCESS) {
			return err;
		}
		for (int i=0; filter!=null && i<filter.Count; ++i) {
			if ((err = writer.WriteString(filter[i])) != MetaIoError.SUCCESS) {
				return err;
			}
		}
		if ((err = writer.EndArray()) != MetaIoError.SUCCESS) {
			return err;
		}
		if ((err = writer.BeginArray(ignore == null ? 0 : ignore.Count)) != MetaIoError.SUCCESS) {
			return err;
		}
		for (int i=0; ignore!=null && i<ignore.Count; ++i) {
			if ((err = writer.WriteString(ignore[i])) != MetaIoError.SUCCESS) {
				return err;
			}
		}
		if ((err = writer.EndArray()) != MetaIoError.SUCCESS) {
			return err;
		}
		if ((err = writer.BeginArray(denied_status_effects == null ? 0 : denied_status_effects.Count)) != MetaIoError.SUCCESS) {
			return err;
		}
		for (int i=0; denied_status_effects!=null && i<denied_status_effects.Count; ++i) {
			if ((err = writer.WriteI32((int)denied_status_effects[i])) != MetaIoError.SUCCESS) {
				return err;
			}
		}
		if ((err = writer.EndArray()) != MetaIoError.SUCCESS) {
			return err;
		}
		if ((err = writer.WriteU32(affect_boss)) != MetaIoError.SUCCESS) {
			return err;
		}
		if ((err = writer.WriteU32(only_can_be_target)) != MetaIoError.SUCCESS) {
			return err;
		}
		if ((err = writer.WriteU32(count)) != MetaIoError.SUCCESS) {
			return err;
		}
		if ((err = writer.WriteI32((int)op)) != MetaIoError.SUCCESS) {
			return err;
		}

		return err;
	}
	public new MetaIoError read(IDataReader reader)
	{
		MetaIoError err = MetaIoError.SUCCESS;
		err = reader.BeginArray();
		if (err != MetaIoError.SUCCESS) {
			return err;
		}

		err = readFields(reader);
		if (err != MetaIoError.SUCCESS) {
			return err;
		}

		err = reader.EndArray();
		if (err != MetaIoError.SUCCESS) {
			return err;
		}

		return err;
	}
	/// <summary>
	/// Every step except the last returns on its first failure, so fields before the failure hold
	/// read values and fields after it keep reset's defaults, such as affect_boss 1.
	/// </summary>
	public new MetaIoError readFields(IDataReader reader)
	{
		MetaIoError err = MetaIoError.SUCCESS;
		reset();
		do {
			var err2 = base.readFields(reader);
			err = err2;
			if (err2 != MetaIoError.SUCCESS) {
				return err;
			}
		} while(false);
		do {
			var err2 = reader.ReadU32(ref tag);
			err = err2;
			if (err2 != MetaIoError.SUCCESS) {
				MetaHelper.LogError("Failed read 'Script_CompareUnitsAmountEx.tag', "+err);
				return err;
			}
		} while(false);
		do {
			int val = 0;
			var err2 = reader.ReadI32(ref val);
			err = err2;
			if (err2 != MetaIoError.SUCCESS) {
				MetaHelper.LogError("Failed read 'Script_CompareUnitsAmountEx.party', "+err);
				return err;
			}
			party = (EnumParty)val;
		} while(false);
		do {
			// The read goes into the fresh ConfPosition that reset just created, not into the
			// instance that was there before.
			var err2 = pos.read(reader);
			err = err2;
			if (err2 != MetaIoError.SUCCESS) {
				MetaHelper.LogError("Failed read 'Script_CompareUnitsAmountEx.pos', "+err);
				return err;
			}
		} while(false);
		do {
			var err2 = reader.ReadFloat(ref radius);
			err = err2;
			if (err2 != MetaIoError.SUCCESS) {
				MetaHelper.LogError("Failed read 'Script_CompareUnitsAmountEx.radius', "+err);
				return err;
			}
		} while(false);
		do {
			var err2 = reader.BeginArray();
			err = err2;
			if (err2 != MetaIoError.SUCCESS) {
				MetaHelper.LogError("Failed read 'Script_CompareUnitsAmountEx.filter.BeginArray', "+err);
				return err;
			}
			int __size = 0;
			err = reader.GetArraySize(ref __size);
			if (err != MetaIoError.SUCCESS) {
				return err;
			}
			// The list was emptied by reset, so Count is 0 and any non-negative size is accepted;
			// a negative size makes List.Capacity throw ArgumentOutOfRangeException.
			filter.Capacity = __size;
			while (__size > 0){
				string __e = string.Empty;
				var err3 = reader.ReadString(ref __e);
				err = err3;
				if (err3 != MetaIoError.SUCCESS) {
					MetaHelper.LogError("Failed read 'Script_CompareUnitsAmountEx.filter.[]', "+err);
					return err;
				}
				filter.Add(__e);
				__size--;
			}
			var err4 = reader.EndArray();
			err = err4;
			if (err4 != MetaIoError.SUCCESS) {
				MetaHelper.LogError("Failed read 'Script_CompareUnitsAmountEx.filter.EndArray', "+err);
				return err;
			}
		} while(false);
		do {
			var err2 = reader.BeginArray();
			err = err2;
			if (err2 != MetaIoError.SUCCESS) {
				MetaHelper.LogError("Failed read 'Script_CompareUnitsAmountEx.ignore.BeginArray', "+err);
				return err;
			}
			int __size = 0;
			err = reader.GetArraySize(ref __size);
			if (err != MetaIoError.SUCCESS) {
				return err;
			}
			ignore.Capacity = __size;
			while (__size > 0){
				string __e = string.Empty;
				var err3 = reader.ReadString(ref __e);
				err = err3;
				if (err3 != MetaIoError.SUCCESS) {
					MetaHelper.LogError("Failed read 'Script_CompareUnitsAmountEx.ignore.[]', "+err);
					return err;
				}
				ignore.Add(__e);
				__size--;
			}
			var err4 = reader.EndArray();
			err = err4;
			if (err4 != MetaIoError.SUCCESS) {
				MetaHelper.LogError("Failed read 'Script_CompareUnitsAmountEx.ignore.EndArray', "+err);
				return err;
			}
		} while(false);
		do {
			var err2 = reader.BeginArray();
			err = err2;
			if (err2 != MetaIoError.SUCCESS) {
				MetaHelper.LogError("Failed read 'Script_CompareUnitsAmountEx.denied_status_effects.BeginArray', "+err);
				return err;
			}
			int __size = 0;
			err = reader.GetArraySize(ref __size);
			if (err != MetaIoError.SUCCESS) {
				return err;
			}
			denied_status_effects.Capacity = __size;
			while (__size > 0){
				// Each element is read as an int and cast with no check against the defined
				// EnumStatusEffect members; NONE is only the starting value before the read.
				EnumStatusEffect __e = EnumStatusEffect.NONE;
				do {
					int val = 0;
					var err3 = reader.ReadI32(ref val);
					err = err3;
					if (err3 != MetaIoError.SUCCESS) {
						MetaHelper.LogError("Failed read 'Script_CompareUnitsAmountEx.denied_status_effects.[]', "+err);
						return err;
					}
					__e = (EnumStatusEffect)val;
				} while(false);
				denied_status_effects.Add(__e);
				__size--;
			}
			var err4 = reader.EndArray();
			err = err4;
			if (err4 != MetaIoError.SUCCESS) {
				MetaHelper.LogError("Failed read 'Script_CompareUnitsAmountEx.denied_status_effects.EndArray', "+err);
				return err;
			}
		} while(false);
		do {
			var err2 = reader.ReadU32(ref affect_boss);
			err = err2;
			if (err2 != MetaIoError.SUCCESS) {
				MetaHelper.LogError("Failed read 'Script_CompareUnitsAmountEx.affect_boss', "+err);
				return err;
			}
		} while(false);
		do {
			var err2 = reader.ReadU32(ref only_can_be_target);
			err = err2;
			if (err2 != MetaIoError.SUCCESS) {
				MetaHelper.LogError("Failed read 'Script_CompareUnitsAmountEx.only_can_be_target', "+err);
				return err;
			}
		} while(false);
		do {
			var err2 = reader.ReadU32(ref count);
			err = err2;
			if (err2 != MetaIoError.SUCCESS) {
				MetaHelper.LogError("Failed read 'Script_CompareUnitsAmountEx.count', "+err);
				return err;
			}
		} while(false);
		// The last field exits with break instead of return, but the method still returns the
		// failing code; op keeps EQ from reset.
		do {
			int val = 0;
			var err2 = reader.ReadI32(ref val);
			err = err2;
			if (err2 != MetaIoError.SUCCESS) {
				MetaHelper.LogError("Failed read 'Script_CompareUnitsAmountEx.op', "+err);
				break;
			}
			op = (EnumCompareOp)val;
		} while(false);

		return err;
	}
	/// <summary>
	/// Eleven counts tag, party, pos, radius, filter, ignore, denied_status_effects, affect_boss,
	/// only_can_be_target, count and op, with each list and pos counted as one value; ScriptBase's
	/// values are not included.
	/// </summary>
	public new int getFieldsCount()
	{
		return 11;
	}
	/// <summary>
	/// pos.copyFrom writes into the new ConfPosition that reset created, and the three lists are
	/// refilled element by element into this object's cleared lists, so they do not share list
	/// objects with other.
	/// </summary>
	public void copyFrom(Script_CompareUnitsAmountEx other)
	{
		reset();
		base.copyFrom(other);
		tag = other.tag;
		party = other.party;
		pos.copyFrom(other.pos);
		radius = other.radius;
		for (int i=0; other.filter!=null && i<other.filter.Count; ++i) {
			filter.Add(other.filter[i]);
		}
		for (int i=0; other.ignore!=null && i<other.ignore.Count; ++i) {
			ignore.Add(other.ignore[i]);
		}
		for (int i=0; other.denied_status_effects!=null && i<other.denied_status_effects.Count; ++i) {
			denied_status_effects.Add(other.denied_status_effects[i]);
		}
		affect_boss = other.affect_boss;
		only_can_be_target = other.only_can_be_target;
		count = other.count;
		op = other.op;
	}
}
}
namespace game
{
/// <summary>
/// 判断场上是否存在特定的单位
/// </summary>
public class Script_CheckAnyUnitExists: ScriptBase, IMetaStruct
{
	/// <summary>
	/// The only field of its own, written as one U32 after ScriptBase's values.
	/// </summary>
	public uint tag;

	public Script_CheckAnyUnitExists(): base()
	{
	}
	public new static uint STATIC_CLASS_ID=116649609;
	public new uint CLASS_ID()
	{
		return 116649609;
	}
	public new string CLASS_NAME()
	{
		return "Script_CheckAnyUnitExists";
	}
	public new void reset()
	{
		base.reset();
		tag = 0;
	}
	public new MetaIoError write(IDataWriter writer)
	{
		var err = writer.BeginArray(getFieldsCount());
		if (err != MetaIoError.SUCCESS) {
			return err;
		}
		err = writeFields(writer);
		if (err != MetaIoError.SUCCESS) {
			return err;
		}
		return writer.EndArray();
	}
	public new MetaIoError writeFields(IDataWriter writer)
	{
		MetaIoError err = MetaIoError.SUCCESS;
		if ((err = base.writeFields(writer)) != MetaIoError.SUCCESS) {
			return err;
		}
		if ((err = writer.WriteU32(tag)) != MetaIoError.SUCCESS) {
			return err;
		}

		return err;
	}
	public new MetaIoError read(IDataReader reader)
	{
		MetaIoError err = MetaIoError.SUCCESS;
		err = reader.BeginArray();
		if (err != MetaIoError.SUCCESS) {
			return err;
		}

		err = readFields(reader);
		if (err != MetaIoError.SUCCESS) {
			return err;
		}

		err = reader.EndArray();
		if (err != MetaIoError.SUCCESS) {
			return err;
		}

		return err;
	}
	/// <summary>
	/// A base failure returns before tag is read, so tag stays 0; a tag failure is logged and
	/// returned through break.
	/// </summary>
	public new MetaIoError readFields(IDataReader reader)
	{
		MetaIoError err = MetaIoError.SUCCESS;
		reset();
		do {
			var err2 = base.readFields(reader);
			err = err2;
			if (err2 != MetaIoError.SUCCESS) {
				return err;
			}
		} while(false);
		do {
			var err2 = reader.ReadU32(ref tag);
			err = err2;
			if (err2 != MetaIoError.SUCCESS) {
				MetaHelper.LogError("Failed read 'Script_CheckAnyUnitExists.tag', "+err);
				break;
			}
		} while(false);

		return err;
	}
	public new int getFieldsCount()
	{
		return 1;
	}
	public void copyFrom(Script_CheckAnyUnitExists other)
	{
		reset();
		base.copyFrom(other);
		tag = other.tag;
	}
}
}
namespace game
{
/// <summary>
/// Although aps is declared first, the wire order is action and then aps, because that is the order
/// writeFields and readFields use.
/// </summary>
public class Script_APSGuard: ScriptBase, IMetaStruct
{
	public float aps;
	public string action = string.Empty;

	public Script_APSGuard(): base()
	{
	}
	public new static uint STATIC_CLASS_ID=263904246;
	public new uint CLASS_ID()
	{
		return 263904246;
	}
	public new string CLASS_NAME()
	{
		return "Script_APSGuard";
	}
	public new void reset()
	{
		base.reset();
		action = string.Empty;
		aps = 0;
	}
	public new MetaIoError write(IDataWriter writer)
	{
		var err = writer.BeginArray(getFieldsCount());
		if (err != MetaIoError.SUCCESS) {
			return err;
		}
		err = writeFields(writer);
		if (err != MetaIoError.SUCCESS) {
			return err;
		}
		return writer.EndArray();
	}
	/// <summary>
	/// Changing this order would need the same change in readFields, or action and aps would be
	/// read from each other's slots.
	/// </summary>
	public new MetaIoError writeFields(IDataWriter writer)
	{
		MetaIoError err = MetaIoError.SUCCESS;
		if ((err = base.writeFields(writer)) != MetaIoError.SUCCESS) {
			return err;
		}
		if ((err = writer.WriteString(action)) != MetaIoError.SUCCESS) {
			return err;
		}
		if ((err = writer.WriteFloat(aps)) != MetaIoError.SUCCESS) {
			return err;
		}

		return err;
	}
	public new MetaIoError read(IDataReader reader)
	{
		MetaIoError err = MetaIoError.SUCCESS;
		err = reader.BeginArray();
		if (err != MetaIoError.SUCCESS) {
			return err;
		}

		err = readFields(reader);
		if (err != MetaIoError.SUCCESS) {
			return err;
		}

		err = reader.EndArray();
		if (err != MetaIoError.SUCCESS) {
			return err;
		}

		return err;
	}
	/// <summary>
	/// A failure reading action returns before aps is read, leaving aps at 0 from reset.
	/// </summary>
	public new MetaIoError readFields(IDataReader reader)
	{
		MetaIoError err = MetaIoError.SUCCESS;
		reset();
		do {
			var err2 = base.readFields(reader);
			err = err2;
			if (err2 != MetaIoError.SUCCESS) {
				return err;
			}
		} while(false);
		do {
			var err2 = reader.ReadString(ref action);
			err = err2;
			if (err2 != MetaIoError.SUCCESS) {
				MetaHelper.LogError("Failed read 'Script_APSGuard.action', "+err);
				return err;
			}
		} while(false);
		do {
			var err2 = reader.ReadFloat(ref aps);
			err = err2;
			if (err2 != MetaIoError.SUCCESS) {
				MetaHelper.LogError("Failed read 'Script_APSGuard.aps', "+err);
				break;
			}
		} while(false);

		return err;
	}
	public new int getFieldsCount()
	{
		return 2;
	}
	/// <summary>
	/// reset comes first, then the base part, then action (shared string reference) and aps (copied
	/// float value).
	/// </summary>
	public void copyFrom(Script_APSGuard other)
	{
		reset();
		base.copyFrom(other);
		action = other.action;
		aps = other.aps;
	}
}
}
