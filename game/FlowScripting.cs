/*
 * Defines flow-script step records that derive from ScriptBase and implement IMetaStruct, each
 * holding a few configuration values and moving them through IDataWriter and IDataReader as one
 * positional array. Every class repeats one pattern: reset restores defaults, copyFrom resets and
 * then copies base fields followed by its own, clone builds a new instance and copies into it, and
 * write wraps writeFields between BeginArray and EndArray sized by getFieldsCount, which read
 * mirrors. Fields carry no names on the wire, so writeFields and readFields must list them in the
 * same order, base fields first. Every serialization call stops at the first error code, and
 * readFields logs failures of the class's own fields through MetaHelper.LogError.
 */
using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
/// <summary>
/// Holds a target, a path string, a recurse value and three ConfVarName entries (var_pos, var_rot,
/// var_scl). Its serialized order is base fields, target, path, recurse, var_pos, var_rot, var_scl.
/// </summary>
public class Script_GetChildTransform : ScriptBase, IMetaStruct {
  /// <summary>
  /// STATIC_CLASS_ID is a mutable static field, while CLASS_ID returns its own literal; the two
  /// hold the same number but are not linked, so a change to one needs the same change to the
  /// other.
  /// </summary>
  public static uint STATIC_CLASS_ID=207071705U;
  public uint CLASS_ID() {
    return 207071705U;
  }
  public string CLASS_NAME() {
    return "Script_GetChildTransform";
  }
  /// <summary>
  /// Written with WriteU32 and read with ReadU32, so the full unsigned 32-bit value survives a
  /// round trip; reset and the initializer both give 0.
  /// </summary>
  public uint recurse=0;
  public ConfTarget target=new ConfTarget();
  public string path=string.Empty;
  public ConfVarName var_pos=new ConfVarName();
  public ConfVarName var_rot=new ConfVarName();
  public ConfVarName var_scl=new ConfVarName();
  /// <summary>
  /// Restores defaults: target is reset and its type set to SELF, path emptied, recurse zeroed and
  /// each var name reset. copyFrom and readFields both begin with this call, so it decides what any
  /// field not later overwritten will hold.
  /// </summary>
  public void reset() {
    base.reset();
    this.target.reset();
    // Assigned after target.reset(), so SELF replaces whatever type ConfTarget.reset leaves
    // behind.
    this.target.type=EnumTargetType.SELF;
    this.path=string.Empty;
    this.recurse=0;
    // Each ConfVarName is recreated when null before being reset, so copyFrom and readFields,
    // which call methods on these fields right after reset, find an instance to work on.
    if (this.var_pos==null) {
      this.var_pos=new ConfVarName();
    }
    this.var_pos.reset();
    if (this.var_rot==null) {
      this.var_rot=new ConfVarName();
    }
    this.var_rot.reset();
    if (this.var_scl==null) {
      this.var_scl=new ConfVarName();
    }
    this.var_scl.reset();
  }
  /// <summary>
  /// The explicit cast throws InvalidCastException when other is some other IMetaStruct type,
  /// before any field of this object is touched.
  /// </summary>
  public override void copy(IMetaStruct other) {
    copyFrom((Script_GetChildTransform)other);
  }
  /// <summary>
  /// Resets, copies base fields, then own fields. target and the three var names are filled with
  /// copyFrom into this object's own instances, so source and copy do not share those objects
  /// afterwards; path is copied as a string reference.
  /// </summary>
  public void copyFrom(Script_GetChildTransform other) {
    this.reset();
    base.copyFrom(other);
    this.target.copyFrom(other.target);
    this.path=other.path;
    this.recurse=other.recurse;
    this.var_pos.copyFrom(other.var_pos);
    this.var_rot.copyFrom(other.var_rot);
    this.var_scl.copyFrom(other.var_scl);
  }
  /// <summary>
  /// Goes through copy, so a clone takes the same cast, reset and copyFrom path as any other copy.
  /// </summary>
  public override IMetaStruct clone() {
    Script_GetChildTransform obj=new Script_GetChildTransform();
    obj.copy(this);
    return obj;
  }
  /// <summary>
  /// Opens an array sized by getFieldsCount, writes the fields and closes it. Each error returns at
  /// once; when writeFields fails, EndArray is skipped and the array stays open in the writer.
  /// </summary>
  public override MetaIoError write(IDataWriter writer) {
    MetaIoError result=writer.BeginArray(this.getFieldsCount());
    if (result!=MetaIoError.None) {
      return result;
    }
    result=this.writeFields(writer);
    if (result!=MetaIoError.None) {
      return result;
    }
    return writer.EndArray();
  }
  /// <summary>
  /// The order here is the wire format and must match readFields: base fields, target, path,
  /// recurse, var_pos, var_rot, var_scl. Adding a field means changing this method, readFields and
  /// getFieldsCount together.
  /// </summary>
  public override MetaIoError writeFields(IDataWriter writer) {
    MetaIoError result=MetaIoError.None;
    result=base.writeFields(writer);
    if (result!=MetaIoError.None) {
      return result;
    }
    result=target.write(writer);
    if (result!=MetaIoError.None) {
      return result;
    }
    result=writer.WriteString(this.path);
    if (result!=MetaIoError.None) {
      return result;
    }
    result=writer.WriteU32(this.recurse);
    if (result!=MetaIoError.None) {
      return result;
    }
    result=var_pos.write(writer);
    if (result!=MetaIoError.None) {
      return result;
    }
    result=var_rot.write(writer);
    if (result!=MetaIoError.None) {
      return result;
    }
    result=var_scl.write(writer);
    if (result!=MetaIoError.None) {
      return result;
    }
    return result;
  }
  /// <summary>
  /// An ArrayOverflow from BeginArray is reported to the caller as TypeMismatch; any other error
  /// passes through unchanged. Success needs readFields and EndArray to succeed as well.
  /// </summary>
  public override MetaIoError read(IDataReader reader) {
    MetaIoError result=MetaIoError.None;
    result=reader.BeginArray();
    if (result!=MetaIoError.None) {
      if (result==MetaIoError.ArrayOverflow) {
        return MetaIoError.TypeMismatch;
      }
      return result;
    }
    result=this.readFields(reader);
    if (result!=MetaIoError.None) {
      return result;
    }
    result=reader.EndArray();
    if (result!=MetaIoError.None) {
      return result;
    }
    return result;
  }
  /// <summary>
  /// Resets before reading, so a failure leaves earlier fields with read values and later ones at
  /// defaults: if path fails, target holds the read value, path is empty, recurse is 0 and the var
  /// names are reset. Failures of own fields are logged with class and field name; a base failure
  /// is returned without a log here.
  /// </summary>
  public override MetaIoError readFields(IDataReader reader) {
    MetaIoError result=MetaIoError.None;
    this.reset();
    result=base.readFields(reader);
    if (result!=MetaIoError.None) {
      return result;
    }
    result=target.read(reader);
    if (result!=MetaIoError.None) {
      MetaHelper.LogError("Failed read \'Script_GetChildTransform.target\', "+result);
      return result;
    }
    result=reader.ReadString(ref this.path);
    if (result!=MetaIoError.None) {
      MetaHelper.LogError("Failed read \'Script_GetChildTransform.path\', "+result);
      return result;
    }
    result=reader.ReadU32(ref this.recurse);
    if (result!=MetaIoError.None) {
      MetaHelper.LogError("Failed read \'Script_GetChildTransform.recurse\', "+result);
      return result;
    }
    result=var_pos.read(reader);
    if (result!=MetaIoError.None) {
      MetaHelper.LogError("Failed read \'Script_GetChildTransform.var_pos\', "+result);
      return result;
    }
    result=var_rot.read(reader);
    if (result!=MetaIoError.None) {
      MetaHelper.LogError("Failed read \'Script_GetChildTransform.var_rot\', "+result);
      return result;
    }
    result=var_scl.read(reader);
    if (result!=MetaIoError.None) {
      MetaHelper.LogError("Failed read \'Script_GetChildTransform.var_scl\', "+result);
      return result;
    }
    return result;
  }
  /// <summary>
  /// Counts the six fields this class adds: target, path, recurse, var_pos, var_rot, var_scl.
  /// base.getFieldsCount() is not added in.
  /// </summary>
  public override int getFieldsCount() {
    return 6;
  }
}
/// <summary>
/// Holds path plus two uint values, serialized after base fields in the order path, enable,
/// is_shield.
/// </summary>
public class Script_EnableWeaponChild : ScriptBase, IMetaStruct {
  public static uint STATIC_CLASS_ID=173467513U;
  public uint CLASS_ID() {
    return 173467513U;
  }
  public string CLASS_NAME() {
    return "Script_EnableWeaponChild";
  }
  public string path=string.Empty;
  /// <summary>
  /// enable starts at 1 both here and in reset, so a new or reset instance writes 1 unless changed;
  /// is_shield starts at 0.
  /// </summary>
  public uint enable=1;
  public uint is_shield=0;
  public void reset() {
    base.reset();
    this.path=string.Empty;
    this.enable=1;
    this.is_shield=0;
  }
  public override void copy(IMetaStruct other) {
    copyFrom((Script_EnableWeaponChild)other);
  }
  /// <summary>
  /// Only plain values and a string reference are copied; no nested objects need their own
  /// copyFrom.
  /// </summary>
  public void copyFrom(Script_EnableWeaponChild other) {
    this.reset();
    base.copyFrom(other);
    this.path=other.path;
    this.enable=other.enable;
    this.is_shield=other.is_shield;
  }
  public override IMetaStruct clone() {
    Script_EnableWeaponChild obj=new Script_EnableWeaponChild();
    obj.copy(this);
    return obj;
  }
  public override MetaIoError write(IDataWriter writer) {
    MetaIoError result=writer.BeginArray(this.getFieldsCount());
    if (result!=MetaIoError.None) {
      return result;
    }
    result=this.writeFields(writer);
    if (result!=MetaIoError.None) {
      return result;
    }
    return writer.EndArray();
  }
  /// <summary>
  /// Three values follow the base fields: path as a string, then enable and is_shield as U32,
  /// matching readFields.
  /// </summary>
  public override MetaIoError writeFields(IDataWriter writer) {
    MetaIoError result=MetaIoError.None;
    result=base.writeFields(writer);
    if (result!=MetaIoError.None) {
      return result;
    }
    result=writer.WriteString(this.path);
    if (result!=MetaIoError.None) {
      return result;
    }
    result=writer.WriteU32(this.enable);
    if (result!=MetaIoError.None) {
      return result;
    }
    result=writer.WriteU32(this.is_shield);
    if (result!=MetaIoError.None) {
      return result;
    }
    return result;
  }
  public override MetaIoError read(IDataReader reader) {
    MetaIoError result=MetaIoError.None;
    result=reader.BeginArray();
    if (result!=MetaIoError.None) {
      if (result==MetaIoError.ArrayOverflow) {
        return MetaIoError.TypeMismatch;
      }
      return result;
    }
    result=this.readFields(reader);
    if (result!=MetaIoError.None) {
      return result;
    }
    result=reader.EndArray();
    if (result!=MetaIoError.None) {
      return result;
    }
    return result;
  }
  /// <summary>
  /// If path fails to read, enable and is_shield keep the reset values 1 and 0 and the error is
  /// logged under the path name.
  /// </summary>
  public override MetaIoError readFields(IDataReader reader) {
    MetaIoError result=MetaIoError.None;
    this.reset();
    result=base.readFields(reader);
    if (result!=MetaIoError.None) {
      return result;
    }
    result=reader.ReadString(ref this.path);
    if (result!=MetaIoError.None) {
      MetaHelper.LogError("Failed read \'Script_EnableWeaponChild.path\', "+result);
      return result;
    }
    result=reader.ReadU32(ref this.enable);
    if (result!=MetaIoError.None) {
      MetaHelper.LogError("Failed read \'Script_EnableWeaponChild.enable\', "+result);
      return result;
    }
    result=reader.ReadU32(ref this.is_shield);
    if (result!=MetaIoError.None) {
      MetaHelper.LogError("Failed read \'Script_EnableWeaponChild.is_shield\', "+result);
      return result;
    }
    return result;
  }
  /// <summary>
  /// Three: path, enable, is_shield.
  /// </summary>
  public override int getFieldsCount() {
    return 3;
  }
}
/// <summary>
/// Carries one signed integer, opts, after the base fields.
/// </summary>
public class Script_LootPickupOpts : ScriptBase, IMetaStruct {
  public static uint STATIC_CLASS_ID=216379687U;
  public uint CLASS_ID() {
    return 216379687U;
  }
  public string CLASS_NAME() {
    return "Script_LootPickupOpts";
  }
  /// <summary>
  /// Signed int written with WriteI32 and read with ReadI32, so negative values survive a round
  /// trip, unlike the uint fields elsewhere in this file.
  /// </summary>
  public int opts=0;
  public void reset() {
    base.reset();
    this.opts=0;
  }
  public override void copy(IMetaStruct other) {
    copyFrom((Script_LootPickupOpts)other);
  }
  /// <summary>
  /// After reset, only opts needs copying besides the base fields.
  /// </summary>
  public void copyFrom(Script_LootPickupOpts other) {
    this.reset();
    base.copyFrom(other);
    this.opts=other.opts;
  }
  public override IMetaStruct clone() {
    Script_LootPickupOpts obj=new Script_LootPickupOpts();
    obj.copy(this);
    return obj;
  }
  public override MetaIoError write(IDataWriter writer) {
    MetaIoError result=writer.BeginArray(this.getFieldsCount());
    if (result!=MetaIoError.None) {
      return result;
    }
    result=this.writeFields(writer);
    if (result!=MetaIoError.None) {
      return result;
    }
    return writer.EndArray();
  }
  public override MetaIoError writeFields(IDataWriter writer) {
    MetaIoError result=MetaIoError.None;
    result=base.writeFields(writer);
    if (result!=MetaIoError.None) {
      return result;
    }
    result=writer.WriteI32(this.opts);
    if (result!=MetaIoError.None) {
      return result;
    }
    return result;
  }
  /// <summary>
  /// Same array framing as the other classes: BeginArray, readFields, EndArray, with ArrayOverflow
  /// reported as TypeMismatch.
  /// </summary>
  public override MetaIoError read(IDataReader reader) {
    MetaIoError result=MetaIoError.None;
    result=reader.BeginArray();
    if (result!=MetaIoError.None) {
      if (result==MetaIoError.ArrayOverflow) {
        return MetaIoError.TypeMismatch;
      }
      return result;
    }
    result=this.readFields(reader);
    if (result!=MetaIoError.None) {
      return result;
    }
    result=reader.EndArray();
    if (result!=MetaIoError.None) {
      return result;
    }
    return result;
  }
  /// <summary>
  /// On a failed read opts stays at 0 from reset.
  /// </summary>
  public override MetaIoError readFields(IDataReader reader) {
    MetaIoError result=MetaIoError.None;
    this.reset();
    result=base.readFields(reader);
    if (result!=MetaIoError.None) {
      return result;
    }
    result=reader.ReadI32(ref this.opts);
    if (result!=MetaIoError.None) {
      MetaHelper.LogError("Failed read \'Script_LootPickupOpts.opts\', "+result);
      return result;
    }
    return result;
  }
  public override int getFieldsCount() {
    return 1;
  }
}
/// <summary>
/// Adds no fields of its own; reset, copy and serialization only delegate to ScriptBase, and its
/// array holds base fields only.
/// </summary>
public class Script_WaitInteractionTrigger : ScriptBase, IMetaStruct {
  public static uint STATIC_CLASS_ID=6393456U;
  public uint CLASS_ID() {
    return 6393456U;
  }
  public string CLASS_NAME() {
    return "Script_WaitInteractionTrigger";
  }
  /// <summary>
  /// Only calls base.reset(); kept so copyFrom and readFields run the same reset step as the
  /// classes that have fields.
  /// </summary>
  public void reset() {
    base.reset();
  }
  public override void copy(IMetaStruct other) {
    copyFrom((Script_WaitInteractionTrigger)other);
  }
  public void copyFrom(Script_WaitInteractionTrigger other) {
    this.reset();
    base.copyFrom(other);
  }
  public override IMetaStruct clone() {
    Script_WaitInteractionTrigger obj=new Script_WaitInteractionTrigger();
    obj.copy(this);
    return obj;
  }
  public override MetaIoError write(IDataWriter writer) {
    MetaIoError result=writer.BeginArray(this.getFieldsCount());
    if (result!=MetaIoError.None) {
      return result;
    }
    result=this.writeFields(writer);
    if (result!=MetaIoError.None) {
      return result;
    }
    return writer.EndArray();
  }
  /// <summary>
  /// Only base fields are written; getFieldsCount gives 0, so BeginArray receives 0 while
  /// base.writeFields still runs inside the array.
  /// </summary>
  public override MetaIoError writeFields(IDataWriter writer) {
    MetaIoError result=MetaIoError.None;
    result=base.writeFields(writer);
    if (result!=MetaIoError.None) {
      return result;
    }
    return result;
  }
  public override MetaIoError read(IDataReader reader) {
    MetaIoError result=MetaIoError.None;
    result=reader.BeginArray();
    if (result!=MetaIoError.None) {
      if (result==MetaIoError.ArrayOverflow) {
        return MetaIoError.TypeMismatch;
      }
      return result;
    }
    result=this.readFields(reader);
    if (result!=MetaIoError.None) {
      return result;
    }
    result=reader.EndArray();
    if (result!=MetaIoError.None) {
      return result;
    }
    return result;
  }
  /// <summary>
  /// Only base.readFields runs, so no failure of an own field can be logged here.
  /// </summary>
  public override MetaIoError readFields(IDataReader reader) {
    MetaIoError result=MetaIoError.None;
    this.reset();
    result=base.readFields(reader);
    if (result!=MetaIoError.None) {
      return result;
    }
    return result;
  }
  public override int getFieldsCount() {
    return 0;
  }
}
/// <summary>
/// Holds one string, name, which is empty after reset.
/// </summary>
public class Script_CheckInteractionTrigger : ScriptBase, IMetaStruct {
  public static uint STATIC_CLASS_ID=207039249U;
  public uint CLASS_ID() {
    return 207039249U;
  }
  public string CLASS_NAME() {
    return "Script_CheckInteractionTrigger";
  }
  public string name=string.Empty;
  public void reset() {
    base.reset();
    this.name=string.Empty;
  }
  public override void copy(IMetaStruct other) {
    copyFrom((Script_CheckInteractionTrigger)other);
  }
  /// <summary>
  /// name is copied by reference along with the base fields.
  /// </summary>
  public void copyFrom(Script_CheckInteractionTrigger other) {
    this.reset();
    base.copyFrom(other);
    this.name=other.name;
  }
  public override IMetaStruct clone() {
    Script_CheckInteractionTrigger obj=new Script_CheckInteractionTrigger();
    obj.copy(this);
    return obj;
  }
  public override MetaIoError write(IDataWriter writer) {
    MetaIoError result=writer.BeginArray(this.getFieldsCount());
    if (result!=MetaIoError.None) {
      return result;
    }
    result=this.writeFields(writer);
    if (result!=MetaIoError.None) {
      return result;
    }
    return writer.EndArray();
  }
  public override MetaIoError writeFields(IDataWriter writer) {
    MetaIoError result=MetaIoError.None;
    result=base.writeFields(writer);
    if (result!=MetaIoError.None) {
      return result;
    }
    result=writer.WriteString(this.name);
    if (result!=MetaIoError.None) {
      return result;
    }
    return result;
  }
  public override MetaIoError read(IDataReader reader) {
    MetaIoError result=MetaIoError.None;
    result=reader.BeginArray();
    if (result!=MetaIoError.None) {
      if (result==MetaIoError.ArrayOverflow) {
        return MetaIoError.TypeMismatch;
      }
      return result;
    }
    result=this.readFields(reader);
    if (result!=MetaIoError.None) {
      return result;
    }
    result=reader.EndArray();
    if (result!=MetaIoError.None) {
      return result;
    }
    return result;
  }
  /// <summary>
  /// On failure name stays empty from reset and the error is logged as
  /// Script_CheckInteractionTrigger.name.
  /// </summary>
  public override MetaIoError readFields(IDataReader reader) {
    MetaIoError result=MetaIoError.None;
    this.reset();
    result=base.readFields(reader);
    if (result!=MetaIoError.None) {
      return result;
    }
    result=reader.ReadString(ref this.name);
    if (result!=MetaIoError.None) {
      MetaHelper.LogError("Failed read \'Script_CheckInteractionTrigger.name\', "+result);
      return result;
    }
    return result;
  }
  public override int getFieldsCount() {
    return 1;
  }
}
/// <summary>
/// No fields of its own; it differs from the other empty steps only by class id and class name.
/// </summary>
public class Script_ShowMap : ScriptBase, IMetaStruct {
  public static uint STATIC_CLASS_ID=45175553U;
  public uint CLASS_ID() {
    return 45175553U;
  }
  public string CLASS_NAME() {
    return "Script_ShowMap";
  }
  public void reset() {
    base.reset();
  }
  public override void copy(IMetaStruct other) {
    copyFrom((Script_ShowMap)other);
  }
  public void copyFrom(Script_ShowMap other) {
    this.reset();
    base.copyFrom(other);
  }
  public override IMetaStruct clone() {
    Script_ShowMap obj=new Script_ShowMap();
    obj.copy(this);
    return obj;
  }
  public override MetaIoError write(IDataWriter writer) {
    MetaIoError result=writer.BeginArray(this.getFieldsCount());
    if (result!=MetaIoError.None) {
      return result;
    }
    result=this.writeFields(writer);
    if (result!=MetaIoError.None) {
      return result;
    }
    return writer.EndArray();
  }
  public override MetaIoError writeFields(IDataWriter writer) {
    MetaIoError result=MetaIoError.None;
    result=base.writeFields(writer);
    if (result!=MetaIoError.None) {
      return result;
    }
    return result;
  }
  public override MetaIoError read(IDataReader reader) {
    MetaIoError result=MetaIoError.None;
    result=reader.BeginArray();
    if (result!=MetaIoError.None) {
      if (result==MetaIoError.ArrayOverflow) {
        return MetaIoError.TypeMismatch;
      }
      return result;
    }
    result=this.readFields(reader);
    if (result!=MetaIoError.None) {
      return result;
    }
    result=reader.EndArray();
    if (result!=MetaIoError.None) {
      return result;
    }
    return result;
  }
  /// <summary>
  /// Runs reset and base.readFields only; the returned code is the base result.
  /// </summary>
  public override MetaIoError readFields(IDataReader reader) {
    MetaIoError result=MetaIoError.None;
    this.reset();
    result=base.readFields(reader);
    if (result!=MetaIoError.None) {
      return result;
    }
    return result;
  }
  public override int getFieldsCount() {
    return 0;
  }
}
/// <summary>
/// No fields of its own; serializes only the base fields inside an array counted as 0.
/// </summary>
public class Script_ShowPotionShop : ScriptBase, IMetaStruct {
  public static uint STATIC_CLASS_ID=267485604U;
  public uint CLASS_ID() {
    return 267485604U;
  }
  public string CLASS_NAME() {
    return "Script_ShowPotionShop";
  }
  public void reset() {
    base.reset();
  }
  public override void copy(IMetaStruct other) {
    copyFrom((Script_ShowPotionShop)other);
  }
  public void copyFrom(Script_ShowPotionShop other) {
    this.reset();
    base.copyFrom(other);
  }
  /// <summary>
  /// clone gives a new Script_ShowPotionShop whose base fields are copied through copy and
  /// copyFrom.
  /// </summary>
  public override IMetaStruct clone() {
    Script_ShowPotionShop obj=new Script_ShowPotionShop();
    obj.copy(this);
    return obj;
  }
  public override MetaIoError write(IDataWriter writer) {
    MetaIoError result=writer.BeginArray(this.getFieldsCount());
    if (result!=MetaIoError.None) {
      return result;
    }
    result=this.writeFields(writer);
    if (result!=MetaIoError.None) {
      return result;
    }
    return writer.EndArray();
  }
  public override MetaIoError writeFields(IDataWriter writer) {
    MetaIoError result=MetaIoError.None;
    result=base.writeFields(writer);
    if (result!=MetaIoError.None) {
      return result;
    }
    return result;
  }
  public override MetaIoError read(IDataReader reader) {
    MetaIoError result=MetaIoError.None;
    result=reader.BeginArray();
    if (result!=MetaIoError.None) {
      if (result==MetaIoError.ArrayOverflow) {
        return MetaIoError.TypeMismatch;
      }
      return result;
    }
    result=this.readFields(reader);
    if (result!=MetaIoError.None) {
      return result;
    }
    result=reader.EndArray();
    if (result!=MetaIoError.None) {
      return result;
    }
    return result;
  }
  public override MetaIoError readFields(IDataReader reader) {
    MetaIoError result=MetaIoError.None;
    this.reset();
    result=base.readFields(reader);
    if (result!=MetaIoError.None) {
      return result;
    }
    return result;
  }
  public override int getFieldsCount() {
    return 0;
  }
}
/// <summary>
/// No fields of its own; same shape as the other empty steps.
/// </summary>
public class Script_ShowShop : ScriptBase, IMetaStruct {
  public static uint STATIC_CLASS_ID=118426313U;
  public uint CLASS_ID() {
    return 118426313U;
  }
  public string CLASS_NAME() {
    return "Script_ShowShop";
  }
  public void reset() {
    base.reset();
  }
  public override void copy(IMetaStruct other) {
    copyFrom((Script_ShowShop)other);
  }
  public void copyFrom(Script_ShowShop other) {
    this.reset();
    base.copyFrom(other);
  }
  public override IMetaStruct clone() {
    Script_ShowShop obj=new Script_ShowShop();
    obj.copy(this);
    return obj;
  }
  public override MetaIoError write(IDataWriter writer) {
    MetaIoError result=writer.BeginArray(this.getFieldsCount());
    if (result!=MetaIoError.None) {
      return result;
    }
    result=this.writeFields(writer);
    if (result!=MetaIoError.None) {
      return result;
    }
    return writer.EndArray();
  }
  public override MetaIoError writeFields(IDataWriter writer) {
    MetaIoError result=MetaIoError.None;
    result=base.writeFields(writer);
    if (result!=MetaIoError.None) {
      return result;
    }
    return result;
  }
  /// <summary>
  /// BeginArray errors other than ArrayOverflow, and any error from EndArray, reach the caller
  /// unchanged.
  /// </summary>
  public override MetaIoError read(IDataReader reader) {
    MetaIoError result=MetaIoError.None;
    result=reader.BeginArray();
    if (result!=MetaIoError.None) {
      if (result==MetaIoError.ArrayOverflow) {
        return MetaIoError.TypeMismatch;
      }
      return result;
    }
    result=this.readFields(reader);
    if (result!=MetaIoError.None) {
      return result;
    }
    result=reader.EndArray();
    if (result!=MetaIoError.None) {
      return result;
    }
    return result;
  }
  public override MetaIoError readFields(IDataReader reader) {
    MetaIoError result=MetaIoError.None;
    this.reset();
    result=base.readFields(reader);
    if (result!=MetaIoError.None) {
      return result;
    }
    return result;
  }
  public override int getFieldsCount() {
    return 0;
  }
}
/// <summary>
/// No fields of its own; same shape as the other empty steps.
/// </summary>
public class Script_ShowTavern : ScriptBase, IMetaStruct {
  public static uint STATIC_CLASS_ID=199126149U;
  public uint CLASS_ID() {
    return 199126149U;
  }
  public string CLASS_NAME() {
    return "Script_ShowTavern";
  }
  public void reset() {
    base.reset();
  }
  public override void copy(IMetaStruct other) {
    copyFrom((Script_ShowTavern)other);
  }
  public void copyFrom(Script_ShowTavern other) {
    this.reset();
    base.copyFrom(other);
  }
  public override IMetaStruct clone() {
    Script_ShowTavern obj=new Script_ShowTavern();
    obj.copy(this);
    return obj;
  }
  public override MetaIoError write(IDataWriter writer) {
    MetaIoError result=writer.BeginArray(this.getFieldsCount());
    if (result!=MetaIoError.None) {
      return result;
    }
    result=this.writeFields(writer);
    if (result!=MetaIoError.None) {
      return result;
    }
    return writer.EndArray();
  }
  /// <summary>
  /// Writes nothing beyond the base fields.
  /// </summary>
  public override MetaIoError writeFields(IDataWriter writer) {
    MetaIoError result=MetaIoError.None;
    result=base.writeFields(writer);
    if (result!=MetaIoError.None) {
      return result;
    }
    return result;
  }
  public override MetaIoError read(IDataReader reader) {
    MetaIoError result=MetaIoError.None;
    result=reader.BeginArray();
    if (result!=MetaIoError.None) {
      if (result==MetaIoError.ArrayOverflow) {
        return MetaIoError.TypeMismatch;
      }
      return result;
    }
    result=this.readFields(reader);
    if (result!=MetaIoError.None) {
      return result;
    }
    result=reader.EndArray();
    if (result!=MetaIoError.None) {
      return result;
    }
    return result;
  }
  public override MetaIoError readFields(IDataReader reader) {
    MetaIoError result=MetaIoError.None;
    this.reset();
    result=base.readFields(reader);
    if (result!=MetaIoError.None) {
      return result;
    }
    return result;
  }
  public override int getFieldsCount() {
    return 0;
  }
}
/// <summary>
/// Holds one EnumItemList value, type, serialized as a 32-bit integer.
/// </summary>
public class Script_ShowCraft : ScriptBase, IMetaStruct {
  public static uint STATIC_CLASS_ID=236427026U;
  public uint CLASS_ID() {
    return 236427026U;
  }
  public string CLASS_NAME() {
    return "Script_ShowCraft";
  }
  /// <summary>
  /// A newly constructed instance holds the enum's zero value until reset runs; reset sets
  /// CRAFTING, and clone takes the source's value through copyFrom.
  /// </summary>
  public EnumItemList type;
  public void reset() {
    base.reset();
    this.type=EnumItemList.CRAFTING;
  }
  public override void copy(IMetaStruct other) {
    copyFrom((Script_ShowCraft)other);
  }
  public void copyFrom(Script_ShowCraft other) {
    this.reset();
    base.copyFrom(other);
    this.type=other.type;
  }
  public override IMetaStruct clone() {
    Script_ShowCraft obj=new Script_ShowCraft();
    obj.copy(this);
    return obj;
  }
  public override MetaIoError write(IDataWriter writer) {
    MetaIoError result=writer.BeginArray(this.getFieldsCount());
    if (result!=MetaIoError.None) {
      return result;
    }
    result=this.writeFields(writer);
    if (result!=MetaIoError.None) {
      return result;
    }
    return writer.EndArray();
  }
  public override MetaIoError writeFields(IDataWriter writer) {
    MetaIoError result=MetaIoError.None;
    result=base.writeFields(writer);
    if (result!=MetaIoError.None) {
      return result;
    }
    // The enum is written as its underlying int via WriteI32.
    result=writer.WriteI32((int)this.type);
    if (result!=MetaIoError.None) {
      return result;
    }
    return result;
  }
  public override MetaIoError read(IDataReader reader) {
    MetaIoError result=MetaIoError.None;
    result=reader.BeginArray();
    if (result!=MetaIoError.None) {
      if (result==MetaIoError.ArrayOverflow) {
        return MetaIoError.TypeMismatch;
      }
      return result;
    }
    result=this.readFields(reader);
    if (result!=MetaIoError.None) {
      return result;
    }
    result=reader.EndArray();
    if (result!=MetaIoError.None) {
      return result;
    }
    return result;
  }
  public override MetaIoError readFields(IDataReader reader) {
    MetaIoError result=MetaIoError.None;
    this.reset();
    result=base.readFields(reader);
    if (result!=MetaIoError.None) {
      return result;
    }
    // Read into a temporary int because ReadI32 takes a ref int. The cast accepts any int,
    // including values that match no EnumItemList member, and runs only after a successful read,
    // so type stays CRAFTING on failure.
    int tmp_type=0;
    result=reader.ReadI32(ref tmp_type);
    if (result!=MetaIoError.None) {
      MetaHelper.LogError("Failed read \'Script_ShowCraft.type\', "+result);
      return result;
    }
    this.type=(EnumItemList)tmp_type;
    return result;
  }
  /// <summary>
  /// One field: type.
  /// </summary>
  public override int getFieldsCount() {
    return 1;
  }
}
/// <summary>
/// No fields of its own; same shape as the other empty steps.
/// </summary>
public class Script_ShowStorage : ScriptBase, IMetaStruct {
  public static uint STATIC_CLASS_ID=184763018U;
  public uint CLASS_ID() {
    return 184763018U;
  }
  public string CLASS_NAME() {
    return "Script_ShowStorage";
  }
  public void reset() {
    base.reset();
  }
  public override void copy(IMetaStruct other) {
    copyFrom((Script_ShowStorage)other);
  }
  public void copyFrom(Script_ShowStorage other) {
    this.reset();
    base.copyFrom(other);
  }
  public override IMetaStruct clone() {
    Script_ShowStorage obj=new Script_ShowStorage();
    obj.copy(this);
    return obj;
  }
  public override MetaIoError write(IDataWriter writer) {
    MetaIoError result=writer.BeginArray(this.getFieldsCount());
    if (result!=MetaIoError.None) {
      return result;
    }
    result=this.writeFields(writer);
    if (result!=MetaIoError.None) {
      return result;
    }
    return writer.EndArray();
  }
  public override MetaIoError writeFields(IDataWriter writer) {
    MetaIoError result=MetaIoError.None;
    result=base.writeFields(writer);
    if (result!=MetaIoError.None) {
      return result;
    }
    return result;
  }
  public override MetaIoError read(IDataReader reader) {
    MetaIoError result=MetaIoError.None;
    result=reader.BeginArray();
    if (result!=MetaIoError.None) {
      if (result==MetaIoError.ArrayOverflow) {
        return MetaIoError.TypeMismatch;
      }
      return result;
    }
    result=this.readFields(reader);
    if (result!=MetaIoError.None) {
      return result;
    }
    result=reader.EndArray();
    if (result!=MetaIoError.None) {
      return result;
    }
    return result;
  }
  /// <summary>
  /// Runs reset and base.readFields only; nothing of its own to log.
  /// </summary>
  public override MetaIoError readFields(IDataReader reader) {
    MetaIoError result=MetaIoError.None;
    this.reset();
    result=base.readFields(reader);
    if (result!=MetaIoError.None) {
      return result;
    }
    return result;
  }
  public override int getFieldsCount() {
    return 0;
  }
}
/// <summary>
/// Holds a subject target, a percent value and a comparison op. Declaration order differs from the
/// wire order subject, percent, op; writeFields and readFields both follow the wire order.
/// </summary>
public class Script_CheckHealthRel : ScriptBase, IMetaStruct {
  public static uint STATIC_CLASS_ID=81419577U;
  public uint CLASS_ID() {
    return 81419577U;
  }
  public string CLASS_NAME() {
    return "Script_CheckHealthRel";
  }
  /// <summary>
  /// ObscuredFloat comes from the CodeStage anti-cheat library and keeps its value obscured in
  /// memory; it converts implicitly to and from float, which the WriteFloat call and the assignment
  /// in readFields rely on.
  /// </summary>
  public ObscuredFloat percent=0.0f;
  public ConfTarget subject=new ConfTarget();
  public EnumCompareOp op;
  /// <summary>
  /// Defaults: subject reset and set to SELF, percent 0, op EQ.
  /// </summary>
  public void reset() {
    base.reset();
    this.subject.reset();
    this.subject.type=EnumTargetType.SELF;
    this.percent=0.0f;
    this.op=EnumCompareOp.EQ;
  }
  public override void copy(IMetaStruct other) {
    copyFrom((Script_CheckHealthRel)other);
  }
  /// <summary>
  /// subject is copied into this object's own ConfTarget; percent and op are copied as values.
  /// </summary>
  public void copyFrom(Script_CheckHealthRel other) {
    this.reset();
    base.copyFrom(other);
    this.subject.copyFrom(other.subject);
    this.percent=other.percent;
    this.op=other.op;
  }
  public override IMetaStruct clone() {
    Script_CheckHealthRel obj=new Script_CheckHealthRel();
    obj.copy(this);
    return obj;
  }
  public override MetaIoError write(IDataWriter writer) {
    MetaIoError result=writer.BeginArray(this.getFieldsCount());
    if (result!=MetaIoError.None) {
      return result;
    }
    result=this.writeFields(writer);
    if (result!=MetaIoError.None) {
      return result;
    }
    return writer.EndArray();
  }
  public override MetaIoError writeFields(IDataWriter writer) {
    MetaIoError result=MetaIoError.None;
    result=base.writeFields(writer);
    if (result!=MetaIoError.None) {
      return result;
    }
    result=subject.write(writer);
    if (result!=MetaIoError.None) {
      return result;
    }
    // percent is converted to a plain float for writing.
    result=writer.WriteFloat(this.percent);
    if (result!=MetaIoError.None) {
      return result;
    }
    result=writer.WriteI32((int)this.op);
    if (result!=MetaIoError.None) {
      return result;
    }
    return result;
  }
  public override MetaIoError read(IDataReader reader) {
    MetaIoError result=MetaIoError.None;
    result=reader.BeginArray();
    if (result!=MetaIoError.None) {
      if (result==MetaIoError.ArrayOverflow) {
        return MetaIoError.TypeMismatch;
      }
      return result;
    }
    result=this.readFields(reader);
    if (result!=MetaIoError.None) {
      return result;
    }
    result=reader.EndArray();
    if (result!=MetaIoError.None) {
      return result;
    }
    return result;
  }
  public override MetaIoError readFields(IDataReader reader) {
    MetaIoError result=MetaIoError.None;
    this.reset();
    result=base.readFields(reader);
    if (result!=MetaIoError.None) {
      return result;
    }
    result=subject.read(reader);
    if (result!=MetaIoError.None) {
      MetaHelper.LogError("Failed read \'Script_CheckHealthRel.subject\', "+result);
      return result;
    }
    // ReadFloat needs a ref float rather than an ObscuredFloat, so the value passes through
    // tmp_percent and is stored only after a successful read; on failure percent stays 0.
    float tmp_percent=0.0f;
    result=reader.ReadFloat(ref tmp_percent);
    if (result!=MetaIoError.None) {
      MetaHelper.LogError("Failed read \'Script_CheckHealthRel.percent\', "+result);
      return result;
    }
    this.percent=tmp_percent;
    // Same temporary-int pattern as ShowCraft: any int casts to EnumCompareOp, and op stays EQ
    // when the read fails.
    int tmp_op=0;
    result=reader.ReadI32(ref tmp_op);
    if (result!=MetaIoError.None) {
      MetaHelper.LogError("Failed read \'Script_CheckHealthRel.op\', "+result);
      return result;
    }
    this.op=(EnumCompareOp)tmp_op;
    return result;
  }
  /// <summary>
  /// Three: subject, percent, op.
  /// </summary>
  public override int getFieldsCount() {
    return 3;
  }
}
}
