/*
 * Defines twelve ScriptBase subclasses that hold settings for unit scripts. Each one can reset,
 * copy, clone and serialize itself through IDataWriter and IDataReader. Every class follows the
 * same path: write opens an array sized by getFieldsCount, writeFields emits the base class's
 * fields and then this class's own fields in declaration order, and read/readFields consume them
 * back in that same order after resetting to defaults. copy and clone both go through copyFrom,
 * which resets the object before copying into it. Every I/O method stops at the first non-OK
 * MetaIoError and returns it, so a failed read leaves earlier fields filled and later ones at
 * their reset defaults.
 */
using CodeStage.AntiCheat.ObscuredTypes;
namespace game {
	/// <summary>
	/// Holds one ConfTarget whose type reset sets to EnumTargetType.TARGET; it is serialized as the
	/// base fields followed by that target.
	/// </summary>
	public class Script_UnitSetTarget : ScriptBase, IMetaStruct {
		public Script_UnitSetTarget() {}
		/// <summary>
		/// Public static counterpart of the value CLASS_ID returns; the two are separate literals,
		/// so a change to one must be made to the other as well.
		/// </summary>
		public static uint STATIC_CLASS_ID = ( uint )195134546;
		public uint CLASS_ID() {
			return ( uint )195134546;
		}
		public string CLASS_NAME() {
			return "Script_UnitSetTarget";
		}

		/// <summary>
		/// The constructor is empty and does not call reset, so a new instance keeps
		/// default(ConfTarget) here until reset, copyFrom or readFields runs.
		/// </summary>
		public ConfTarget target = default(ConfTarget);
		/// <summary>
		/// The type assignment comes after target.reset so that call cannot overwrite the TARGET
		/// default with its own value.
		/// </summary>
		public void reset() {
			
			base.reset();
			target.reset();
			target.type = EnumTargetType.TARGET; //枚举类型要有默认值
		
			
		}

		/// <summary>
		/// Casts to this class, so passing any other IMetaStruct type throws InvalidCastException;
		/// the actual work happens in copyFrom.
		/// </summary>
		public override void copy(IMetaStruct other) {
			this.copyFrom((Script_UnitSetTarget)other);
		}
		
		/// <summary>
		/// Resets first, so the object starts from defaults, then copies the base fields and the
		/// target through ConfTarget.copyFrom.
		/// </summary>
		public void copyFrom(Script_UnitSetTarget other) {
			this.reset();
			base.copyFrom(other);
			target.copyFrom(other.target);
			
		}

		/// <summary>
		/// Builds a new instance and fills it through copy, so the clone passes through reset and
		/// copyFrom instead of a memberwise copy.
		/// </summary>
		public override IMetaStruct clone() {
			Script_UnitSetTarget ret = new Script_UnitSetTarget();
			ret.copy(this);
			return ret;
		}
	
		/// <summary>
		/// Wraps the fields in one array: BeginArray with getFieldsCount, then the fields, then
		/// EndArray. Any non-OK step is returned at once and EndArray is skipped.
		/// </summary>
		public override MetaIoError write( IDataWriter writer ) {
			MetaIoError ret = writer.BeginArray(this.getFieldsCount());
			if ( ret != MetaIoError.OK ) {
				return ret;
			}
			ret = this.writeFields(writer);
			if ( ret != MetaIoError.OK ) {
				return ret;
			}
			return writer.EndArray();
		}
		/// <summary>
		/// The order here is the wire layout: base fields, then target. readFields consumes them in
		/// the same order, so the two methods must change together.
		/// </summary>
		public override MetaIoError writeFields(IDataWriter writer) {
			MetaIoError ret = MetaIoError.OK;
			
			if ( (ret = base.writeFields(writer)) != MetaIoError.OK ) {
				return ret;
			}
			if ( (ret = target.write(writer)) != MetaIoError.OK ) {
				return ret;
			}
			
			
			return ret;
		}
			
