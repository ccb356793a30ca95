/*
 * Defines serializable parameter records for several script kinds, each derived from ScriptBase
 * and implementing IMetaStruct. Every class follows one pattern. reset restores the declared
 * defaults, and copyFrom resets, then copies the base fields, then its own fields; clone creates a
 * fresh instance and fills it through copy. write and read wrap writeFields and readFields in an
 * array frame. Fields are written and read base-first and then in a fixed per-class order, so the
 * reader takes values by position and both sides must stay in step. A failed field read is logged
 * with the class and field name, and the non-OK status is returned unchanged.
 */
using System.Runtime.CompilerServices;
namespace game {
    /// <summary>
    /// Holds two float parameters: p, which defaults to 0, and p_max, which defaults to 100.
    /// </summary>
    public class Script_RollRandom : ScriptBase , IMetaStruct {
	public Script_RollRandom():base(){}
	/// <summary>
	/// Stored as ObscuredFloat and converted to a plain float only where values cross the writer
	/// and reader.
	/// </summary>
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat p = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0f;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat p_max = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)100f;
	/// <summary>
	/// Hides the base static with new and holds the same number that CLASS_ID() returns as a
	/// literal, so the two have to be kept equal by hand.
	/// </summary>
	new public static uint STATIC_CLASS_ID = 259550809;
	new public uint CLASS_ID() { return 259550809U; }
	new public string CLASS_NAME() { return "Script_RollRandom"; }
	/// <summary>
	/// Restores the same values as the field initializers after base.reset(), so a reset instance's
	/// own fields read p = 0 and p_max = 100, as in a new one.
	/// </summary>
	new public void reset() { base.reset();
		p = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0f;
		p_max = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)100f;
	}
	/// <summary>
	/// Casts to the concrete type, so passing any other IMetaStruct implementation throws
	/// InvalidCastException instead of returning an error.
	/// </summary>
	public override void copy(IMetaStruct other) {
		copyFrom((Script_RollRandom)other);
	}
	public void copyFrom(Script_RollRandom other) {
		// Resetting first means no value from the previous state can survive the copy.
		reset();
		base.copyFrom(other);
		p = other.p;
		p_max = other.p_max;
	}
	/// <summary>
	/// Builds the copy through copy, so clone and copyFrom always cover the same field list.
	/// </summary>
	public override IMetaStruct clone() {Script_RollRandom ret = new Script_RollRandom(); ret.copy(this); return ret; }
	public override MetaIoError write(IDataWriter writer) {
		// The array header declares getFieldsCount(), which counts only this class's own fields
		// and not the values base.writeFields emits.
		MetaIoError ret = writer.BeginArray(getFieldsCount());
		if(ret != MetaIoError.OK) return ret;
		ret = writeFields(writer);
		if(ret != MetaIoError.OK) return ret;
			// EndArray is reached only when every field wrote OK; on an earlier failure the frame
			// is left open and that error is returned.
			return writer.EndArray();
	}
	public override MetaIoError writeFields(IDataWriter writer) {
		MetaIoError ret = MetaIoError.OK;
			if((ret = base.writeFields(writer)) != MetaIoError.OK) return ret;
			// The order p then p_max must mirror readFields, because the reader matches values by
			// position, not by name.
			if((ret = writer.WriteFloat((float)p)) != MetaIoError.OK) return ret;
			if((ret = writer.WriteFloat((float)p_max)) != MetaIoError.OK) return ret;
			return ret;
	}
	public override MetaIoError read(IDataReader reader) {
		MetaIoError ret = MetaIoError.OK;
		ret = reader.BeginArray();
		// NO_ITEM at the frame start means no record is present, and it is turned into INVALID;
		// any other failure status passes through as it came.
		if(ret != MetaIoError.OK) return ret != MetaIoError.NO_ITEM ? ret : MetaIoError.INVALID;
		ret = readFields(reader);
		if(ret != MetaIoError.OK) return ret;
			ret = reader.EndArray();
		if(ret != MetaIoError.OK) return ret;
			return ret;
	}
	public override MetaIoError readFields(IDataReader reader) {
		MetaIoError ret = MetaIoError.OK;
		// Resetting before reading means an early return leaves the unread fields at their
		// defaults. For example, if p reads as 5 but p_max fails, p stays 5 and p_max stays 100.
		reset();
			if((ret = base.readFields(reader)) != MetaIoError.OK) return ret;
			{
				// Reads into a local float first, so the field is assigned only after a successful
				// read.
				float v = (float)0f;
				if((ret = reader.ReadFloat(ref v)) != MetaIoError.OK) {
					MetaHelper.LogError("Failed read 'Script_RollRandom.p', " + ret);
					return ret;
				}
				p = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)v;
			}
			{
				float v = (float)0f;
				if((ret = reader.ReadFloat(ref v)) != MetaIoError.OK) {
					MetaHelper.LogError("Failed read 'Script_RollRandom.p_max', " + ret);
					return ret;
				}
				p_max = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)v;
			}
			return ret;
	}
	/// <summary>
	/// Counts p and p_max only; the base class's fields are not included.
	/// </summary>
	public override int getFieldsCount() {return 2;}
    }
    /// <summary>
    /// Carries no fields of its own, so its state and its stream layout are only what ScriptBase
    /// provides.
    /// </summary>
    public class Script_UnitScatterSelf : ScriptBase , IMetaStruct {
	public Script_UnitScatterSelf():base(){}
	new public static uint STATIC_CLASS_ID = 129373146;
	new public uint CLASS_ID() { return 129373146U; }
	new public string CLASS_NAME() { return "Script_UnitScatterSelf"; }
	/// <summary>
	/// Only base.reset() runs, since there is nothing else to restore.
	/// </summary>
	new public void reset() { base.reset();
	}
	public override void copy(IMetaStruct other) {
		copyFrom((Script_UnitScatterSelf)other);
	}
	public void copyFrom(Script_UnitScatterSelf other) {
		reset();
		base.copyFrom(other);
	}
	public override IMetaStruct clone() {Script_UnitScatterSelf ret = new Script_UnitScatterSelf(); ret.copy(this); return ret; }
	public override MetaIoError write(IDataWriter writer) {
		MetaIoError ret = writer.BeginArray(getFieldsCount());
		if(ret != MetaIoError.OK) return ret;
		ret = writeFields(writer);
		if(ret != MetaIoError.OK) return ret;
			return writer.EndArray();
	}
	public override MetaIoError writeFields(IDataWriter writer) {
		MetaIoError ret = MetaIoError.OK;
			// All output comes from the base class; nothing follows it.
			if((ret = base.writeFields(writer)) != MetaIoError.OK) return ret;
			return ret;
	}
	public override MetaIoError read(IDataReader reader) {
		MetaIoError ret = MetaIoError.OK;
		ret = reader.BeginArray();
		// As in the other classes, a missing record at the frame start is reported as INVALID.
		if(ret != MetaIoError.OK) return ret != MetaIoError.NO_ITEM ? ret : MetaIoError.INVALID;
		ret = readFields(reader);
		if(ret != MetaIoError.OK) return ret;
			ret = reader.EndArray();
		if(ret != MetaIoError.OK) return ret;
			return ret;
	}
	public override MetaIoError readFields(IDataReader reader) {
		MetaIoError ret = MetaIoError.OK;
		reset();
			{
				// The base result goes through a temporary but has the same effect as the other
				// classes: any non-OK status is returned as it is.
				MetaIoError _tmp = base.readFields(reader);
				ret = _tmp;
				if(_tmp != MetaIoError.OK) return ret;
			}
			return ret;
	}
	/// <summary>
	/// Zero own fields, so write opens an array declared with length 0 even when base.writeFields
	/// emits values.
	/// </summary>
	public override int getFieldsCount() {return 0;}
    }
    /// <summary>
    /// Holds a single float, dist, which defaults to 0.
    /// </summary>
    public class Script_UnitFindScatterNavPath : ScriptBase , IMetaStruct {
	public Script_UnitFindScatterNavPath():base(){}
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat dist = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0f;
	new public static uint STATIC_CLASS_ID = 206998617;
	new public uint CLASS_ID() { return 206998617U; }
	new public string CLASS_NAME() { return "Script_UnitFindScatterNavPath"; }
	new public void reset() { base.reset();
		// Sets dist back to 0 after the base reset, matching its initializer.
		dist = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0f;
	}
	public override void copy(IMetaStruct other) {
		copyFrom((Script_UnitFindScatterNavPath)other);
	}
	public void copyFrom(Script_UnitFindScatterNavPath other) {
		reset();
		base.copyFrom(other);
		// ObscuredFloat is assigned directly from the other instance, with no conversion to float
		// in between.
		dist = other.dist;
	}
	public override IMetaStruct clone() {Script_UnitFindScatterNavPath ret = new Script_UnitFindScatterNavPath(); ret.copy(this); return ret; }
	public override MetaIoError write(IDataWriter writer) {
		MetaIoError ret = writer.BeginArray(getFieldsCount());
		if(ret != MetaIoError.OK) return ret;
		ret = writeFields(writer);
		if(ret != MetaIoError.OK) return ret;
			return writer.EndArray();
	}
	public override MetaIoError writeFields(IDataWriter writer) {
		MetaIoError ret = MetaIoError.OK;
			if((ret = base.writeFields(writer)) != MetaIoError.OK) return ret;
			// dist is the only value that follows the base fields in the stream.
			if((ret = writer.WriteFloat((float)dist)) != MetaIoError.OK) return ret;
			return ret;
	}
	public override MetaIoError read(IDataReader reader) {
		MetaIoError ret = MetaIoError.OK;
		ret = reader.BeginArray();
		if(ret != MetaIoError.OK) return ret != MetaIoError.NO_ITEM ? ret : MetaIoError.INVALID;
		ret = readFields(reader);
		if(ret != MetaIoError.OK) return ret;
			ret = reader.EndArray();
		if(ret != MetaIoError.OK) return ret;
			return ret;
	}
	public override MetaIoError readFields(IDataReader reader) {
		MetaIoError ret = MetaIoError.OK;
		reset();
			if((ret = base.readFields(reader)) != MetaIoError.OK) return ret;
			{
				float v = (float)0f;
				if((ret = reader.ReadFloat(ref v)) != MetaIoError.OK) {
					// The log names the class and field, so a bad record can be traced to dist.
					MetaHelper.LogError("Failed read 'Script_UnitFindScatterNavPath.dist', " + ret);
					return ret;
				}
				dist = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)v;
			}
			return ret;
	}
	/// <summary>
	/// One own field, dist.
	/// </summary>
	public override int getFieldsCount() {return 1;}
    }
    /// <summary>
    /// Pairs a ConfPosition with a float screen_offset, written in that order after the base
    /// fields.
    /// </summary>
    public class Script_UnitFindAvoidPointNavPath : ScriptBase , IMetaStruct {
	public Script_UnitFindAvoidPointNavPath():base(){}
	public ConfPosition pos = default(ConfPosition);
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat screen_offset = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0f;
	new public static uint STATIC_CLASS_ID = 240746482;
	new public uint CLASS_ID() { return 240746482U; }
	new public string CLASS_NAME() { return "Script_UnitFindAvoidPointNavPath"; }
	new public void reset() { base.reset();
		// After pos.reset(), the type is forced to EnumPositionType.NONE, unlike
		// Script_GetNearestOffscreenPos, which sets CURRENT.
		pos.reset();pos.type = EnumPositionType.NONE;
		screen_offset = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0f;
	}
	public override void copy(IMetaStruct other) {
		copyFrom((Script_UnitFindAvoidPointNavPath)other);
	}
	public void copyFrom(Script_UnitFindAvoidPointNavPath other) {
		reset();
		base.copyFrom(other);
		// pos is filled through its own copyFrom rather than assigned, so the copy goes through
		// ConfPosition's copy logic.
		pos.copyFrom(other.pos);
		screen_offset = other.screen_offset;
	}
	public override IMetaStruct clone() {Script_UnitFindAvoidPointNavPath ret = new Script_UnitFindAvoidPointNavPath(); ret.copy(this); return ret; }
	public override MetaIoError write(IDataWriter writer) {
		MetaIoError ret = writer.BeginArray(getFieldsCount());
		if(ret != MetaIoError.OK) return ret;
		ret = writeFields(writer);
		if(ret != MetaIoError.OK) return ret;
			return writer.EndArray();
	}
	public override MetaIoError writeFields(IDataWriter writer) {
		MetaIoError ret = MetaIoError.OK;
			if((ret = base.writeFields(writer)) != MetaIoError.OK) return ret;
			// pos serializes itself through its own write, nested between the base fields and
			// screen_offset.
			if((ret = pos.write(writer)) != MetaIoError.OK) return ret;
			if((ret = writer.WriteFloat((float)screen_offset)) != MetaIoError.OK) return ret;
			return ret;
	}
	public override MetaIoError read(IDataReader reader) {
		MetaIoError ret = MetaIoError.OK;
		ret = reader.BeginArray();
		if(ret != MetaIoError.OK) return ret != MetaIoError.NO_ITEM ? ret : MetaIoError.INVALID;
		ret = readFields(reader);
		if(ret != MetaIoError.OK) return ret;
			ret = reader.EndArray();
		if(ret != MetaIoError.OK) return ret;
			return ret;
	}
	public override MetaIoError readFields(IDataReader reader) {
		MetaIoError ret = MetaIoError.OK;
		reset();
			if((ret = base.readFields(reader)) != MetaIoError.OK) return ret;
			// pos reads through its own read; on failure the error is logged under this owner's
			// field name and returned before screen_offset is touched.
			if((ret = pos.read(reader)) != MetaIoError.OK) {
				MetaHelper.LogError("Failed read 'Script_UnitFindAvoidPointNavPath.pos', " + ret);
				return ret;
			}
			{
				float v = (float)0f;
				if((ret = reader.ReadFloat(ref v)) != MetaIoError.OK) {
					MetaHelper.LogError("Failed read 'Script_UnitFindAvoidPointNavPath.screen_offset', " + ret);
					return ret;
				}
				screen_offset = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)v;
			}
			return ret;
	}
	/// <summary>
	/// Counts pos and screen_offset; the nested contents of pos are not counted here.
	/// </summary>
	public override int getFieldsCount() {return 2;}
    }
    /// <summary>
    /// Holds one float, screen_offset, which defaults to 0.
    /// </summary>
    public class Script_UnitFindOffscreenNavPath : ScriptBase , IMetaStruct {
	public Script_UnitFindOffscreenNavPath():base(){}
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat screen_offset = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0f;
	new public static uint STATIC_CLASS_ID = 167295827;
	new public uint CLASS_ID() { return 167295827U; }
	new public string CLASS_NAME() { return "Script_UnitFindOffscreenNavPath"; }
	new public void reset() { base.reset();
		// Only screen_offset needs restoring after the base reset.
		screen_offset = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0f;
	}
	public override void copy(IMetaStruct other) {
		copyFrom((Script_UnitFindOffscreenNavPath)other);
	}
	public void copyFrom(Script_UnitFindOffscreenNavPath other) {
		reset();
		base.copyFrom(other);
		screen_offset = other.screen_offset;
	}
	public override IMetaStruct clone() {Script_UnitFindOffscreenNavPath ret = new Script_UnitFindOffscreenNavPath(); ret.copy(this); return ret; }
	public override MetaIoError write(IDataWriter writer) {
		MetaIoError ret = writer.BeginArray(getFieldsCount());
		if(ret != MetaIoError.OK) return ret;
		ret = writeFields(writer);
		if(ret != MetaIoError.OK) return ret;
			return writer.EndArray();
	}
	public override MetaIoError writeFields(IDataWriter writer) {
		MetaIoError ret = MetaIoError.OK;
			if((ret = base.writeFields(writer)) != MetaIoError.OK) return ret;
			// screen_offset is the only own value, written after the base fields.
			if((ret = writer.WriteFloat((float)screen_offset)) != MetaIoError.OK) return ret;
			return ret;
	}
	public override MetaIoError read(IDataReader reader) {
		MetaIoError ret = MetaIoError.OK;
		ret = reader.BeginArray();
		if(ret != MetaIoError.OK) return ret != MetaIoError.NO_ITEM ? ret : MetaIoError.INVALID;
		ret = readFields(reader);
		if(ret != MetaIoError.OK) return ret;
			ret = reader.EndArray();
		if(ret != MetaIoError.OK) return ret;
			return ret;
	}
	public override MetaIoError readFields(IDataReader reader) {
		MetaIoError ret = MetaIoError.OK;
		reset();
			if((ret = base.readFields(reader)) != MetaIoError.OK) return ret;
			{
				float v = (float)0f;
				if((ret = reader.ReadFloat(ref v)) != MetaIoError.OK) {
					// On failure screen_offset keeps the 0 that reset set at the top of
					// readFields.
					MetaHelper.LogError("Failed read 'Script_UnitFindOffscreenNavPath.screen_offset', " + ret);
					return ret;
				}
				screen_offset = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)v;
			}
			return ret;
	}
	/// <summary>
	/// One own field, screen_offset.
	/// </summary>
	public override int getFieldsCount() {return 1;}
    }
    /// <summary>
    /// Combines a ConfPosition, a float screen_offset and a ConfVarName, serialized in that order
    /// after the base fields.
    /// </summary>
    public class Script_GetNearestOffscreenPos : ScriptBase , IMetaStruct {
	public Script_GetNearestOffscreenPos():base(){}
	public ConfPosition pos = default(ConfPosition);
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat screen_offset = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0f;
	/// <summary>
	/// Created at construction; reset also recreates it if it has become null, so copyFrom and read
	/// can call into it without a null check.
	/// </summary>
	public ConfVarName var = new ConfVarName();
	new public static uint STATIC_CLASS_ID = 141686673;
	new public uint CLASS_ID() { return 141686673U; }
	new public string CLASS_NAME() { return "Script_GetNearestOffscreenPos"; }
	new public void reset() { base.reset();
		// The default position type here is EnumPositionType.CURRENT rather than NONE.
		pos.reset();pos.type = EnumPositionType.CURRENT;
		screen_offset = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0f;
		// Replaces a null var before resetting it, so later var.copyFrom and var.read do not
		// dereference null.
		if(var == null) { var = new ConfVarName(); }var.reset();
	}
	public override void copy(IMetaStruct other) {
		copyFrom((Script_GetNearestOffscreenPos)other);
	}
	public void copyFrom(Script_GetNearestOffscreenPos other) {
		reset();
		base.copyFrom(other);
		pos.copyFrom(other.pos);
		screen_offset = other.screen_offset;
		// var is copied through copyFrom into this instance's own ConfVarName object, so it does
		// not take over the other instance's object.
		var.copyFrom(other.var);
	}
	public override IMetaStruct clone() {Script_GetNearestOffscreenPos ret = new Script_GetNearestOffscreenPos(); ret.copy(this); return ret; }
	public override MetaIoError write(IDataWriter writer) {
		MetaIoError ret = writer.BeginArray(getFieldsCount());
		if(ret != MetaIoError.OK) return ret;
		ret = writeFields(writer);
		if(ret != MetaIoError.OK) return ret;
			return writer.EndArray();
	}
	public override MetaIoError writeFields(IDataWriter writer) {
		MetaIoError ret = MetaIoError.OK;
			if((ret = base.writeFields(writer)) != MetaIoError.OK) return ret;
			if((ret = pos.write(writer)) != MetaIoError.OK) return ret;
			if((ret = writer.WriteFloat((float)screen_offset)) != MetaIoError.OK) return ret;
			// var is written last; readFields reads it last too.
			if((ret = var.write(writer)) != MetaIoError.OK) return ret;
			return ret;
	}
	public override MetaIoError read(IDataReader reader) {
		MetaIoError ret = MetaIoError.OK;
		ret = reader.BeginArray();
		if(ret != MetaIoError.OK) return ret != MetaIoError.NO_ITEM ? ret : MetaIoError.INVALID;
		ret = readFields(reader);
		if(ret != MetaIoError.OK) return ret;
			ret = reader.EndArray();
		if(ret != MetaIoError.OK) return ret;
			return ret;
	}
	public override MetaIoError readFields(IDataReader reader) {
		MetaIoError ret = MetaIoError.OK;
		reset();
			if((ret = base.readFields(reader)) != MetaIoError.OK) return ret;
			if((ret = pos.read(reader)) != MetaIoError.OK) {
				MetaHelper.LogError("Failed read 'Script_GetNearestOffscreenPos.pos', " + ret);
				return ret;
			}
			{
				float v = (float)0f;
				if((ret = reader.ReadFloat(ref v)) != MetaIoError.OK) {
					MetaHelper.LogError("Failed read 'Script_GetNearestOffscreenPos.screen_offset', " + ret);
					return ret;
				}
				screen_offset = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)v;
			}
			// A var failure is logged and returned after pos and screen_offset have already been
			// assigned.
			if((ret = var.read(reader)) != MetaIoError.OK) {
				MetaHelper.LogError("Failed read 'Script_GetNearestOffscreenPos.var', " + ret);
				return ret;
			}
			return ret;
	}
	/// <summary>
	/// Counts pos, screen_offset and var.
	/// </summary>
	public override int getFieldsCount() {return 3;}
    }
    /// <summary>
    /// Holds a float threshold and an unsigned flag-like value is_click, both defaulting to 0.
    /// </summary>
    public class Script_GoldSentinel : ScriptBase , IMetaStruct {
	public Script_GoldSentinel():base(){}
	new public static uint STATIC_CLASS_ID = 208604970;
	new public uint CLASS_ID() { return 208604970U; }
	new public string CLASS_NAME() { return "Script_GoldSentinel"; }
	/// <summary>
	/// Declared after the id members; stream order comes from writeFields, not from where fields
	/// are declared.
	/// </summary>
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat threshold = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0f;
	/// <summary>
	/// A plain uint with no initializer, so it starts at 0; reset sets it to 0 again.
	/// </summary>
	public uint is_click;
	new public void reset() { base.reset();
		threshold = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0f;
		is_click = 0;
	}
	public override void copy(IMetaStruct other) {
		copyFrom((Script_GoldSentinel)other);
	}
	public void copyFrom(Script_GoldSentinel other) {
		reset();
		base.copyFrom(other);
		threshold = other.threshold;
		is_click = other.is_click;
	}
	public override IMetaStruct clone() {Script_GoldSentinel ret = new Script_GoldSentinel(); ret.copy(this); return ret; }
	public override MetaIoError write(IDataWriter writer) {
		MetaIoError ret = writer.BeginArray(getFieldsCount());
		if(ret != MetaIoError.OK) return ret;
		ret = writeFields(writer);
		if(ret != MetaIoError.OK) return ret;
			return writer.EndArray();
	}
	public override MetaIoError writeFields(IDataWriter writer) {
		MetaIoError ret = MetaIoError.OK;
			if((ret = base.writeFields(writer)) != MetaIoError.OK) return ret;
			if((ret = writer.WriteFloat((float)threshold)) != MetaIoError.OK) return ret;
			// Written with WriteU32 and read back with ReadU32, so its width must stay 32 bits on
			// both sides.
			if((ret = writer.WriteU32(is_click)) != MetaIoError.OK) return ret;
			return ret;
	}
	public override MetaIoError read(IDataReader reader) {
		MetaIoError ret = MetaIoError.OK;
		ret = reader.BeginArray();
		if(ret != MetaIoError.OK) return ret != MetaIoError.NO_ITEM ? ret : MetaIoError.INVALID;
		ret = readFields(reader);
		if(ret != MetaIoError.OK) return ret;
			ret = reader.EndArray();
		if(ret != MetaIoError.OK) return ret;
			return ret;
	}
	public override MetaIoError readFields(IDataReader reader) {
		MetaIoError ret = MetaIoError.OK;
		reset();
			if((ret = base.readFields(reader)) != MetaIoError.OK) return ret;
			{
				float v = (float)0f;
				if((ret = reader.ReadFloat(ref v)) != MetaIoError.OK) {
					MetaHelper.LogError("Failed read 'Script_GoldSentinel.threshold', " + ret);
					return ret;
				}
				threshold = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)v;
			}
			// Read straight into the field by ref rather than through a local as the floats are.
			if((ret = reader.ReadU32(ref is_click)) != MetaIoError.OK) {
				MetaHelper.LogError("Failed read 'Script_GoldSentinel.is_click', " + ret);
				return ret;
			}
			return ret;
	}
	/// <summary>
	/// Counts threshold and is_click.
	/// </summary>
	public override int getFieldsCount() {return 2;}
    }
    /// <summary>
    /// Holds two floats, threshold and threshold_rel, and an unsigned value is_percent, all
    /// defaulting to 0.
    /// </summary>
    public class Script_DamageSentinel : ScriptBase , IMetaStruct {
	public Script_DamageSentinel():base(){}
	new public static uint STATIC_CLASS_ID = 243798823;
	new public uint CLASS_ID() { return 243798823U; }
	new public string CLASS_NAME() { return "Script_DamageSentinel"; }
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat threshold = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0f;
	public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat threshold_rel = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0f;
	/// <summary>
	/// A plain uint that starts at 0 and is set to 0 again by reset.
	/// </summary>
	public uint is_percent;
	new public void reset() { base.reset();
		threshold = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0f;
		threshold_rel = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)0f;
		is_percent = 0;
	}
	public override void copy(IMetaStruct other) {
		copyFrom((Script_DamageSentinel)other);
	}
	public void copyFrom(Script_DamageSentinel other) {
		reset();
		base.copyFrom(other);
		// All three fields are copied after base.copyFrom, in the same order as they are
		// serialized.
		threshold = other.threshold;
		threshold_rel = other.threshold_rel;
		is_percent = other.is_percent;
	}
	public override IMetaStruct clone() {Script_DamageSentinel ret = new Script_DamageSentinel(); ret.copy(this); return ret; }
	public override MetaIoError write(IDataWriter writer) {
		MetaIoError ret = writer.BeginArray(getFieldsCount());
		if(ret != MetaIoError.OK) return ret;
		ret = writeFields(writer);
		if(ret != MetaIoError.OK) return ret;
			return writer.EndArray();
	}
	public override MetaIoError writeFields(IDataWriter writer) {
		MetaIoError ret = MetaIoError.OK;
			if((ret = base.writeFields(writer)) != MetaIoError.OK) return ret;
			// Written as threshold, threshold_rel, then is_percent; readFields consumes them in
			// this order.
			if((ret = writer.WriteFloat((float)threshold)) != MetaIoError.OK) return ret;
			if((ret = writer.WriteFloat((float)threshold_rel)) != MetaIoError.OK) return ret;
			if((ret = writer.WriteU32(is_percent)) != MetaIoError.OK) return ret;
			return ret;
	}
	public override MetaIoError read(IDataReader reader) {
		MetaIoError ret = MetaIoError.OK;
		ret = reader.BeginArray();
		if(ret != MetaIoError.OK) return ret != MetaIoError.NO_ITEM ? ret : MetaIoError.INVALID;
		ret = readFields(reader);
		if(ret != MetaIoError.OK) return ret;
			ret = reader.EndArray();
		if(ret != MetaIoError.OK) return ret;
			return ret;
	}
	public override MetaIoError readFields(IDataReader reader) {
		MetaIoError ret = MetaIoError.OK;
		reset();
			if((ret = base.readFields(reader)) != MetaIoError.OK) return ret;
			{
				float v = (float)0f;
				if((ret = reader.ReadFloat(ref v)) != MetaIoError.OK) {
					MetaHelper.LogError("Failed read 'Script_DamageSentinel.threshold', " + ret);
					return ret;
				}
				threshold = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)v;
			}
			{
				float v = (float)0f;
				// Reaching this read means threshold has already been assigned; a failure here
				// leaves threshold_rel and is_percent at 0.
				if((ret = reader.ReadFloat(ref v)) != MetaIoError.OK) {
					MetaHelper.LogError("Failed read 'Script_DamageSentinel.threshold_rel', " + ret);
					return ret;
				}
				threshold_rel = (CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat)v;
			}
			// is_percent is read by ref into the field, like is_click in Script_GoldSentinel.
			if((ret = reader.ReadU32(ref is_percent)) != MetaIoError.OK) {
				MetaHelper.LogError("Failed read 'Script_DamageSentinel.is_percent', " + ret);
				return ret;
			}
			return ret;
	}
	/// <summary>
	/// Counts threshold, threshold_rel and is_percent.
	/// </summary>
	public override int getFieldsCount() {return 3;}
    }
}
