/*
 * Defines serializable data records for unit scripts. Each record subclasses ScriptBase, holds a
 * few float, byte or flag fields, and can reset, copy, clone, write and read itself. Every class
 * follows one pattern: write wraps writeFields in an array whose length comes from getFieldsCount,
 * and read mirrors it by opening an array, calling readFields and closing it. Both field methods
 * handle the ScriptBase fields before the class's own, so each class's read order must stay in
 * step with its write order. Float settings are held as the Anti-Cheat Toolkit's ObscuredFloat and
 * converted to a plain float only when passed to IDataWriter or taken from IDataReader. Failures
 * come back as MetaIoError values, and the first non-OK result stops the sequence.
 */
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
  /// <summary>
  /// Script record with two float settings, value and freq_per_sec, serialized after the ScriptBase
  /// fields.
  /// </summary>
  public class Script_HealGuard : ScriptBase, IMetaStruct
  {
    /// <summary>
    /// Held as ObscuredFloat and zero after construction and after reset. It is the first float on
    /// the wire after the base fields.
    /// </summary>
    public ObscuredFloat value = (ObscuredFloat)0f;
    /// <summary>
    /// Second float on the wire. It stays 0 when a read fails before reaching it.
    /// </summary>
    public ObscuredFloat freq_per_sec = (ObscuredFloat)0f;

    /// <summary>
    /// Same number that CLASS_ID returns, but reachable without an instance.
    /// </summary>
    public static uint STATIC_CLASS_ID = 166170146u;
    public uint CLASS_ID() { return 166170146u; }
    public string CLASS_NAME() { return "Script_HealGuard"; }

    /// <summary>
    /// Resets the ScriptBase part first and then zeroes both floats. copyFrom and readFields call
    /// this so they start from defaults.
    /// </summary>
    public void reset()
    {
      base.reset();
      value = (ObscuredFloat)0f;
      freq_per_sec = (ObscuredFloat)0f;
    }

    /// <summary>
    /// The cast throws InvalidCastException when other is a different concrete type, so copy only
    /// works between two Script_HealGuard objects.
    /// </summary>
    public override void copy(IMetaStruct other) { copyFrom((Script_HealGuard)other); }
    public void copyFrom(Script_HealGuard other)
    {
      // Resetting first means any field not assigned below falls back to its default instead of
      // keeping its previous value.
      reset();
      base.copyFrom(other);
      value = other.value;
      freq_per_sec = other.freq_per_sec;
    }

    /// <summary>
    /// Builds a fresh instance and fills it through copy, so the result is a separate object
    /// carrying the same base and own field values.
    /// </summary>
    public override IMetaStruct clone()
    {
      var ret = new Script_HealGuard();
      ret.copy(this);
      return ret;
    }

    /// <summary>
    /// Frames the record as one array: BeginArray with getFieldsCount, then writeFields, then
    /// EndArray. The first non-OK result is returned and later steps are skipped. For value 5 and
    /// freq_per_sec 2 the writer sees BeginArray(2), the base fields, 5.0, 2.0 and EndArray.
    /// </summary>
    public override MetaIoError write(IDataWriter writer)
    {
      MetaIoError err = writer.BeginArray(getFieldsCount());
      if (err != MetaIoError.OK)
        return err;
      err = writeFields(writer);
      if (err != MetaIoError.OK)
        return err;
      return writer.EndArray();
    }

    /// <summary>
    /// Writes the base fields, then value, then freq_per_sec. readFields reads in the same order,
    /// so changing one side alone breaks round trips.
    /// </summary>
    public override MetaIoError writeFields(IDataWriter writer)
    {
      MetaIoError err = MetaIoError.OK;
      if ((err = base.writeFields(writer)) != MetaIoError.OK)
        return err;
      // The explicit cast turns the ObscuredFloat back into a plain float for the writer.
      if ((err = writer.WriteFloat((float)value)) != MetaIoError.OK)
        return err;
      if ((err = writer.WriteFloat((float)freq_per_sec)) != MetaIoError.OK)
        return err;
      return err;
    }

    /// <summary>
    /// Mirrors write. An INVALID_OBJECT result from BeginArray is reported as INVALID_ARRAY, and
    /// any other failure is returned unchanged.
    /// </summary>
    public override MetaIoError read(IDataReader reader)
    {
      MetaIoError err = MetaIoError.OK;
      if ((err = reader.BeginArray()) != MetaIoError.OK)
        return err == MetaIoError.INVALID_OBJECT ? MetaIoError.INVALID_ARRAY : err;
      if ((err = readFields(reader)) != MetaIoError.OK)
        return err;
      if ((err = reader.EndArray()) != MetaIoError.OK)
        return err;
      
      return err;
    }

    /// <summary>
    /// Resets before reading, so a failure partway leaves the fields already read plus defaults for
    /// the rest. For example, if the second ReadFloat fails, value holds the decoded number,
    /// freq_per_sec stays 0, and the error is logged with the field name and returned.
    /// </summary>
    public override MetaIoError readFields(IDataReader reader)
    {
      MetaIoError err = MetaIoError.OK;
      reset();
      if ((err = base.readFields(reader)) != MetaIoError.OK)
        return err;
      // ReadFloat fills a plain float by ref, so the number goes into a local first. The
      // assignment then converts it to ObscuredFloat.
      float read_val_value = 0;
      if ((err = reader.ReadFloat(ref read_val_value)) != MetaIoError.OK)
      {
        MetaHelper.LogError("Failed read 'Script_HealGuard.value', " + err);
        return err;
      }
      value = read_val_value;
      float read_val_freq_per_sec = 0;
      if ((err = reader.ReadFloat(ref read_val_freq_per_sec)) != MetaIoError.OK)
      {
        MetaHelper.LogError("Failed read 'Script_HealGuard.freq_per_sec', " + err);
        return err;
      }
      freq_per_sec = read_val_freq_per_sec;
      
      return err;
    }
    
    /// <summary>
    /// Counts only the two fields declared in this class. write passes this number to BeginArray.
    /// </summary>
    public override int getFieldsCount() { return 2; }
  }

  /// <summary>
  /// Script record with a float value and a byte persistent field, using the same reset, copy and
  /// I/O pattern as Script_HealGuard.
  /// </summary>
  public class Script_MoveSpeedTweakGuard : ScriptBase, IMetaStruct
  {
    /// <summary>
    /// Declared before value but written after it, because writeFields and readFields fix the wire
    /// order, not declaration order.
    /// </summary>
    public byte persistent = 0;
    public ObscuredFloat value = (ObscuredFloat)0f;

    public static uint STATIC_CLASS_ID = 20987809u;
    public uint CLASS_ID() { return 20987809u; }
    public string CLASS_NAME() { return "Script_MoveSpeedTweakGuard"; }

    /// <summary>
    /// Restores the base defaults and then zeroes value and persistent. Both copyFrom and
    /// readFields rely on this.
    /// </summary>
    public void reset()
    {
      base.reset();
      value = (ObscuredFloat)0f;
      persistent = 0;
    }

    /// <summary>
    /// Copies only between two Script_MoveSpeedTweakGuard objects. Any other concrete type fails
    /// the cast with InvalidCastException.
    /// </summary>
    public override void copy(IMetaStruct other) { copyFrom((Script_MoveSpeedTweakGuard)other); }
    public void copyFrom(Script_MoveSpeedTweakGuard other)
    {
      reset();
      base.copyFrom(other);
      value = other.value;
      persistent = other.persistent;
    }

    public override IMetaStruct clone()
    {
      var ret = new Script_MoveSpeedTweakGuard();
      ret.copy(this);
      return ret;
    }

    /// <summary>
    /// Opens an array sized by getFieldsCount, writes the fields, and closes it, stopping at the
    /// first non-OK result.
    /// </summary>
    public override MetaIoError write(IDataWriter writer)
    {
      MetaIoError err = writer.BeginArray(getFieldsCount());
      if (err != MetaIoError.OK)
        return err;
      err = writeFields(writer);
      if (err != MetaIoError.OK)
        return err;
      return writer.EndArray();
    }

    /// <summary>
    /// Wire order is the base fields, value as a float, then persistent as a U8. readFields must
    /// keep this order.
    /// </summary>
    public override MetaIoError writeFields(IDataWriter writer)
    {
      MetaIoError err = MetaIoError.OK;
      if ((err = base.writeFields(writer)) != MetaIoError.OK)
        return err;
      if ((err = writer.WriteFloat((float)value)) != MetaIoError.OK)
        return err;
      if ((err = writer.WriteU8(persistent)) != MetaIoError.OK)
        return err;
      return err;
    }

    /// <summary>
    /// Mirrors write, turning an INVALID_OBJECT from BeginArray into INVALID_ARRAY.
    /// </summary>
    public override MetaIoError read(IDataReader reader)
    {
      MetaIoError err = MetaIoError.OK;
      if ((err = reader.BeginArray()) != MetaIoError.OK)
        return err == MetaIoError.INVALID_OBJECT ? MetaIoError.INVALID_ARRAY : err;
      if ((err = readFields(reader)) != MetaIoError.OK)
        return err;
      if ((err = reader.EndArray()) != MetaIoError.OK)
        return err;
      
      return err;
    }

    /// <summary>
    /// Starts from reset so fields not reached after a failure keep their zero defaults. The
    /// failing field's name is logged before its error is returned.
    /// </summary>
    public override MetaIoError readFields(IDataReader reader)
    {
      MetaIoError err = MetaIoError.OK;
      reset();
      if ((err = base.readFields(reader)) != MetaIoError.OK)
        return err;
      float read_val_value = 0;
      if ((err = reader.ReadFloat(ref read_val_value)) != MetaIoError.OK)
      {
        MetaHelper.LogError("Failed read 'Script_MoveSpeedTweakGuard.value', " + err);
        return err;
      }
      value = read_val_value;
      // A byte field can be passed by ref, so persistent is filled directly without the local that
      // the float needs.
      if ((err = reader.ReadU8(ref persistent)) != MetaIoError.OK)
      {
        MetaHelper.LogError("Failed read 'Script_MoveSpeedTweakGuard.persistent', " + err);
        return err;
      }
      
      return err;
    }
    
    public override int getFieldsCount() { return 2; }
  }

  /// <summary>
  /// Same layout as Script_MoveSpeedTweakGuard: after the base fields come a float value and then a
  /// byte persistent, with its own class id and log text.
  /// </summary>
  public class Script_AttackTweakGuard : ScriptBase, IMetaStruct
  {
    public byte persistent = 0;
    public ObscuredFloat value = (ObscuredFloat)0f;

    /// <summary>
    /// Matches the number returned by CLASS_ID.
    /// </summary>
    public static uint STATIC_CLASS_ID = 232966269u;
    public uint CLASS_ID() { return 232966269u; }
    public string CLASS_NAME() { return "Script_AttackTweakGuard"; }

    public void reset()
    {
      base.reset();
      value = (ObscuredFloat)0f;
      persistent = 0;
    }

    /// <summary>
    /// The cast limits copy to another Script_AttackTweakGuard. A different type throws
    /// InvalidCastException.
    /// </summary>
    public override void copy(IMetaStruct other) { copyFrom((Script_AttackTweakGuard)other); }
    public void copyFrom(Script_AttackTweakGuard other)
    {
      // The reset runs before the base and own fields are copied, so nothing from the previous
      // state survives unless it is copied over.
      reset();
      base.copyFrom(other);
      value = other.value;
      persistent = other.persistent;
    }

    public override IMetaStruct clone()
    {
      var ret = new Script_AttackTweakGuard();
      ret.copy(this);
      return ret;
    }

    public override MetaIoError write(IDataWriter writer)
    {
      MetaIoError err = writer.BeginArray(getFieldsCount());
      if (err != MetaIoError.OK)
        return err;
      err = writeFields(writer);
      if (err != MetaIoError.OK)
        return err;
      return writer.EndArray();
    }

    /// <summary>
    /// Base fields, then value as a float, then persistent as a U8. This must stay in step with
    /// readFields.
    /// </summary>
    public override MetaIoError writeFields(IDataWriter writer)
    {
      MetaIoError err = MetaIoError.OK;
      if ((err = base.writeFields(writer)) != MetaIoError.OK)
        return err;
      if ((err = writer.WriteFloat((float)value)) != MetaIoError.OK)
        return err;
      if ((err = writer.WriteU8(persistent)) != MetaIoError.OK)
        return err;
      return err;
    }

    /// <summary>
    /// Opens the array, delegates to readFields, and closes the array. A failure to open with
    /// INVALID_OBJECT is reported as INVALID_ARRAY.
    /// </summary>
    public override MetaIoError read(IDataReader reader)
    {
      MetaIoError err = MetaIoError.OK;
      if ((err = reader.BeginArray()) != MetaIoError.OK)
        return err == MetaIoError.INVALID_OBJECT ? MetaIoError.INVALID_ARRAY : err;
      if ((err = readFields(reader)) != MetaIoError.OK)
        return err;
      if ((err = reader.EndArray()) != MetaIoError.OK)
        return err;
      
      return err;
    }

    /// <summary>
    /// Reads in the same order writeFields writes. A failure on persistent leaves value already set
    /// from the stream.
    /// </summary>
    public override MetaIoError readFields(IDataReader reader)
    {
      MetaIoError err = MetaIoError.OK;
      reset();
      if ((err = base.readFields(reader)) != MetaIoError.OK)
        return err;
      // Read into a plain float first because the field is an ObscuredFloat and cannot be passed
      // by ref as a float.
      float read_val_value = 0;
      if ((err = reader.ReadFloat(ref read_val_value)) != MetaIoError.OK)
      {
        MetaHelper.LogError("Failed read 'Script_AttackTweakGuard.value', " + err);
        return err;
      }
      value = read_val_value;
      if ((err = reader.ReadU8(ref persistent)) != MetaIoError.OK)
      {
        MetaHelper.LogError("Failed read 'Script_AttackTweakGuard.persistent', " + err);
        return err;
      }
      
      return err;
    }
    
    public override int getFieldsCount() { return 2; }
  }

  /// <summary>
  /// Record with a float value and a byte persistent, serialized as value then persistent after the
  /// ScriptBase fields.
  /// </summary>
  public class Script_DefenseTweakGuard : ScriptBase, IMetaStruct
  {
    public byte persistent = 0;
    public ObscuredFloat value = (ObscuredFloat)0f;

    public static uint STATIC_CLASS_ID = 192671086u;
    public uint CLASS_ID() { return 192671086u; }
    public string CLASS_NAME() { return "Script_DefenseTweakGuard"; }

    public void reset()
    {
      base.reset();
      value = (ObscuredFloat)0f;
      persistent = 0;
    }

    /// <summary>
    /// Copy works only from another Script_DefenseTweakGuard, as the cast enforces.
    /// </summary>
    public override void copy(IMetaStruct other) { copyFrom((Script_DefenseTweakGuard)other); }
    public void copyFrom(Script_DefenseTweakGuard other)
    {
      reset();
      base.copyFrom(other);
      value = other.value;
      persistent = other.persistent;
    }

    public override IMetaStruct clone()
    {
      var ret = new Script_DefenseTweakGuard();
      ret.copy(this);
      return ret;
    }

    /// <summary>
    /// Array framing around writeFields, with its length from getFieldsCount. Any failing step's
    /// error is returned at once.
    /// </summary>
    public override MetaIoError write(IDataWriter writer)
    {
      MetaIoError err = writer.BeginArray(getFieldsCount());
      if (err != MetaIoError.OK)
        return err;
      err = writeFields(writer);
      if (err != MetaIoError.OK)
        return err;
      return writer.EndArray();
    }

    /// <summary>
    /// Field order here defines the wire format that readFields expects.
    /// </summary>
    public override MetaIoError writeFields(IDataWriter writer)
    {
      MetaIoError err = MetaIoError.OK;
      if ((err = base.writeFields(writer)) != MetaIoError.OK)
        return err;
      if ((err = writer.WriteFloat((float)value)) != MetaIoError.OK)
        return err;
      if ((err = writer.WriteU8(persistent)) != MetaIoError.OK)
        return err;
      return err;
    }

    public override MetaIoError read(IDataReader reader)
    {
      MetaIoError err = MetaIoError.OK;
      if ((err = reader.BeginArray()) != MetaIoError.OK)
        return err == MetaIoError.INVALID_OBJECT ? MetaIoError.INVALID_ARRAY : err;
      if ((err = readFields(reader)) != MetaIoError.OK)
        return err;
      if ((err = reader.EndArray()) != MetaIoError.OK)
        return err;
      
      return err;
    }

    /// <summary>
    /// reset first, then the base fields, then value and persistent. Each read failure is logged
    /// with the qualified field name.
    /// </summary>
    public override MetaIoError readFields(IDataReader reader)
    {
      MetaIoError err = MetaIoError.OK;
      reset();
      if ((err = base.readFields(reader)) != MetaIoError.OK)
        return err;
      float read_val_value = 0;
      if ((err = reader.ReadFloat(ref read_val_value)) != MetaIoError.OK)
      {
        MetaHelper.LogError("Failed read 'Script_DefenseTweakGuard.value', " + err);
        return err;
      }
      value = read_val_value;
      if ((err = reader.ReadU8(ref persistent)) != MetaIoError.OK)
      {
        MetaHelper.LogError("Failed read 'Script_DefenseTweakGuard.persistent', " + err);
        return err;
      }
      
      return err;
    }
    
    /// <summary>
    /// Two own fields, value and persistent. This does not include whatever ScriptBase writes.
    /// </summary>
    public override int getFieldsCount() { return 2; }
  }

  /// <summary>
  /// Record with a float value and a byte persistent, stored and serialized exactly like the tweak
  /// guard records above.
  /// </summary>
  public class Script_HpTweakTemp : ScriptBase, IMetaStruct
  {
    public byte persistent = 0;
    public ObscuredFloat value = (ObscuredFloat)0f;

    public static uint STATIC_CLASS_ID = 109277129u;
    public uint CLASS_ID() { return 109277129u; }
    public string CLASS_NAME() { return "Script_HpTweakTemp"; }

    public void reset()
    {
      base.reset();
      value = (ObscuredFloat)0f;
      persistent = 0;
    }

    /// <summary>
    /// Only another Script_HpTweakTemp passes this cast.
    /// </summary>
    public override void copy(IMetaStruct other) { copyFrom((Script_HpTweakTemp)other); }
    public void copyFrom(Script_HpTweakTemp other)
    {
      reset();
      base.copyFrom(other);
      value = other.value;
      persistent = other.persistent;
    }

    /// <summary>
    /// The returned copy is a new object filled through copy from this one.
    /// </summary>
    public override IMetaStruct clone()
    {
      var ret = new Script_HpTweakTemp();
      ret.copy(this);
      return ret;
    }

    public override MetaIoError write(IDataWriter writer)
    {
      MetaIoError err = writer.BeginArray(getFieldsCount());
      if (err != MetaIoError.OK)
        return err;
      err = writeFields(writer);
      if (err != MetaIoError.OK)
        return err;
      return writer.EndArray();
    }

    /// <summary>
    /// Base fields first, then value as a float and persistent as a U8.
    /// </summary>
    public override MetaIoError writeFields(IDataWriter writer)
    {
      MetaIoError err = MetaIoError.OK;
      if ((err = base.writeFields(writer)) != MetaIoError.OK)
        return err;
      if ((err = writer.WriteFloat((float)value)) != MetaIoError.OK)
        return err;
      if ((err = writer.WriteU8(persistent)) != MetaIoError.OK)
        return err;
      return err;
    }

    /// <summary>
    /// Reading follows the write framing. BeginArray's INVALID_OBJECT is reported as INVALID_ARRAY.
    /// </summary>
    public override MetaIoError read(IDataReader reader)
    {
      MetaIoError err = MetaIoError.OK;
      if ((err = reader.BeginArray()) != MetaIoError.OK)
        return err == MetaIoError.INVALID_OBJECT ? MetaIoError.INVALID_ARRAY : err;
      if ((err = readFields(reader)) != MetaIoError.OK)
        return err;
      if ((err = reader.EndArray()) != MetaIoError.OK)
        return err;
      
      return err;
    }

    /// <summary>
    /// Clears the record, then reads base, value and persistent in write order, returning at the
    /// first failure.
    /// </summary>
    public override MetaIoError readFields(IDataReader reader)
    {
      MetaIoError err = MetaIoError.OK;
      reset();
      if ((err = base.readFields(reader)) != MetaIoError.OK)
        return err;
      float read_val_value = 0;
      if ((err = reader.ReadFloat(ref read_val_value)) != MetaIoError.OK)
      {
        MetaHelper.LogError("Failed read 'Script_HpTweakTemp.value', " + err);
        return err;
      }
      value = read_val_value;
      if ((err = reader.ReadU8(ref persistent)) != MetaIoError.OK)
      {
        MetaHelper.LogError("Failed read 'Script_HpTweakTemp.persistent', " + err);
        return err;
      }
      
      return err;
    }
    
    public override int getFieldsCount() { return 2; }
  }

  /// <summary>
  /// Record with a float value and a byte persistent, using the shared reset, copy, clone and
  /// array-framed I/O pattern.
  /// </summary>
  public class Script_GlobalHpTweakTemp : ScriptBase, IMetaStruct
  {
    public byte persistent = 0;
    public ObscuredFloat value = (ObscuredFloat)0f;

    public static uint STATIC_CLASS_ID = 140981373u;
    public uint CLASS_ID() { return 140981373u; }
    public string CLASS_NAME() { return "Script_GlobalHpTweakTemp"; }

    public void reset()
    {
      base.reset();
      value = (ObscuredFloat)0f;
      persistent = 0;
    }

    /// <summary>
    /// Requires another Script_GlobalHpTweakTemp; other types fail the cast.
    /// </summary>
    public override void copy(IMetaStruct other) { copyFrom((Script_GlobalHpTweakTemp)other); }
    public void copyFrom(Script_GlobalHpTweakTemp other)
    {
      reset();
      base.copyFrom(other);
      value = other.value;
      persistent = other.persistent;
    }

    public override IMetaStruct clone()
    {
      var ret = new Script_GlobalHpTweakTemp();
      ret.copy(this);
      return ret;
    }

    public override MetaIoError write(IDataWriter writer)
    {
      MetaIoError err = writer.BeginArray(getFieldsCount());
      if (err != MetaIoError.OK)
        return err;
      err = writeFields(writer);
      if (err != MetaIoError.OK)
        return err;
      return writer.EndArray();
    }

    /// <summary>
    /// Serialized order is the base fields, value, then persistent, and readFields mirrors it.
    /// </summary>
    public override MetaIoError writeFields(IDataWriter writer)
    {
      MetaIoError err = MetaIoError.OK;
      if ((err = base.writeFields(writer)) != MetaIoError.OK)
        return err;
      if ((err = writer.WriteFloat((float)value)) != MetaIoError.OK)
        return err;
      if ((err = writer.WriteU8(persistent)) != MetaIoError.OK)
        return err;
      return err;
    }

    public override MetaIoError read(IDataReader reader)
    {
      MetaIoError err = MetaIoError.OK;
      if ((err = reader.BeginArray()) != MetaIoError.OK)
        return err == MetaIoError.INVALID_OBJECT ? MetaIoError.INVALID_ARRAY : err;
      if ((err = readFields(reader)) != MetaIoError.OK)
        return err;
      if ((err = reader.EndArray()) != MetaIoError.OK)
        return err;
      
      return err;
    }

    /// <summary>
    /// reset leaves zeros in any field not reached if a read fails.
    /// </summary>
    public override MetaIoError readFields(IDataReader reader)
    {
      MetaIoError err = MetaIoError.OK;
      reset();
      if ((err = base.readFields(reader)) != MetaIoError.OK)
        return err;
      float read_val_value = 0;
      if ((err = reader.ReadFloat(ref read_val_value)) != MetaIoError.OK)
      {
        MetaHelper.LogError("Failed read 'Script_GlobalHpTweakTemp.value', " + err);
        return err;
      }
      value = read_val_value;
      // persistent is read in place by ref, since it is a plain byte.
      if ((err = reader.ReadU8(ref persistent)) != MetaIoError.OK)
      {
        MetaHelper.LogError("Failed read 'Script_GlobalHpTweakTemp.persistent', " + err);
        return err;
      }
      
      return err;
    }
    
    public override int getFieldsCount() { return 2; }
  }

  /// <summary>
  /// Script record whose only own field is a nested ConfUnitFlags, written and read through that
  /// object's own write and read.
  /// </summary>
  public class Script_ChangeFlags : ScriptBase, IMetaStruct
  {
    /// <summary>
    /// Created by the initializer and recreated by reset when null, so copyFrom and readFields can
    /// call into it.
    /// </summary>
    public ConfUnitFlags flags = new ConfUnitFlags();

    public static uint STATIC_CLASS_ID = 44498724u;
    public uint CLASS_ID() { return 44498724u; }
    public string CLASS_NAME() { return "Script_ChangeFlags"; }

    /// <summary>
    /// If flags was set to null, a new ConfUnitFlags is made before its own reset runs, so flags is
    /// non-null afterwards.
    /// </summary>
    public void reset()
    {
      base.reset();
      if (flags == null)
        flags = new ConfUnitFlags();
      flags.reset();
    }

    public override void copy(IMetaStruct other) { copyFrom((Script_ChangeFlags)other); }
    /// <summary>
    /// After reset, flags exists and is cleared. Other's flags are then copied into this object's
    /// own instance, so a clone and its source do not share one ConfUnitFlags reference.
    /// </summary>
    public void copyFrom(Script_ChangeFlags other)
    {
      reset();
      base.copyFrom(other);
      flags.copyFrom(other.flags);
    }

    public override IMetaStruct clone()
    {
      var ret = new Script_ChangeFlags();
      ret.copy(this);
      return ret;
    }

    public override MetaIoError write(IDataWriter writer)
    {
      MetaIoError err = writer.BeginArray(getFieldsCount());
      if (err != MetaIoError.OK)
        return err;
      err = writeFields(writer);
      if (err != MetaIoError.OK)
        return err;
      return writer.EndArray();
    }

    /// <summary>
    /// Base fields first, then the nested flags, which makes up the single field reported by
    /// getFieldsCount.
    /// </summary>
    public override MetaIoError writeFields(IDataWriter writer)
    {
      MetaIoError err = MetaIoError.OK;
      if ((err = base.writeFields(writer)) != MetaIoError.OK)
        return err;
      if ((err = flags.write(writer)) != MetaIoError.OK)
        return err;
      return err;
    }

    /// <summary>
    /// Mirrors write. An INVALID_OBJECT when opening the array is reported as INVALID_ARRAY.
    /// </summary>
    public override MetaIoError read(IDataReader reader)
    {
      MetaIoError err = MetaIoError.OK;
      if ((err = reader.BeginArray()) != MetaIoError.OK)
        return err == MetaIoError.INVALID_OBJECT ? MetaIoError.INVALID_ARRAY : err;
      if ((err = readFields(reader)) != MetaIoError.OK)
        return err;
      if ((err = reader.EndArray()) != MetaIoError.OK)
        return err;
      
      return err;
    }

    /// <summary>
    /// reset runs first, so flags exists and is cleared before flags.read fills it. A failure
    /// inside ConfUnitFlags.read is logged under this field name and returned.
    /// </summary>
    public override MetaIoError readFields(IDataReader reader)
    {
      MetaIoError err = MetaIoError.OK;
      reset();
      if ((err = base.readFields(reader)) != MetaIoError.OK)
        return err;
      if ((err = flags.read(reader)) != MetaIoError.OK)
      {
        MetaHelper.LogError("Failed read 'Script_ChangeFlags.flags', " + err);
        return err;
      }
      
      return err;
    }
    
    /// <summary>
    /// One own field, the nested flags object.
    /// </summary>
    public override int getFieldsCount() { return 1; }
  }

  /// <summary>
  /// Same shape as Script_ChangeFlags: one nested ConfUnitFlags after the ScriptBase fields, with
  /// its own class id and log text.
  /// </summary>
  public class Script_ChangeFlagsTemp : ScriptBase, IMetaStruct
  {
    public ConfUnitFlags flags = new ConfUnitFlags();

    public static uint STATIC_CLASS_ID = 217436023u;
    public uint CLASS_ID() { return 217436023u; }
    public string CLASS_NAME() { return "Script_ChangeFlagsTemp"; }

    /// <summary>
    /// Recreates flags if it is null and then clears it, so later calls can use it directly.
    /// </summary>
    public void reset()
    {
      base.reset();
      if (flags == null)
        flags = new ConfUnitFlags();
      flags.reset();
    }

    public override void copy(IMetaStruct other) { copyFrom((Script_ChangeFlagsTemp)other); }
    /// <summary>
    /// Copies other's flag contents into this instance's own ConfUnitFlags rather than taking
    /// other's reference.
    /// </summary>
    public void copyFrom(Script_ChangeFlagsTemp other)
    {
      reset();
      base.copyFrom(other);
      flags.copyFrom(other.flags);
    }

    public override IMetaStruct clone()
    {
      var ret = new Script_ChangeFlagsTemp();
      ret.copy(this);
      return ret;
    }

    public override MetaIoError write(IDataWriter writer)
    {
      MetaIoError err = writer.BeginArray(getFieldsCount());
      if (err != MetaIoError.OK)
        return err;
      err = writeFields(writer);
      if (err != MetaIoError.OK)
        return err;
      return writer.EndArray();
    }

    /// <summary>
    /// The nested flags object writes itself after the base fields.
    /// </summary>
    public override MetaIoError writeFields(IDataWriter writer)
    {
      MetaIoError err = MetaIoError.OK;
      if ((err = base.writeFields(writer)) != MetaIoError.OK)
        return err;
      if ((err = flags.write(writer)) != MetaIoError.OK)
        return err;
      return err;
    }

    public override MetaIoError read(IDataReader reader)
    {
      MetaIoError err = MetaIoError.OK;
      if ((err = reader.BeginArray()) != MetaIoError.OK)
        return err == MetaIoError.INVALID_OBJECT ? MetaIoError.INVALID_ARRAY : err;
      if ((err = readFields(reader)) != MetaIoError.OK)
        return err;
      if ((err = reader.EndArray()) != MetaIoError.OK)
        return err;
      
      return err;
    }

    /// <summary>
    /// Relies on reset to guarantee a non-null flags before reading into it.
    /// </summary>
    public override MetaIoError readFields(IDataReader reader)
    {
      MetaIoError err = MetaIoError.OK;
      reset();
      if ((err = base.readFields(reader)) != MetaIoError.OK)
        return err;
      if ((err = flags.read(reader)) != MetaIoError.OK)
      {
        MetaHelper.LogError("Failed read 'Script_ChangeFlagsTemp.flags', " + err);
        return err;
      }
      
      return err;
    }
    
    public override int getFieldsCount() { return 1; }
  }

  /// <summary>
  /// Record holding a single ConfUnitFlags after the ScriptBase fields, with the same null-safe
  /// reset and content-copying copyFrom as the other flag records.
  /// </summary>
  public class Script_ChangeFlagsGuard : ScriptBase, IMetaStruct
  {
    public ConfUnitFlags flags = new ConfUnitFlags();

    public static uint STATIC_CLASS_ID = 169179831u;
    public uint CLASS_ID() { return 169179831u; }
    public string CLASS_NAME() { return "Script_ChangeFlagsGuard"; }

    public void reset()
    {
      base.reset();
      if (flags == null)
        flags = new ConfUnitFlags();
      flags.reset();
    }

    /// <summary>
    /// The cast admits only another Script_ChangeFlagsGuard.
    /// </summary>
    public override void copy(IMetaStruct other) { copyFrom((Script_ChangeFlagsGuard)other); }
    public void copyFrom(Script_ChangeFlagsGuard other)
    {
      reset();
      base.copyFrom(other);
      flags.copyFrom(other.flags);
    }

    public override IMetaStruct clone()
    {
      var ret = new Script_ChangeFlagsGuard();
      ret.copy(this);
      return ret;
    }

    public override MetaIoError write(IDataWriter writer)
    {
      MetaIoError err = writer.BeginArray(getFieldsCount());
      if (err != MetaIoError.OK)
        return err;
      err = writeFields(writer);
      if (err != MetaIoError.OK)
        return err;
      return writer.EndArray();
    }

    /// <summary>
    /// Base fields, then flags through its own write. The order must match readFields.
    /// </summary>
    public override MetaIoError writeFields(IDataWriter writer)
    {
      MetaIoError err = MetaIoError.OK;
      if ((err = base.writeFields(writer)) != MetaIoError.OK)
        return err;
      if ((err = flags.write(writer)) != MetaIoError.OK)
        return err;
      return err;
    }

    public override MetaIoError read(IDataReader reader)
    {
      MetaIoError err = MetaIoError.OK;
      if ((err = reader.BeginArray()) != MetaIoError.OK)
        return err == MetaIoError.INVALID_OBJECT ? MetaIoError.INVALID_ARRAY : err;
      if ((err = readFields(reader)) != MetaIoError.OK)
        return err;
      if ((err = reader.EndArray()) != MetaIoError.OK)
        return err;
      
      return err;
    }

    /// <summary>
    /// Clears state, reads the base fields, then fills flags, logging the field name if that read
    /// fails.
    /// </summary>
    public override MetaIoError readFields(IDataReader reader)
    {
      MetaIoError err = MetaIoError.OK;
      reset();
      if ((err = base.readFields(reader)) != MetaIoError.OK)
        return err;
      if ((err = flags.read(reader)) != MetaIoError.OK)
      {
        MetaHelper.LogError("Failed read 'Script_ChangeFlagsGuard.flags', " + err);
        return err;
      }
      
      return err;
    }
    
    public override int getFieldsCount() { return 1; }
  }


  /// <summary>
  /// Record carrying one ConfUnitFlags, serialized after the ScriptBase fields like the other flag
  /// records.
  /// </summary>
  public class Script_CheckFlags : ScriptBase, IMetaStruct
  {
    public ConfUnitFlags flags = new ConfUnitFlags();

    public static uint STATIC_CLASS_ID = 83008254u;
    public uint CLASS_ID() { return 83008254u; }
    public string CLASS_NAME() { return "Script_CheckFlags"; }

    /// <summary>
    /// Keeps flags non-null by recreating it when needed, then clears it.
    /// </summary>
    public void reset()
    {
      base.reset();
      if (flags == null)
        flags = new ConfUnitFlags();
      flags.reset();
    }

    public override void copy(IMetaStruct other) { copyFrom((Script_CheckFlags)other); }
    /// <summary>
    /// Copies the flag contents into this object's own flags instance after resetting, so the
    /// source's object is never shared.
    /// </summary>
    public void copyFrom(Script_CheckFlags other)
    {
      reset();
      base.copyFrom(other);
      flags.copyFrom(other.flags);
    }

    public override IMetaStruct clone()
    {
      var ret = new Script_CheckFlags();
      ret.copy(this);
      return ret;
    }

    public override MetaIoError write(IDataWriter writer)
    {
      MetaIoError err = writer.BeginArray(getFieldsCount());
      if (err != MetaIoError.OK)
        return err;
      err = writeFields(writer);
      if (err != MetaIoError.OK)
        return err;
      return writer.EndArray();
    }

    public override MetaIoError writeFields(IDataWriter writer)
    {
      MetaIoError err = MetaIoError.OK;
      if ((err = base.writeFields(writer)) != MetaIoError.OK)
        return err;
      if ((err = flags.write(writer)) != MetaIoError.OK)
        return err;
      return err;
    }

    /// <summary>
    /// Array framing for reading. An INVALID_OBJECT from BeginArray is reported as INVALID_ARRAY,
    /// and any EndArray failure is returned.
    /// </summary>
    public override MetaIoError read(IDataReader reader)
    {
      MetaIoError err = MetaIoError.OK;
      if ((err = reader.BeginArray()) != MetaIoError.OK)
        return err == MetaIoError.INVALID_OBJECT ? MetaIoError.INVALID_ARRAY : err;
      if ((err = readFields(reader)) != MetaIoError.OK)
        return err;
      if ((err = reader.EndArray()) != MetaIoError.OK)
        return err;
      
      return err;
    }

    /// <summary>
    /// Base fields are read before flags, the same order writeFields uses. A flags read failure is
    /// logged and returned.
    /// </summary>
    public override MetaIoError readFields(IDataReader reader)
    {
      MetaIoError err = MetaIoError.OK;
      reset();
      if ((err = base.readFields(reader)) != MetaIoError.OK)
        return err;
      if ((err = flags.read(reader)) != MetaIoError.OK)
      {
        MetaHelper.LogError("Failed read 'Script_CheckFlags.flags', " + err);
        return err;
      }
      
      return err;
    }
    
    /// <summary>
    /// Reports one own field for the array length that write declares.
    /// </summary>
    public override int getFieldsCount() { return 1; }
  }
  
}