		/// <summary>
		/// A BeginArray result of ARRAY_NOT_ENOUGH is handed to the caller as ARRAY_TOO_LONG; every
		/// other error passes through unchanged. EndArray runs only after all fields are read.
		/// </summary>
		public override MetaIoError read( IDataReader reader ) {
			MetaIoError ret = MetaIoError.OK;
			ret = reader.BeginArray();
			if ( ret != MetaIoError.OK ) {
				return ret == MetaIoError.ARRAY_NOT_ENOUGH ? MetaIoError.ARRAY_TOO_LONG : ret;
			}
			ret = this.readFields(reader);
			if ( ret != MetaIoError.OK ) {
				return ret;
			}
			ret = reader.EndArray();
			if ( ret != MetaIoError.OK ) {
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// Resets before reading so anything left unread after an early failure keeps its default.
		/// A failure in base.readFields is returned without logging here, while a failed target
		/// read is logged with the field name.
		/// </summary>
		public override MetaIoError readFields(IDataReader reader) {
			MetaIoError ret = MetaIoError.OK;
			this.reset();
			
            if ((ret = base.readFields(reader)) != MetaIoError.OK) {
                return ret;
            }
            if ((ret = target.read(reader)) != MetaIoError.OK) {
                MetaHelper.LogError("Failed read 'Script_UnitSetTarget.target', " + ret);
                return ret;
            }
			

			return ret;
		}

		/// <summary>
		/// Counts only the field declared in this class (target); this is the size write passes to
		/// BeginArray.
		/// </summary>
		public override int getFieldsCount() {
			return 1;
		}

		#region Custom Code
        #endregion
    }

    /// <summary>
    /// Has the same shape as Script_UnitSetTarget: one ConfTarget whose type defaults to TARGET,
    /// its own identifier, and the same reset, copy and I/O path.
    /// </summary>
    public class Script_TargetIsMe : ScriptBase, IMetaStruct {
		public Script_TargetIsMe() {}
		/// <summary>
		/// CLASS_ID repeats this literal instead of reading the field, so both must be kept equal.
		/// </summary>
		public static uint STATIC_CLASS_ID = ( uint )218657256;
		public uint CLASS_ID() {
			return ( uint )218657256;
		}
		public string CLASS_NAME() {
			return "Script_TargetIsMe";
		}

		/// <summary>
		/// Left at default(ConfTarget) by the empty constructor; only reset, copyFrom or readFields
		/// puts it in its TARGET default state.
		/// </summary>
		public ConfTarget target = default(ConfTarget);
		public void reset() {
			
			base.reset();
			target.reset();
			// Set after target.reset so that call cannot replace the default type.
			target.type = EnumTargetType.TARGET; //枚举类型要有默认值
		
			
		}

		/// <summary>
		/// Accepts only a Script_TargetIsMe or a subclass; any other type fails the cast before
		/// copyFrom runs.
		/// </summary>
		public override void copy(IMetaStruct other) {
			this.copyFrom((Script_TargetIsMe)other);
		}
		
		/// <summary>
		/// Reset comes first, so the copied target lands on a fully defaulted object.
		/// </summary>
		public void copyFrom(Script_TargetIsMe other) {
			this.reset();
			base.copyFrom(other);
			target.copyFrom(other.target);
			
		}

		public override IMetaStruct clone() {
			Script_TargetIsMe ret = new Script_TargetIsMe();
			ret.copy(this);
			return ret;
		}
	
		public override MetaIoError write( IDataWriter writer ) {
			MetaIoError ret = writer.BeginArray(this.getFieldsCount());
			if ( ret != MetaIoError.OK ) {
				return ret;
			}
			ret = this.writeFields(writer);
			if ( ret != MetaIoError.OK ) {
				return ret;
			}
			return writer.EndArray();
		}
		/// <summary>
		/// Writes the base fields, then target, matching the order readFields expects.
		/// </summary>
		public override MetaIoError writeFields(IDataWriter writer) {
			MetaIoError ret = MetaIoError.OK;
			
			if ( (ret = base.writeFields(writer)) != MetaIoError.OK ) {
				return ret;
			}
			if ( (ret = target.write(writer)) != MetaIoError.OK ) {
				return ret;
			}
			
			
			return ret;
		}
			
		/// <summary>
		/// Same array handling as the other classes: ARRAY_NOT_ENOUGH from BeginArray is returned
		/// as ARRAY_TOO_LONG.
		/// </summary>
		public override MetaIoError read( IDataReader reader ) {
			MetaIoError ret = MetaIoError.OK;
			ret = reader.BeginArray();
			if ( ret != MetaIoError.OK ) {
				return ret == MetaIoError.ARRAY_NOT_ENOUGH ? MetaIoError.ARRAY_TOO_LONG : ret;
			}
			ret = this.readFields(reader);
			if ( ret != MetaIoError.OK ) {
				return ret;
			}
			ret = reader.EndArray();
			if ( ret != MetaIoError.OK ) {
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// On a failed target read the error is logged and returned, and target holds whatever
		/// ConfTarget.read left in it after reset.
		/// </summary>
		public override MetaIoError readFields(IDataReader reader) {
			MetaIoError ret = MetaIoError.OK;
			this.reset();
			
            if ((ret = base.readFields(reader)) != MetaIoError.OK) {
                return ret;
            }
            if ((ret = target.read(reader)) != MetaIoError.OK) {
                MetaHelper.LogError("Failed read 'Script_TargetIsMe.target', " + ret);
                return ret;
            }
			

			return ret;
		}

		/// <summary>
		/// One field of its own; base fields are not counted.
		/// </summary>
		public override int getFieldsCount() {
			return 1;
		}

		#region Custom Code
        #endregion
    }

    /// <summary>
    /// Holds two ConfTargets, from and to. reset gives to a SELF type and leaves from with whatever
    /// ConfTarget.reset sets. Both are serialized in that order after the base fields.
    /// </summary>
    public class Script_CopyUnitTarget : ScriptBase, IMetaStruct {
		public Script_CopyUnitTarget() {}
		public static uint STATIC_CLASS_ID = ( uint )177350562;
		public uint CLASS_ID() {
			return ( uint )177350562;
		}
		public string CLASS_NAME() {
			return "Script_CopyUnitTarget";
		}

		/// <summary>
		/// Read and written before to; unlike to, reset gives it no explicit type.
		/// </summary>
		public ConfTarget from = default(ConfTarget);
		/// <summary>
		/// Defaults to EnumTargetType.SELF through reset.
		/// </summary>
		public ConfTarget to = default(ConfTarget);
		/// <summary>
		/// Only to gets a type override, and it is applied after to.reset so it is not overwritten.
		/// </summary>
		public void reset() {
			
			base.reset();
			from.reset();
			to.reset();
			to.type = EnumTargetType.SELF; //枚举类型要有默认值
		
			
		}

		public override void copy(IMetaStruct other) {
			this.copyFrom((Script_CopyUnitTarget)other);
		}
		
		/// <summary>
		/// Copies from before to after the reset and the base copy; each uses ConfTarget.copyFrom.
		/// </summary>
		public void copyFrom(Script_CopyUnitTarget other) {
			this.reset();
			base.copyFrom(other);
			from.copyFrom(other.from);
			to.copyFrom(other.to);
			
		}

		public override IMetaStruct clone() {
			Script_CopyUnitTarget ret = new Script_CopyUnitTarget();
			ret.copy(this);
			return ret;
		}
	
		public override MetaIoError write( IDataWriter writer ) {
			MetaIoError ret = writer.BeginArray(this.getFieldsCount());
			if ( ret != MetaIoError.OK ) {
				return ret;
			}
			ret = this.writeFields(writer);
			if ( ret != MetaIoError.OK ) {
				return ret;
			}
			return writer.EndArray();
		}
		/// <summary>
		/// Writes the base fields, then from, then to. Swapping the two writes would make
		/// readFields load each target into the other field.
		/// </summary>
		public override MetaIoError writeFields(IDataWriter writer) {
			MetaIoError ret = MetaIoError.OK;
			
			if ( (ret = base.writeFields(writer)) != MetaIoError.OK ) {
				return ret;
			}
			if ( (ret = from.write(writer)) != MetaIoError.OK ) {
				return ret;
			}
			if ( (ret = to.write(writer)) != MetaIoError.OK ) {
				return ret;
			}
			
			
			return ret;
		}
			
		public override MetaIoError read( IDataReader reader ) {
			MetaIoError ret = MetaIoError.OK;
			ret = reader.BeginArray();
			if ( ret != MetaIoError.OK ) {
				return ret == MetaIoError.ARRAY_NOT_ENOUGH ? MetaIoError.ARRAY_TOO_LONG : ret;
			}
			ret = this.readFields(reader);
			if ( ret != MetaIoError.OK ) {
				return ret;
			}
			ret = reader.EndArray();
			if ( ret != MetaIoError.OK ) {
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// If from fails to read, the method returns before to is read, so to keeps its SELF
		/// default from reset.
		/// </summary>
		public override MetaIoError readFields(IDataReader reader) {
			MetaIoError ret = MetaIoError.OK;
			this.reset();
			
            if ((ret = base.readFields(reader)) != MetaIoError.OK) {
                return ret;
            }
            if ((ret = from.read(reader)) != MetaIoError.OK) {
                MetaHelper.LogError("Failed read 'Script_CopyUnitTarget.from', " + ret);
                return ret;
            }
            if ((ret = to.read(reader)) != MetaIoError.OK) {
                MetaHelper.LogError("Failed read 'Script_CopyUnitTarget.to', " + ret);
                return ret;
            }
			

			return ret;
		}

		/// <summary>
		/// Two: from and to, with base fields excluded.
		/// </summary>
		public override int getFieldsCount() {
			return 2;
		}

		#region Custom Code
        #endregion
    }

    /// <summary>
    /// Declares no fields of its own, so every value lives in ScriptBase. Its array is opened with
    /// a count of 0 and holds only what base.writeFields emits.
    /// </summary>
    public class Script_IsInBattleMode : ScriptBase, IMetaStruct {
		public Script_IsInBattleMode() {}
		public static uint STATIC_CLASS_ID = ( uint )226084227;
		public uint CLASS_ID() {
			return ( uint )226084227;
		}
		public string CLASS_NAME() {
			return "Script_IsInBattleMode";
		}

		/// <summary>
		/// Only the base state needs restoring because there are no local fields.
		/// </summary>
		public void reset() {
			
			base.reset();
			
		
			
		}

		public override void copy(IMetaStruct other) {
			this.copyFrom((Script_IsInBattleMode)other);
		}
		
		/// <summary>
		/// Reset and base copy only; there is nothing else to copy.
		/// </summary>
		public void copyFrom(Script_IsInBattleMode other) {
			this.reset();
			base.copyFrom(other);
			
		}

		public override IMetaStruct clone() {
			Script_IsInBattleMode ret = new Script_IsInBattleMode();
			ret.copy(this);
			return ret;
		}
	
		/// <summary>
		/// BeginArray receives 0 from getFieldsCount even though base.writeFields may still emit
		/// data inside the array.
		/// </summary>
		public override MetaIoError write( IDataWriter writer ) {
			MetaIoError ret = writer.BeginArray(this.getFieldsCount());
			if ( ret != MetaIoError.OK ) {
				return ret;
			}
			ret = this.writeFields(writer);
			if ( ret != MetaIoError.OK ) {
				return ret;
			}
			return writer.EndArray();
		}
		/// <summary>
		/// Delegates entirely to base.writeFields.
		/// </summary>
		public override MetaIoError writeFields(IDataWriter writer) {
			MetaIoError ret = MetaIoError.OK;
			
			if ( (ret = base.writeFields(writer)) != MetaIoError.OK ) {
				return ret;
			}
			
			
			return ret;
		}
			
		/// <summary>
		/// The ARRAY_NOT_ENOUGH to ARRAY_TOO_LONG mapping applies here too.
		/// </summary>
		public override MetaIoError read( IDataReader reader ) {
			MetaIoError ret = MetaIoError.OK;
			ret = reader.BeginArray();
			if ( ret != MetaIoError.OK ) {
				return ret == MetaIoError.ARRAY_NOT_ENOUGH ? MetaIoError.ARRAY_TOO_LONG : ret;
			}
			ret = this.readFields(reader);
			if ( ret != MetaIoError.OK ) {
				return ret;
			}
			ret = reader.EndArray();
			if ( ret != MetaIoError.OK ) {
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// Reset followed by the base read; a base failure is returned unlogged.
		/// </summary>
		public override MetaIoError readFields(IDataReader reader) {
			MetaIoError ret = MetaIoError.OK;
			this.reset();
			
            if ((ret = base.readFields(reader)) != MetaIoError.OK) {
                return ret;
            }
			

			return ret;
		}

		/// <summary>
		/// Zero because the class adds no fields.
		/// </summary>
		public override int getFieldsCount() {
			return 0;
		}

		#region Custom Code
        #endregion
    }

    /// <summary>
    /// Holds a SELF-defaulted ConfTarget, a uint partially that defaults to 0 and an ObscuredFloat
    /// size_coeff that defaults to 1, serialized in that order after the base fields.
    /// </summary>
    public class Script_IsInView : ScriptBase, IMetaStruct {
		public Script_IsInView() {}
		public static uint STATIC_CLASS_ID = ( uint )20913130;
		public uint CLASS_ID() {
			return ( uint )20913130;
		}
		public string CLASS_NAME() {
			return "Script_IsInView";
		}

		public ConfTarget target = default(ConfTarget);
		/// <summary>
		/// Neither reset nor readFields checks the 0-100 range, so any uint read from data is
		/// stored as is.
		/// </summary>
		public uint partially = 0; //0-100 如果不为0，仅仅渲染出人物总体积的百分之多少，就返回true
		/// <summary>
		/// ObscuredFloat from the CodeStage Anti-Cheat Toolkit converts implicitly to and from
		/// float; that conversion is how 1f is assigned and how WriteFloat receives the value. The
		/// 0-1 range is not checked here.
		/// </summary>
		public ObscuredFloat size_coeff = 1f; //0-1之间。作用于渲染体积
		/// <summary>
		/// The field initializers already give 0 and 1f, but reset restores them after earlier
		/// reads or copies and also sets the target type, which the constructor does not.
		/// </summary>
		public void reset() {
			
			base.reset();
			target.reset();
			target.type = EnumTargetType.SELF; //枚举类型要有默认值
		
			partially = 0;
			size_coeff = 1f;
		}

		public override void copy(IMetaStruct other) {
			this.copyFrom((Script_IsInView)other);
		}
		
		/// <summary>
		/// After reset, copies the target through ConfTarget.copyFrom and assigns the two scalar
		/// values directly.
		/// </summary>
		public void copyFrom(Script_IsInView other) {
			this.reset();
			base.copyFrom(other);
			target.copyFrom(other.target);
			partially = other.partially;
			size_coeff = other.size_coeff;
		}

		public override IMetaStruct clone() {
			Script_IsInView ret = new Script_IsInView();
			ret.copy(this);
			return ret;
		}
	
		public override MetaIoError write( IDataWriter writer ) {
			MetaIoError ret = writer.BeginArray(this.getFieldsCount());
			if ( ret != MetaIoError.OK ) {
				return ret;
			}
			ret = this.writeFields(writer);
			if ( ret != MetaIoError.OK ) {
				return ret;
			}
			return writer.EndArray();
		}
		/// <summary>
		/// Layout: base fields, target, partially as an unsigned 32-bit value, then size_coeff as a
		/// float.
		/// </summary>
		public override MetaIoError writeFields(IDataWriter writer) {
			MetaIoError ret = MetaIoError.OK;
			
			if ( (ret = base.writeFields(writer)) != MetaIoError.OK ) {
				return ret;
			}
			if ( (ret = target.write(writer)) != MetaIoError.OK ) {
				return ret;
			}
			
			if ( (ret = writer.WriteU32(this.partially)) != MetaIoError.OK ) {
				return ret;
			}
			if ( (ret = writer.WriteFloat(this.size_coeff)) != MetaIoError.OK ) {
				return ret;
			}
			
			return ret;
		}
			
		public override MetaIoError read( IDataReader reader ) {
			MetaIoError ret = MetaIoError.OK;
			ret = reader.BeginArray();
			if ( ret != MetaIoError.OK ) {
				return ret == MetaIoError.ARRAY_NOT_ENOUGH ? MetaIoError.ARRAY_TOO_LONG : ret;
			}
			ret = this.readFields(reader);
			if ( ret != MetaIoError.OK ) {
				return ret;
			}
			ret = reader.EndArray();
			if ( ret != MetaIoError.OK ) {
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// Reads in the same order writeFields writes. Each failure is logged with the field name,
		/// and the fields after it keep their reset values.
		/// </summary>
		public override MetaIoError readFields(IDataReader reader) {
			MetaIoError ret = MetaIoError.OK;
			this.reset();
			if ( (ret = base.readFields(reader)) != MetaIoError.OK ) {
				return ret;
			}
            if ((ret = target.read(reader)) != MetaIoError.OK) {
                MetaHelper.LogError("Failed read 'Script_IsInView.target', " + ret);
                return ret;
            }
			
            // ReadU32 writes straight into the field through ref, so a partial failure leaves
            // whatever the reader put there.
            if ((ret = reader.ReadU32(ref this.partially)) != MetaIoError.OK) {
                MetaHelper.LogError("Failed read 'Script_IsInView.partially', " + ret);
                return ret;
            }

            // ReadFloat takes a ref float, which cannot point into an ObscuredFloat field, so the
            // value is read into this local first. If the read fails, size_coeff stays at 1f from
            // reset.
            float __size_coeff = 0;
            if ((ret = reader.ReadFloat(ref __size_coeff)) != MetaIoError.OK) {
                MetaHelper.LogError("Failed read 'Script_IsInView.size_coeff', " + ret);
                return ret;
            }
            size_coeff = __size_coeff;
            return ret;
		}

		/// <summary>
		/// Three: target, partially and size_coeff.
		/// </summary>
		public override int getFieldsCount() {
			return 3;
		}

		#region Custom Code
        #endregion
    }

    /// <summary>
    /// Has the same shape as Script_UnitSetTarget: one ConfTarget whose type defaults to TARGET,
    /// serialized after the base fields.
    /// </summary>
    public class Script_TargetIsValid : ScriptBase, IMetaStruct {
		public Script_TargetIsValid() {}
		public static uint STATIC_CLASS_ID = ( uint )120647261;
		public uint CLASS_ID() {
			return ( uint )120647261;
		}
		public string CLASS_NAME() {
			return "Script_TargetIsValid";
		}

		/// <summary>
		/// Stays at default(ConfTarget) until reset runs; the constructor does not call it.
		/// </summary>
		public ConfTarget target = default(ConfTarget);
		public void reset() {
			
			base.reset();
			target.reset();
			// Assigned after target.reset so that call cannot overwrite it.
			target.type = EnumTargetType.TARGET; //枚举类型要有默认值
		
			
		}

		public override void copy(IMetaStruct other) {
			this.copyFrom((Script_TargetIsValid)other);
		}
		
		/// <summary>
		/// Reset, base copy, then the target copy, in the same order the other classes use.
		/// </summary>
		public void copyFrom(Script_TargetIsValid other) {
			this.reset();
			base.copyFrom(other);
			target.copyFrom(other.target);
			
		}

		public override IMetaStruct clone() {
			Script_TargetIsValid ret = new Script_TargetIsValid();
			ret.copy(this);
			return ret;
		}
	
		public override MetaIoError write( IDataWriter writer ) {
			MetaIoError ret = writer.BeginArray(this.getFieldsCount());
			if ( ret != MetaIoError.OK ) {
				return ret;
			}
			ret = this.writeFields(writer);
			if ( ret != MetaIoError.OK ) {
				return ret;
			}
			return writer.EndArray();
		}
		/// <summary>
		/// Writes the base fields, then target; readFields depends on this order.
		/// </summary>
		public override MetaIoError writeFields(IDataWriter writer) {
			MetaIoError ret = MetaIoError.OK;
			
			if ( (ret = base.writeFields(writer)) != MetaIoError.OK ) {
				return ret;
			}
			if ( (ret = target.write(writer)) != MetaIoError.OK ) {
				return ret;
			}
			
			
			return ret;
		}
			
		/// <summary>
		/// Returns ARRAY_TOO_LONG when BeginArray reports ARRAY_NOT_ENOUGH and stops before
		/// readFields.
		/// </summary>
		public override MetaIoError read( IDataReader reader ) {
			MetaIoError ret = MetaIoError.OK;
			ret = reader.BeginArray();
			if ( ret != MetaIoError.OK ) {
				return ret == MetaIoError.ARRAY_NOT_ENOUGH ? MetaIoError.ARRAY_TOO_LONG : ret;
			}
			ret = this.readFields(reader);
			if ( ret != MetaIoError.OK ) {
				return ret;
			}
			ret = reader.EndArray();
			if ( ret != MetaIoError.OK ) {
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// Logs and returns a failed target read; base failures are returned without a log entry.
		/// </summary>
		public override MetaIoError readFields(IDataReader reader) {
			MetaIoError ret = MetaIoError.OK;
			this.reset();
			
            if ((ret = base.readFields(reader)) != MetaIoError.OK) {
                return ret;
            }
            if ((ret = target.read(reader)) != MetaIoError.OK) {
                MetaHelper.LogError("Failed read 'Script_TargetIsValid.target', " + ret);
                return ret;
            }
			

			return ret;
		}

		/// <summary>
		/// One local field; base fields excluded.
		/// </summary>
		public override int getFieldsCount() {
			return 1;
		}

		#region Custom Code
        #endregion
    }

    /// <summary>
    /// Adds a single byte, by_my_target, after the base fields.
    /// </summary>
    public class Script_IsBeingAttacked : ScriptBase, IMetaStruct {
		public Script_IsBeingAttacked() {}
		public static uint STATIC_CLASS_ID = ( uint )266122138;
		public uint CLASS_ID() {
			return ( uint )266122138;
		}
		public string CLASS_NAME() {
			return "Script_IsBeingAttacked";
		}

		/// <summary>
		/// Stored and serialized as a full byte through WriteU8 and ReadU8, so any value from 0 to
		/// 255 is written and read back unchanged; reset sets it to 0.
		/// </summary>
		public byte by_my_target = 0;
		/// <summary>
		/// Restores the base state and sets the byte back to 0.
		/// </summary>
		public void reset() {
			
			base.reset();
			by_my_target = 0;
		
		}

		public override void copy(IMetaStruct other) {
			this.copyFrom((Script_IsBeingAttacked)other);
		}
		
		/// <summary>
		/// A direct value copy of the byte after reset and the base copy.
		/// </summary>
		public void copyFrom(Script_IsBeingAttacked other) {
			this.reset();
			base.copyFrom(other);
			by_my_target = other.by_my_target;
		}

		public override IMetaStruct clone() {
			Script_IsBeingAttacked ret = new Script_IsBeingAttacked();
			ret.copy(this);
			return ret;
		}
	
		public override MetaIoError write( IDataWriter writer ) {
			MetaIoError ret = writer.BeginArray(this.getFieldsCount());
			if ( ret != MetaIoError.OK ) {
				return ret;
			}
			ret = this.writeFields(writer);
			if ( ret != MetaIoError.OK ) {
				return ret;
			}
			return writer.EndArray();
		}
		/// <summary>
		/// Layout: base fields, then one unsigned 8-bit value.
		/// </summary>
		public override MetaIoError writeFields(IDataWriter writer) {
			MetaIoError ret = MetaIoError.OK;
			
			if ( (ret = base.writeFields(writer)) != MetaIoError.OK ) {
				return ret;
			}
			if ( (ret = writer.WriteU8(this.by_my_target)) != MetaIoError.OK ) {
				return ret;
			}
			
			return ret;
		}
			
		public override MetaIoError read( IDataReader reader ) {
			MetaIoError ret = MetaIoError.OK;
			ret = reader.BeginArray();
			if ( ret != MetaIoError.OK ) {
				return ret == MetaIoError.ARRAY_NOT_ENOUGH ? MetaIoError.ARRAY_TOO_LONG : ret;
			}
			ret = this.readFields(reader);
			if ( ret != MetaIoError.OK ) {
				return ret;
			}
			ret = reader.EndArray();
			if ( ret != MetaIoError.OK ) {
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// ReadU8 writes into the field by ref; on failure the error is logged and returned.
		/// </summary>
		public override MetaIoError readFields(IDataReader reader) {
			MetaIoError ret = MetaIoError.OK;
			this.reset();
			if ( (ret = base.readFields(reader)) != MetaIoError.OK ) {
				return ret;
			}
            if ((ret = reader.ReadU8(ref this.by_my_target)) != MetaIoError.OK) {
                MetaHelper.LogError("Failed read 'Script_IsBeingAttacked.by_my_target', " + ret);
                return ret;
            }
            return ret;
		}

		/// <summary>
		/// One: by_my_target.
		/// </summary>
		public override int getFieldsCount() {
			return 1;
		}

		#region Custom Code
        #endregion
    }

    /// <summary>
    /// Declares no fields, so it serializes as a zero-count array holding only the base fields.
    /// </summary>
    public class Script_WaitBeingAttacked : ScriptBase, IMetaStruct {
		public Script_WaitBeingAttacked() {}
		public static uint STATIC_CLASS_ID = ( uint )249805294;
		public uint CLASS_ID() {
			return ( uint )249805294;
		}
		public string CLASS_NAME() {
			return "Script_WaitBeingAttacked";
		}

		/// <summary>
		/// Only base.reset runs.
		/// </summary>
		public void reset() {
			
			base.reset();
			
		
			
		}

		public override void copy(IMetaStruct other) {
			this.copyFrom((Script_WaitBeingAttacked)other);
		}
		
		/// <summary>
		/// Copies only the base state after resetting.
		/// </summary>
		public void copyFrom(Script_WaitBeingAttacked other) {
			this.reset();
			base.copyFrom(other);
			
		}

		public override IMetaStruct clone() {
			Script_WaitBeingAttacked ret = new Script_WaitBeingAttacked();
			ret.copy(this);
			return ret;
		}
	
		public override MetaIoError write( IDataWriter writer ) {
			MetaIoError ret = writer.BeginArray(this.getFieldsCount());
			if ( ret != MetaIoError.OK ) {
				return ret;
			}
			ret = this.writeFields(writer);
			if ( ret != MetaIoError.OK ) {
				return ret;
			}
			return writer.EndArray();
		}
		/// <summary>
		/// Nothing beyond base.writeFields.
		/// </summary>
		public override MetaIoError writeFields(IDataWriter writer) {
			MetaIoError ret = MetaIoError.OK;
			
			if ( (ret = base.writeFields(writer)) != MetaIoError.OK ) {
				return ret;
			}
			
			
			return ret;
		}
			
		/// <summary>
		/// The ARRAY_NOT_ENOUGH result is again returned as ARRAY_TOO_LONG.
		/// </summary>
		public override MetaIoError read( IDataReader reader ) {
			MetaIoError ret = MetaIoError.OK;
			ret = reader.BeginArray();
			if ( ret != MetaIoError.OK ) {
				return ret == MetaIoError.ARRAY_NOT_ENOUGH ? MetaIoError.ARRAY_TOO_LONG : ret;
			}
			ret = this.readFields(reader);
			if ( ret != MetaIoError.OK ) {
				return ret;
			}
			ret = reader.EndArray();
			if ( ret != MetaIoError.OK ) {
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// Reset plus the base read; there is nothing local to read.
		/// </summary>
		public override MetaIoError readFields(IDataReader reader) {
			MetaIoError ret = MetaIoError.OK;
			this.reset();
			
            if ((ret = base.readFields(reader)) != MetaIoError.OK) {
                return ret;
            }
			

			return ret;
		}

		/// <summary>
		/// Zero because the class adds no fields.
		/// </summary>
		public override int getFieldsCount() {
			return 0;
		}

		#region Custom Code
        #endregion
    }

    /// <summary>
    /// Carries no data of its own, so reset, copy and I/O all reduce to the ScriptBase versions.
    /// </summary>
    public class Script_CheckAttackStreak : ScriptBase, IMetaStruct {
		public Script_CheckAttackStreak() {}
		public static uint STATIC_CLASS_ID = ( uint )115808034;
		public uint CLASS_ID() {
			return ( uint )115808034;
		}
		public string CLASS_NAME() {
			return "Script_CheckAttackStreak";
		}

		public void reset() {
			
			base.reset();
			
		
			
		}

		public override void copy(IMetaStruct other) {
			this.copyFrom((Script_CheckAttackStreak)other);
		}
		
		/// <summary>
		/// Resets, then copies only the base fields.
		/// </summary>
		public void copyFrom(Script_CheckAttackStreak other) {
			this.reset();
			base.copyFrom(other);
			
		}

		public override IMetaStruct clone() {
			Script_CheckAttackStreak ret = new Script_CheckAttackStreak();
			ret.copy(this);
			return ret;
		}
	
		public override MetaIoError write( IDataWriter writer ) {
			MetaIoError ret = writer.BeginArray(this.getFieldsCount());
			if ( ret != MetaIoError.OK ) {
				return ret;
			}
			ret = this.writeFields(writer);
			if ( ret != MetaIoError.OK ) {
				return ret;
			}
			return writer.EndArray();
		}
		/// <summary>
		/// Emits just the base fields inside the array that write opens.
		/// </summary>
		public override MetaIoError writeFields(IDataWriter writer) {
			MetaIoError ret = MetaIoError.OK;
			
			if ( (ret = base.writeFields(writer)) != MetaIoError.OK ) {
				return ret;
			}
			
			
			return ret;
		}
			
		public override MetaIoError read( IDataReader reader ) {
			MetaIoError ret = MetaIoError.OK;
			ret = reader.BeginArray();
			if ( ret != MetaIoError.OK ) {
				return ret == MetaIoError.ARRAY_NOT_ENOUGH ? MetaIoError.ARRAY_TOO_LONG : ret;
			}
			ret = this.readFields(reader);
			if ( ret != MetaIoError.OK ) {
				return ret;
			}
			ret = reader.EndArray();
			if ( ret != MetaIoError.OK ) {
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// A base read failure is returned unlogged.
		/// </summary>
		public override MetaIoError readFields(IDataReader reader) {
			MetaIoError ret = MetaIoError.OK;
			this.reset();
			
            if ((ret = base.readFields(reader)) != MetaIoError.OK) {
                return ret;
            }
			

			return ret;
		}

		/// <summary>
		/// No local fields.
		/// </summary>
		public override int getFieldsCount() {
			return 0;
		}

		#region Custom Code
        #endregion
    }

    /// <summary>
    /// Holds five fields: a ConfAttackSoundFX, a knock_down byte, a prefab_hit string, an
    /// ObscuredFloat multiplier and a ConfRange. They are serialized in that order after the base
    /// fields.
    /// </summary>
    public class Script_UnitMeleeAttack : ScriptBase, IMetaStruct {
		public Script_UnitMeleeAttack() {}
		public static uint STATIC_CLASS_ID = ( uint )107421793;
		public uint CLASS_ID() {
			return ( uint )107421793;
		}
		public string CLASS_NAME() {
			return "Script_UnitMeleeAttack";
		}

		/// <summary>
		/// Reset and copied through ConfAttackSoundFX's own reset and copyFrom, and serialized
		/// through its write and read.
		/// </summary>
		public ConfAttackSoundFX sfx = default(ConfAttackSoundFX);
		/// <summary>
		/// Serialized as one unsigned byte; reset sets it to 0.
		/// </summary>
		public byte knock_down = 0;
		/// <summary>
		/// Starts as string.Empty; copyFrom assigns the other object's string reference, and
		/// ReadString fills it by ref.
		/// </summary>
		public string prefab_hit = string.Empty;
		/// <summary>
		/// Defaults to 1f in both the initializer and reset; it is written through the implicit
		/// float conversion.
		/// </summary>
		public ObscuredFloat multiply_damage = 1f;
		/// <summary>
		/// reset calls fixed_damage.reset and then sets min and max to 0f explicitly.
		/// </summary>
		public ConfRange fixed_damage = default(ConfRange);
		/// <summary>
		/// For fixed_damage, min and max are assigned after its reset so that call cannot override
		/// the 0f values.
		/// </summary>
		public void reset() {
			
			base.reset();
			sfx.reset();
			knock_down = 0;
			prefab_hit = string.Empty;
			multiply_damage = 1f;
			fixed_damage.reset();
			fixed_damage.min = 0f;
			fixed_damage.max = 0f;
		}

		public override void copy(IMetaStruct other) {
			this.copyFrom((Script_UnitMeleeAttack)other);
		}
		
		/// <summary>
		/// Copies all five fields after the reset; the two struct-like members go through their own
		/// copyFrom.
		/// </summary>
		public void copyFrom(Script_UnitMeleeAttack other) {
			this.reset();
			base.copyFrom(other);
			sfx.copyFrom(other.sfx);
			knock_down = other.knock_down;
			prefab_hit = other.prefab_hit;
			multiply_damage = other.multiply_damage;
			fixed_damage.copyFrom(other.fixed_damage);
		}

		public override IMetaStruct clone() {
			Script_UnitMeleeAttack ret = new Script_UnitMeleeAttack();
			ret.copy(this);
			return ret;
		}
	
		public override MetaIoError write( IDataWriter writer ) {
			MetaIoError ret = writer.BeginArray(this.getFieldsCount());
			if ( ret != MetaIoError.OK ) {
				return ret;
			}
			ret = this.writeFields(writer);
			if ( ret != MetaIoError.OK ) {
				return ret;
			}
			return writer.EndArray();
		}
		/// <summary>
		/// Layout: base, sfx, knock_down (U8), prefab_hit (string), multiply_damage (float),
		/// fixed_damage. readFields must follow the same sequence.
		/// </summary>
		public override MetaIoError writeFields(IDataWriter writer) {
			MetaIoError ret = MetaIoError.OK;
			
			if ( (ret = base.writeFields(writer)) != MetaIoError.OK ) {
				return ret;
			}
			if ( (ret = sfx.write(writer)) != MetaIoError.OK ) {
				return ret;
			}
			
			if ( (ret = writer.WriteU8(this.knock_down)) != MetaIoError.OK ) {
				return ret;
			}
			if ( (ret = writer.WriteString(this.prefab_hit)) != MetaIoError.OK ) {
				return ret;
			}
			if ( (ret = writer.WriteFloat(this.multiply_damage)) != MetaIoError.OK ) {
				return ret;
			}
			if ( (ret = fixed_damage.write(writer)) != MetaIoError.OK ) {
				return ret;
			}
			
			return ret;
		}
			
		public override MetaIoError read( IDataReader reader ) {
			MetaIoError ret = MetaIoError.OK;
			ret = reader.BeginArray();
			if ( ret != MetaIoError.OK ) {
				return ret == MetaIoError.ARRAY_NOT_ENOUGH ? MetaIoError.ARRAY_TOO_LONG : ret;
			}
			ret = this.readFields(reader);
			if ( ret != MetaIoError.OK ) {
				return ret;
			}
			ret = reader.EndArray();
			if ( ret != MetaIoError.OK ) {
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// Stops at the first failing field, so on error the later fields keep their reset
		/// defaults, for example a multiplier of 1f and a 0f to 0f range.
		/// </summary>
		public override MetaIoError readFields(IDataReader reader) {
			MetaIoError ret = MetaIoError.OK;
			this.reset();
			if ( (ret = base.readFields(reader)) != MetaIoError.OK ) {
				return ret;
			}
            if ((ret = sfx.read(reader)) != MetaIoError.OK) {
                MetaHelper.LogError("Failed read 'Script_UnitMeleeAttack.sfx', " + ret);
                return ret;
            }
            if ((ret = reader.ReadU8(ref this.knock_down)) != MetaIoError.OK) {
                MetaHelper.LogError("Failed read 'Script_UnitMeleeAttack.knock_down', " + ret);
                return ret;
            }
            if ((ret = reader.ReadString(ref this.prefab_hit)) != MetaIoError.OK) {
                MetaHelper.LogError("Failed read 'Script_UnitMeleeAttack.prefab_hit', " + ret);
                return ret;
            }

            // ReadFloat needs a ref float, so the value is staged in this local before being
            // assigned to the ObscuredFloat field.
            float __multiply_damage = 0;
            if ((ret = reader.ReadFloat(ref __multiply_damage)) != MetaIoError.OK) {
                MetaHelper.LogError("Failed read 'Script_UnitMeleeAttack.multiply_damage', " + ret);
                return ret;
            }
            multiply_damage = __multiply_damage;
            // Read last; if it fails, fixed_damage keeps whatever its read left after the 0f
            // reset.
            if ((ret = fixed_damage.read(reader)) != MetaIoError.OK) {
                MetaHelper.LogError("Failed read 'Script_UnitMeleeAttack.fixed_damage', " + ret);
                return ret;
            }
            return ret;
		}

		/// <summary>
		/// Five: sfx, knock_down, prefab_hit, multiply_damage and fixed_damage.
		/// </summary>
		public override int getFieldsCount() {
			return 5;
		}

		#region Custom Code
        #endregion
    }

    /// <summary>
    /// Declares no fields; its serialized form holds only the base fields in a zero-count array.
    /// </summary>
    public class Script_UnitIsInteractive : ScriptBase, IMetaStruct {
		public Script_UnitIsInteractive() {}
		public static uint STATIC_CLASS_ID = ( uint )211622749;
		public uint CLASS_ID() {
			return ( uint )211622749;
		}
		public string CLASS_NAME() {
			return "Script_UnitIsInteractive";
		}

		public void reset() {
			
			base.reset();
			
		
			
		}

		public override void copy(IMetaStruct other) {
			this.copyFrom((Script_UnitIsInteractive)other);
		}
		
		/// <summary>
		/// Copies only the base state after resetting.
		/// </summary>
		public void copyFrom(Script_UnitIsInteractive other) {
			this.reset();
			base.copyFrom(other);
			
		}

		public override IMetaStruct clone() {
			Script_UnitIsInteractive ret = new Script_UnitIsInteractive();
			ret.copy(this);
			return ret;
		}
	
		public override MetaIoError write( IDataWriter writer ) {
			MetaIoError ret = writer.BeginArray(this.getFieldsCount());
			if ( ret != MetaIoError.OK ) {
				return ret;
			}
			ret = this.writeFields(writer);
			if ( ret != MetaIoError.OK ) {
				return ret;
			}
			return writer.EndArray();
		}
		/// <summary>
		/// Only the base fields are written.
		/// </summary>
		public override MetaIoError writeFields(IDataWriter writer) {
			MetaIoError ret = MetaIoError.OK;
			
			if ( (ret = base.writeFields(writer)) != MetaIoError.OK ) {
				return ret;
			}
			
			
			return ret;
		}
			
		public override MetaIoError read( IDataReader reader ) {
			MetaIoError ret = MetaIoError.OK;
			ret = reader.BeginArray();
			if ( ret != MetaIoError.OK ) {
				return ret == MetaIoError.ARRAY_NOT_ENOUGH ? MetaIoError.ARRAY_TOO_LONG : ret;
			}
			ret = this.readFields(reader);
			if ( ret != MetaIoError.OK ) {
				return ret;
			}
			ret = reader.EndArray();
			if ( ret != MetaIoError.OK ) {
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// Reset followed by the base read, with nothing local to read.
		/// </summary>
		public override MetaIoError readFields(IDataReader reader) {
			MetaIoError ret = MetaIoError.OK;
			this.reset();
			
            if ((ret = base.readFields(reader)) != MetaIoError.OK) {
                return ret;
            }
			

			return ret;
		}

		public override int getFieldsCount() {
			return 0;
		}

		#region Custom Code
        #endregion
    }

    /// <summary>
    /// Declares no fields; reset, copy and I/O all delegate to ScriptBase.
    /// </summary>
    public class Script_UnitIsActive : ScriptBase, IMetaStruct {
		public Script_UnitIsActive() {}
		public static uint STATIC_CLASS_ID = ( uint )90911275;
		public uint CLASS_ID() {
			return ( uint )90911275;
		}
		public string CLASS_NAME() {
			return "Script_UnitIsActive";
		}

		public void reset() {
			
			base.reset();
			
		
			
		}

		public override void copy(IMetaStruct other) {
			this.copyFrom((Script_UnitIsActive)other);
		}
		
		/// <summary>
		/// Copies only the base state after resetting.
		/// </summary>
		public void copyFrom(Script_UnitIsActive other) {
			this.reset();
			base.copyFrom(other);
			
		}

		public override IMetaStruct clone() {
			Script_UnitIsActive ret = new Script_UnitIsActive();
			ret.copy(this);
			return ret;
		}
	
		public override MetaIoError write( IDataWriter writer ) {
			MetaIoError ret = writer.BeginArray(this.getFieldsCount());
			if ( ret != MetaIoError.OK ) {
				return ret;
			}
			ret = this.writeFields(writer);
			if ( ret != MetaIoError.OK ) {
				return ret;
			}
			return writer.EndArray();
		}
		/// <summary>
		/// Only the base fields are written.
		/// </summary>
		public override MetaIoError writeFields(IDataWriter writer) {
			MetaIoError ret = MetaIoError.OK;
			
			if ( (ret = base.writeFields(writer)) != MetaIoError.OK ) {
				return ret;
			}
			
			
			return ret;
		}
			
		public override MetaIoError read( IDataReader reader ) {
			MetaIoError ret = MetaIoError.OK;
			ret = reader.BeginArray();
			if ( ret != MetaIoError.OK ) {
				return ret == MetaIoError.ARRAY_NOT_ENOUGH ? MetaIoError.ARRAY_TOO_LONG : ret;
			}
			ret = this.readFields(reader);
			if ( ret != MetaIoError.OK ) {
				return ret;
			}
			ret = reader.EndArray();
			if ( ret != MetaIoError.OK ) {
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// Reset followed by the base read; a base failure is returned without logging.
		/// </summary>
		public override MetaIoError readFields(IDataReader reader) {
			MetaIoError ret = MetaIoError.OK;
			this.reset();
			
            if ((ret = base.readFields(reader)) != MetaIoError.OK) {
                return ret;
            }
			

			return ret;
		}

		/// <summary>
		/// Zero because the class adds no fields.
		/// </summary>
		public override int getFieldsCount() {
			return 0;
		}

		#region Custom Code
        #endregion
    }

}
