/*
 * Defines a set of script-step records, each holding a few configuration fields that can be reset
 * to defaults, deep-copied and serialized through IDataWriter and IDataReader. Every class follows
 * the same path. write opens an array sized by getFieldsCount, calls writeFields, and closes the
 * array. writeFields emits the ScriptBase fields first and then the class's own fields in
 * declaration order. read and readFields mirror this exactly, and readFields calls reset before
 * reading, so the two field orders must stay identical for data to round-trip. No state is shared
 * between instances apart from each class's static id field.
 */
using System; // for Int32, etc.
using CodeStage.AntiCheat.ObscuredTypes;

namespace game
{
///Script_EquipUnitItem class
public class Script_EquipUnitItem : ScriptBase, IMetaStruct
{
    /// <summary>
    /// Unsigned id, written as U32 right after the base fields. reset returns it to 0.
    /// </summary>
    public uint proto_id = 0;
    /// <summary>
    /// This ConfTarget instance is only reset or copied into, never replaced. A clone therefore
    /// gets its own target object rather than sharing this one. Its type becomes SELF only once
    /// reset runs, through copyFrom, readFields or a direct call.
    /// </summary>
    public ConfTarget target = new ConfTarget();
    /// <summary>
    /// Defaults to 1 both here and in reset, so a freshly built object and one whose read failed
    /// before this field agree on the value.
    /// </summary>
    public uint level = 1;
    public Script_EquipUnitItem(){}

    ///ClassId And Name Implementation
    public static uint STATIC_CLASS_ID = 122479618;
    /// <summary>
    /// Returns a constant that reads no instance state. It is the same for every object of this
    /// class.
    /// </summary>
    public uint CLASS_ID()
    {
        return 122479618;
    }
    public string CLASS_NAME()
    {
        return "Script_EquipUnitItem";
    }
    /// <summary>
    /// Declared with new, so it hides ScriptBase.reset instead of overriding it. A call through a
    /// ScriptBase-typed reference runs only the base version and leaves proto_id, target and level
    /// untouched. Calls made inside this class, such as those from copyFrom and readFields, bind to
    /// this version.
    /// </summary>
    public new void reset()
    {
        base.reset();
        proto_id = 0;
        // The target is reset first and then forced to SELF. Swapping the two lines would let
        // ConfTarget.reset overwrite the SELF default.
        target.reset();
        target.type = EnumTargetType.SELF;
        level = 1;
    }

    /// <summary>
    /// The cast throws InvalidCastException when other is a different script class, and it does so
    /// before any field of this object changes.
    /// </summary>
    public override void copy(IMetaStruct other) { copyFrom((Script_EquipUnitItem)other); }
    /// <summary>
    /// Resets first, then copies the base part, then each own field. Anything the copy does not
    /// touch is left at its default rather than at this object's old value.
    /// </summary>
    public void copyFrom(Script_EquipUnitItem other)
    {
        reset();
        base.copyFrom(other);
        proto_id = other.proto_id;
        // Copies into this object's existing ConfTarget instead of taking other's reference, so
        // later edits to other.target do not leak into this object.
        target.copyFrom(other.target);
        level = other.level;
    }
    /// <summary>
    /// Builds a default instance and fills it through copy. The result shares no ConfTarget with
    /// the source.
    /// </summary>
    public override IMetaStruct clone(){ Script_EquipUnitItem res = new Script_EquipUnitItem(); res.copy(this); return res;}

    /// <summary>
    /// Frames the fields as one array. For proto_id 5 and level 3, it writes the array start with
    /// count 3, then the base fields, U32 5, the target through its own write, and U32 3, then the
    /// array end. The first failing step's error is returned, and nothing after it is written.
    /// </summary>
    public override MetaIoError write(IDataWriter writer)
    {
        // getFieldsCount supplies this class's own field count, which is 3 here, as the array
        // size.
        var err = writer.BeginArray(getFieldsCount());
        if(err != MetaIoError.NoError)
            return err;
        
        err = writeFields(writer);
        if(err != MetaIoError.NoError)
            return err;
        
        return writer.EndArray();
    }

    /// <summary>
    /// The sequence here is the wire layout. readFields must consume the same items in the same
    /// order: base, proto_id, target, level.
    /// </summary>
    public override MetaIoError writeFields(IDataWriter writer) 
    {
        var err = MetaIoError.NoError;
        if((err = base.writeFields(writer)) != MetaIoError.NoError)
            return err;
        if((err = writer.WriteU32(proto_id)) != MetaIoError.NoError)
            return err;
        // The target is written with write rather than writeFields, so how it frames its own data
        // is decided by ConfTarget.
        if((err = target.write(writer)) != MetaIoError.NoError)
            return err;
        if((err = writer.WriteU32(level)) != MetaIoError.NoError)
            return err;
        return err;
    }

    /// <summary>
    /// Mirrors write. A BadDataIn error from opening the array is reported to the caller as
    /// BadFormat, and any other opening error is passed through unchanged.
    /// </summary>
    public override MetaIoError read(IDataReader reader)
    {
        var err = MetaIoError.NoError;
        err = reader.BeginArray();
        if(err != MetaIoError.NoError)
            return err == MetaIoError.BadDataIn ? MetaIoError.BadFormat : err;
        
        err = readFields(reader);
        if(err != MetaIoError.NoError)
            return err;
        
        // The array end is still checked after all fields are stored. An error from closing it is
        // returned even though the object already holds the new values.
        err = reader.EndArray();
        if(err != MetaIoError.NoError)
            return err;
        
        return err;
    }

    /// <summary>
    /// Calls reset before reading, so a failure leaves the fields that were already read with their
    /// new values and every later field at its default. For example, if proto_id reads as 7 and
    /// target then fails, proto_id stays 7, level goes back to 1, and target's error is returned.
    /// </summary>
    public override MetaIoError readFields(IDataReader reader)
    {
        var err = MetaIoError.NoError;
        reset();
        // Base-field failures are returned without a message here. Failures on own fields log the
        // class and field name together with the error before returning.
        if((err = base.readFields(reader)) != MetaIoError.NoError)
            return err;
        // ReadU32 writes through the ref directly into the field, so the field changes only as far
        // as the reader assigns it.
        if((err = reader.ReadU32(ref proto_id)) != MetaIoError.NoError)
        {
            MetaHelper.LogError("Failed read 'Script_EquipUnitItem.proto_id', " + err);
            return err;
        }
        if((err = target.read(reader)) != MetaIoError.NoError)
        {
            MetaHelper.LogError("Failed read 'Script_EquipUnitItem.target', " + err);
            return err;
        }
        if((err = reader.ReadU32(ref level)) != MetaIoError.NoError)
        {
            MetaHelper.LogError("Failed read 'Script_EquipUnitItem.level', " + err);
            return err;
        }
        return err;
    }

    /// <summary>
    /// Counts only proto_id, target and level, which are the fields declared in this class.
    /// </summary>
    public override int getFieldsCount() { return 3; }
};//Script_EquipUnitItem

///Script_CalcCoopChestUnitsLevel class
public class Script_CalcCoopChestUnitsLevel : ScriptBase, IMetaStruct
{
    /// <summary>
    /// Name of the variable the step works on. reset recreates it if it is null, so copyFrom and
    /// readFields always have an instance to fill.
    /// </summary>
    public ConfVarName var = new ConfVarName();
    /// <summary>
    /// Defaults to 0 and is held as ObscuredFloat rather than a plain float.
    /// </summary>
    public ObscuredFloat delta = 0f;
    /// <summary>
    /// Defaults to 10, and reset restores 10 as well. A failed read before this field therefore
    /// leaves 10, not 0.
    /// </summary>
    public ObscuredFloat delta_cap = 10f;
    public Script_CalcCoopChestUnitsLevel(){}

    ///ClassId And Name Implementation
    public static uint STATIC_CLASS_ID = 181700902;
    public uint CLASS_ID()
    {
        return 181700902;
    }
    public string CLASS_NAME()
    {
        return "Script_CalcCoopChestUnitsLevel";
    }
    /// <summary>
    /// The null check lets reset repair an object whose var was set to null from outside, before
    /// copyFrom or readFields dereference it.
    /// </summary>
    public new void reset()
    {
        base.reset();
        if(var == null)
            var = new ConfVarName();
        var.reset();
        delta = 0f;
        delta_cap = 10f;
    }

    public override void copy(IMetaStruct other) { copyFrom((Script_CalcCoopChestUnitsLevel)other); }
    public void copyFrom(Script_CalcCoopChestUnitsLevel other)
    {
        reset();
        base.copyFrom(other);
        // Copies into the existing var instance, so the two objects keep separate ConfVarName
        // objects.
        var.copyFrom(other.var);
        delta = other.delta;
        delta_cap = other.delta_cap;
    }
    public override IMetaStruct clone(){ Script_CalcCoopChestUnitsLevel res = new Script_CalcCoopChestUnitsLevel(); res.copy(this); return res;}

    public override MetaIoError write(IDataWriter writer)
    {
        var err = writer.BeginArray(getFieldsCount());
        if(err != MetaIoError.NoError)
            return err;
        
        err = writeFields(writer);
        if(err != MetaIoError.NoError)
            return err;
        
        return writer.EndArray();
    }

    /// <summary>
    /// The layout is the base fields, then var, then delta and delta_cap as floats. The
    /// ObscuredFloat values convert to float implicitly for WriteFloat.
    /// </summary>
    public override MetaIoError writeFields(IDataWriter writer) 
    {
        var err = MetaIoError.NoError;
        if((err = base.writeFields(writer)) != MetaIoError.NoError)
            return err;
        if((err = var.write(writer)) != MetaIoError.NoError)
            return err;
        if((err = writer.WriteFloat(delta)) != MetaIoError.NoError)
            return err;
        if((err = writer.WriteFloat(delta_cap)) != MetaIoError.NoError)
            return err;
        return err;
    }

    public override MetaIoError read(IDataReader reader)
    {
        var err = MetaIoError.NoError;
        err = reader.BeginArray();
        if(err != MetaIoError.NoError)
            return err == MetaIoError.BadDataIn ? MetaIoError.BadFormat : err;
        
        err = readFields(reader);
        if(err != MetaIoError.NoError)
            return err;
        
        err = reader.EndArray();
        if(err != MetaIoError.NoError)
            return err;
        
        return err;
    }

    /// <summary>
    /// Follows the same rules as the other readers: reset first, base fields next, then own fields
    /// in write order, logging and returning on the first own-field failure.
    /// </summary>
    public override MetaIoError readFields(IDataReader reader)
    {
        var err = MetaIoError.NoError;
        reset();
        if((err = base.readFields(reader)) != MetaIoError.NoError)
            return err;
        if((err = var.read(reader)) != MetaIoError.NoError)
        {
            MetaHelper.LogError("Failed read 'Script_CalcCoopChestUnitsLevel.var', " + err);
            return err;
        }
        {
            // A ref argument must have exactly the parameter's type, so the value is read into a
            // float local. delta is assigned only after a successful read, so on failure it keeps
            // the 0 that reset set.
            float delta_ = 0f;
            if((err = reader.ReadFloat(ref delta_)) != MetaIoError.NoError)
            {
                MetaHelper.LogError("Failed read 'Script_CalcCoopChestUnitsLevel.delta', " + err);
                return err;
            }
            delta = (ObscuredFloat)delta_;
        }
        {
            float delta_cap_ = 0f;
            if((err = reader.ReadFloat(ref delta_cap_)) != MetaIoError.NoError)
            {
                MetaHelper.LogError("Failed read 'Script_CalcCoopChestUnitsLevel.delta_cap', " + err);
                return err;
            }
            // If this read fails, delta already holds its newly read value while delta_cap stays
            // at 10.
            delta_cap = (ObscuredFloat)delta_cap_;
        }
        return err;
    }

    /// <summary>
    /// Counts three own fields: var, delta and delta_cap.
    /// </summary>
    public override int getFieldsCount() { return 3; }
};//Script_CalcCoopChestUnitsLevel

///Script_CalcShortLocationUnitsLevelTemp class
public class Script_CalcShortLocationUnitsLevelTemp : ScriptBase, IMetaStruct
{
    /// <summary>
    /// Recreated by reset if null. It is filled in place by copyFrom and read, never replaced.
    /// </summary>
    public ConfVarName var = new ConfVarName();
    /// <summary>
    /// Unsigned and defaults to 1, both here and in reset.
    /// </summary>
    public uint base_level = 1;
    public Script_CalcShortLocationUnitsLevelTemp(){}

    ///ClassId And Name Implementation
    public static uint STATIC_CLASS_ID = 259744102;
    public uint CLASS_ID()
    {
        return 259744102;
    }
    public string CLASS_NAME()
    {
        return "Script_CalcShortLocationUnitsLevelTemp";
    }
    /// <summary>
    /// Runs base.reset before the own fields, then restores var and base_level to the same defaults
    /// the initializers give.
    /// </summary>
    public new void reset()
    {
        base.reset();
        if(var == null)
            var = new ConfVarName();
        var.reset();
        base_level = 1;
    }

    public override void copy(IMetaStruct other) { copyFrom((Script_CalcShortLocationUnitsLevelTemp)other); }
    /// <summary>
    /// After reset, the base part is copied and then var and base_level. Any value other does not
    /// carry ends at its default.
    /// </summary>
    public void copyFrom(Script_CalcShortLocationUnitsLevelTemp other)
    {
        reset();
        base.copyFrom(other);
        var.copyFrom(other.var);
        base_level = other.base_level;
    }
    public override IMetaStruct clone(){ Script_CalcShortLocationUnitsLevelTemp res = new Script_CalcShortLocationUnitsLevelTemp(); res.copy(this); return res;}

    public override MetaIoError write(IDataWriter writer)
    {
        var err = writer.BeginArray(getFieldsCount());
        if(err != MetaIoError.NoError)
            return err;
        
        err = writeFields(writer);
        if(err != MetaIoError.NoError)
            return err;
        
        return writer.EndArray();
    }

    /// <summary>
    /// The layout is the base fields, then var, then base_level as U32. readFields expects this
    /// exact order.
    /// </summary>
    public override MetaIoError writeFields(IDataWriter writer) 
    {
        var err = MetaIoError.NoError;
        if((err = base.writeFields(writer)) != MetaIoError.NoError)
            return err;
        if((err = var.write(writer)) != MetaIoError.NoError)
            return err;
        if((err = writer.WriteU32(base_level)) != MetaIoError.NoError)
            return err;
        return err;
    }

    public override MetaIoError read(IDataReader reader)
    {
        var err = MetaIoError.NoError;
        err = reader.BeginArray();
        if(err != MetaIoError.NoError)
            return err == MetaIoError.BadDataIn ? MetaIoError.BadFormat : err;
        
        err = readFields(reader);
        if(err != MetaIoError.NoError)
            return err;
        
        err = reader.EndArray();
        if(err != MetaIoError.NoError)
            return err;
        
        return err;
    }

    /// <summary>
    /// Reading base_level happens only if var succeeded. A var failure leaves base_level at 1.
    /// </summary>
    public override MetaIoError readFields(IDataReader reader)
    {
        var err = MetaIoError.NoError;
        reset();
        if((err = base.readFields(reader)) != MetaIoError.NoError)
            return err;
        if((err = var.read(reader)) != MetaIoError.NoError)
        {
            MetaHelper.LogError("Failed read 'Script_CalcShortLocationUnitsLevelTemp.var', " + err);
            return err;
        }
        if((err = reader.ReadU32(ref base_level)) != MetaIoError.NoError)
        {
            MetaHelper.LogError("Failed read 'Script_CalcShortLocationUnitsLevelTemp.base_level', " + err);
            return err;
        }
        return err;
    }

    /// <summary>
    /// Counts two own fields: var and base_level.
    /// </summary>
    public override int getFieldsCount() { return 2; }
};//Script_CalcShortLocationUnitsLevelTemp

///Script_GetRefEffectPowerForRealLevel class
public class Script_GetRefEffectPowerForRealLevel : ScriptBase, IMetaStruct
{
    /// <summary>
    /// Recreated by reset if null, and filled in place by copyFrom and readFields.
    /// </summary>
    public ConfVarName var = new ConfVarName();
    /// <summary>
    /// Unsigned, written as U32, and defaults to 1.
    /// </summary>
    public uint min_level = 1;
    public Script_GetRefEffectPowerForRealLevel(){}

    ///ClassId And Name Implementation
    public static uint STATIC_CLASS_ID = 164821976;
    public uint CLASS_ID()
    {
        return 164821976;
    }
    public string CLASS_NAME()
    {
        return "Script_GetRefEffectPowerForRealLevel";
    }
    /// <summary>
    /// Restores var and min_level to the same values as a newly constructed object.
    /// </summary>
    public new void reset()
    {
        base.reset();
        if(var == null)
            var = new ConfVarName();
        var.reset();
        min_level = 1;
    }

    public override void copy(IMetaStruct other) { copyFrom((Script_GetRefEffectPowerForRealLevel)other); }
    public void copyFrom(Script_GetRefEffectPowerForRealLevel other)
    {
        reset();
        base.copyFrom(other);
        var.copyFrom(other.var);
        min_level = other.min_level;
    }
    public override IMetaStruct clone(){ Script_GetRefEffectPowerForRealLevel res = new Script_GetRefEffectPowerForRealLevel(); res.copy(this); return res;}

    public override MetaIoError write(IDataWriter writer)
    {
        var err = writer.BeginArray(getFieldsCount());
        if(err != MetaIoError.NoError)
            return err;
        
        err = writeFields(writer);
        if(err != MetaIoError.NoError)
            return err;
        
        return writer.EndArray();
    }

    /// <summary>
    /// The own fields are written as var and then min_level, after the base fields.
    /// </summary>
    public override MetaIoError writeFields(IDataWriter writer) 
    {
        var err = MetaIoError.NoError;
        if((err = base.writeFields(writer)) != MetaIoError.NoError)
            return err;
        if((err = var.write(writer)) != MetaIoError.NoError)
            return err;
        if((err = writer.WriteU32(min_level)) != MetaIoError.NoError)
            return err;
        return err;
    }

    public override MetaIoError read(IDataReader reader)
    {
        var err = MetaIoError.NoError;
        err = reader.BeginArray();
        if(err != MetaIoError.NoError)
            return err == MetaIoError.BadDataIn ? MetaIoError.BadFormat : err;
        
        err = readFields(reader);
        if(err != MetaIoError.NoError)
            return err;
        
        err = reader.EndArray();
        if(err != MetaIoError.NoError)
            return err;
        
        return err;
    }

    /// <summary>
    /// Any failure returns at once. For example, if var fails, min_level keeps the 1 that reset set
    /// and nothing more is read.
    /// </summary>
    public override MetaIoError readFields(IDataReader reader)
    {
        var err = MetaIoError.NoError;
        reset();
        if((err = base.readFields(reader)) != MetaIoError.NoError)
            return err;
        if((err = var.read(reader)) != MetaIoError.NoError)
        {
            MetaHelper.LogError("Failed read 'Script_GetRefEffectPowerForRealLevel.var', " + err);
            return err;
        }
        if((err = reader.ReadU32(ref min_level)) != MetaIoError.NoError)
        {
            MetaHelper.LogError("Failed read 'Script_GetRefEffectPowerForRealLevel.min_level', " + err);
            return err;
        }
        return err;
    }

    /// <summary>
    /// Counts var and min_level only.
    /// </summary>
    public override int getFieldsCount() { return 2; }
};//Script_GetRefEffectPowerForRealLevel

///Script_GetRefEffectPowerForAttackLevel class
public class Script_GetRefEffectPowerForAttackLevel : ScriptBase, IMetaStruct
{
    /// <summary>
    /// Same pair of fields and defaults as Script_GetRefEffectPowerForRealLevel. The classes differ
    /// in their id, name and type, not in their own field layout.
    /// </summary>
    public ConfVarName var = new ConfVarName();
    /// <summary>
    /// Defaults to 1 and is restored to 1 by reset.
    /// </summary>
    public uint min_level = 1;
    public Script_GetRefEffectPowerForAttackLevel(){}

    ///ClassId And Name Implementation
    public static uint STATIC_CLASS_ID = 86833480;
    public uint CLASS_ID()
    {
        return 86833480;
    }
    public string CLASS_NAME()
    {
        return "Script_GetRefEffectPowerForAttackLevel";
    }
    /// <summary>
    /// Hides rather than overrides the base reset, like every reset in this file. A call through a
    /// base reference skips var and min_level.
    /// </summary>
    public new void reset()
    {
        base.reset();
        if(var == null)
            var = new ConfVarName();
        var.reset();
        min_level = 1;
    }

    public override void copy(IMetaStruct other) { copyFrom((Script_GetRefEffectPowerForAttackLevel)other); }
    public void copyFrom(Script_GetRefEffectPowerForAttackLevel other)
    {
        reset();
        base.copyFrom(other);
        var.copyFrom(other.var);
        min_level = other.min_level;
    }
    public override IMetaStruct clone(){ Script_GetRefEffectPowerForAttackLevel res = new Script_GetRefEffectPowerForAttackLevel(); res.copy(this); return res;}

    public override MetaIoError write(IDataWriter writer)
    {
        var err = writer.BeginArray(getFieldsCount());
        if(err != MetaIoError.NoError)
            return err;
        
        err = writeFields(writer);
        if(err != MetaIoError.NoError)
            return err;
        
        return writer.EndArray();
    }

    /// <summary>
    /// Writes var and then min_level after the base fields. A failing write returns its error, and
    /// nothing after it is written.
    /// </summary>
    public override MetaIoError writeFields(IDataWriter writer) 
    {
        var err = MetaIoError.NoError;
        if((err = base.writeFields(writer)) != MetaIoError.NoError)
            return err;
        if((err = var.write(writer)) != MetaIoError.NoError)
            return err;
        if((err = writer.WriteU32(min_level)) != MetaIoError.NoError)
            return err;
        return err;
    }

    public override MetaIoError read(IDataReader reader)
    {
        var err = MetaIoError.NoError;
        err = reader.BeginArray();
        if(err != MetaIoError.NoError)
            return err == MetaIoError.BadDataIn ? MetaIoError.BadFormat : err;
        
        err = readFields(reader);
        if(err != MetaIoError.NoError)
            return err;
        
        err = reader.EndArray();
        if(err != MetaIoError.NoError)
            return err;
        
        return err;
    }

    /// <summary>
    /// Reads in the same order writeFields writes, logging the field name on the first own-field
    /// failure.
    /// </summary>
    public override MetaIoError readFields(IDataReader reader)
    {
        var err = MetaIoError.NoError;
        reset();
        if((err = base.readFields(reader)) != MetaIoError.NoError)
            return err;
        if((err = var.read(reader)) != MetaIoError.NoError)
        {
            MetaHelper.LogError("Failed read 'Script_GetRefEffectPowerForAttackLevel.var', " + err);
            return err;
        }
        if((err = reader.ReadU32(ref min_level)) != MetaIoError.NoError)
        {
            MetaHelper.LogError("Failed read 'Script_GetRefEffectPowerForAttackLevel.min_level', " + err);
            return err;
        }
        return err;
    }

    /// <summary>
    /// Counts var and min_level.
    /// </summary>
    public override int getFieldsCount() { return 2; }
};//Script_GetRefEffectPowerForAttackLevel

///Script_ArenaChanged class
public class Script_ArenaChanged : ScriptBase, IMetaStruct
{
    /// <summary>
    /// Stored as a byte and sent as U8, so it carries values from 0 to 255. reset sets it back to
    /// 0.
    /// </summary>
    public byte skip_additional = 0;
    public Script_ArenaChanged(){}

    ///ClassId And Name Implementation
    public static uint STATIC_CLASS_ID = 101362207;
    public uint CLASS_ID()
    {
        return 101362207;
    }
    public string CLASS_NAME()
    {
        return "Script_ArenaChanged";
    }
    /// <summary>
    /// There is no object field to recreate here. base.reset and the byte default are the whole
    /// reset.
    /// </summary>
    public new void reset()
    {
        base.reset();
        skip_additional = 0;
    }

    public override void copy(IMetaStruct other) { copyFrom((Script_ArenaChanged)other); }
    public void copyFrom(Script_ArenaChanged other)
    {
        reset();
        base.copyFrom(other);
        skip_additional = other.skip_additional;
    }
    public override IMetaStruct clone(){ Script_ArenaChanged res = new Script_ArenaChanged(); res.copy(this); return res;}

    public override MetaIoError write(IDataWriter writer)
    {
        var err = writer.BeginArray(getFieldsCount());
        if(err != MetaIoError.NoError)
            return err;
        
        err = writeFields(writer);
        if(err != MetaIoError.NoError)
            return err;
        
        return writer.EndArray();
    }

    /// <summary>
    /// After the base fields, only the single byte is written.
    /// </summary>
    public override MetaIoError writeFields(IDataWriter writer) 
    {
        var err = MetaIoError.NoError;
        if((err = base.writeFields(writer)) != MetaIoError.NoError)
            return err;
        if((err = writer.WriteU8(skip_additional)) != MetaIoError.NoError)
            return err;
        return err;
    }

    public override MetaIoError read(IDataReader reader)
    {
        var err = MetaIoError.NoError;
        err = reader.BeginArray();
        if(err != MetaIoError.NoError)
            return err == MetaIoError.BadDataIn ? MetaIoError.BadFormat : err;
        
        err = readFields(reader);
        if(err != MetaIoError.NoError)
            return err;
        
        err = reader.EndArray();
        if(err != MetaIoError.NoError)
            return err;
        
        return err;
    }

    /// <summary>
    /// On a failed byte read, the field keeps the 0 from reset and the error is logged and
    /// returned.
    /// </summary>
    public override MetaIoError readFields(IDataReader reader)
    {
        var err = MetaIoError.NoError;
        reset();
        if((err = base.readFields(reader)) != MetaIoError.NoError)
            return err;
        if((err = reader.ReadU8(ref skip_additional)) != MetaIoError.NoError)
        {
            MetaHelper.LogError("Failed read 'Script_ArenaChanged.skip_additional', " + err);
            return err;
        }
        return err;
    }

    /// <summary>
    /// Counts only skip_additional.
    /// </summary>
    public override int getFieldsCount() { return 1; }
};//Script_ArenaChanged

///Script_GetRandomPosNear class
public class Script_GetRandomPosNear : ScriptBase, IMetaStruct
{
    /// <summary>
    /// Like the target in Script_EquipUnitItem, this becomes SELF only when reset runs. The
    /// initializer alone does not set the type.
    /// </summary>
    public ConfTarget target = new ConfTarget();
    public ConfVarName var = new ConfVarName();
    /// <summary>
    /// Defaults to 0 and is held as ObscuredFloat. Reading goes through a float local.
    /// </summary>
    public ObscuredFloat radius = 0f;
    public Script_GetRandomPosNear(){}

    ///ClassId And Name Implementation
    public static uint STATIC_CLASS_ID = 201850607;
    public uint CLASS_ID()
    {
        return 201850607;
    }
    public string CLASS_NAME()
    {
        return "Script_GetRandomPosNear";
    }
    /// <summary>
    /// Resets the base first, then the target, whose type is set to SELF after its reset. var is
    /// recreated if null, and radius goes back to 0.
    /// </summary>
    public new void reset()
    {
        base.reset();
        target.reset();
        target.type = EnumTargetType.SELF;
        if(var == null)
            var = new ConfVarName();
        var.reset();
        radius = 0f;
    }

    public override void copy(IMetaStruct other) { copyFrom((Script_GetRandomPosNear)other); }
    /// <summary>
    /// Copies the base part, then target, var and radius into this object's own instances. The
    /// nested config objects are not shared.
    /// </summary>
    public void copyFrom(Script_GetRandomPosNear other)
    {
        reset();
        base.copyFrom(other);
        target.copyFrom(other.target);
        var.copyFrom(other.var);
        radius = other.radius;
    }
    public override IMetaStruct clone(){ Script_GetRandomPosNear res = new Script_GetRandomPosNear(); res.copy(this); return res;}

    public override MetaIoError write(IDataWriter writer)
    {
        var err = writer.BeginArray(getFieldsCount());
        if(err != MetaIoError.NoError)
            return err;
        
        err = writeFields(writer);
        if(err != MetaIoError.NoError)
            return err;
        
        return writer.EndArray();
    }

    /// <summary>
    /// The layout is the base fields, then target, var and radius. Changing this order breaks
    /// reading of existing data unless readFields changes with it.
    /// </summary>
    public override MetaIoError writeFields(IDataWriter writer) 
    {
        var err = MetaIoError.NoError;
        if((err = base.writeFields(writer)) != MetaIoError.NoError)
            return err;
        if((err = target.write(writer)) != MetaIoError.NoError)
            return err;
        if((err = var.write(writer)) != MetaIoError.NoError)
            return err;
        if((err = writer.WriteFloat(radius)) != MetaIoError.NoError)
            return err;
        return err;
    }

    public override MetaIoError read(IDataReader reader)
    {
        var err = MetaIoError.NoError;
        err = reader.BeginArray();
        if(err != MetaIoError.NoError)
            return err == MetaIoError.BadDataIn ? MetaIoError.BadFormat : err;
        
        err = readFields(reader);
        if(err != MetaIoError.NoError)
            return err;
        
        err = reader.EndArray();
        if(err != MetaIoError.NoError)
            return err;
        
        return err;
    }

    /// <summary>
    /// Three own reads follow in write order. The first failure stops the read, and later fields
    /// keep their reset defaults.
    /// </summary>
    public override MetaIoError readFields(IDataReader reader)
    {
        var err = MetaIoError.NoError;
        reset();
        if((err = base.readFields(reader)) != MetaIoError.NoError)
            return err;
        if((err = target.read(reader)) != MetaIoError.NoError)
        {
            MetaHelper.LogError("Failed read 'Script_GetRandomPosNear.target', " + err);
            return err;
        }
        if((err = var.read(reader)) != MetaIoError.NoError)
        {
            MetaHelper.LogError("Failed read 'Script_GetRandomPosNear.var', " + err);
            return err;
        }
        {
            // Read into a float because the ref parameter cannot bind to ObscuredFloat. radius is
            // assigned only after the read succeeds.
            float radius_ = 0f;
            if((err = reader.ReadFloat(ref radius_)) != MetaIoError.NoError)
            {
                MetaHelper.LogError("Failed read 'Script_GetRandomPosNear.radius', " + err);
                return err;
            }
            radius = (ObscuredFloat)radius_;
        }
        return err;
    }

    /// <summary>
    /// Counts target, var and radius.
    /// </summary>
    public override int getFieldsCount() { return 3; }
};//Script_GetRandomPosNear

///Script_SaveActiveArena class
public class Script_SaveActiveArena : ScriptBase, IMetaStruct
{
    /// <summary>
    /// The only own field. reset recreates it if null, and copyFrom and readFields fill it in
    /// place.
    /// </summary>
    public ConfVarName var = new ConfVarName();
    public Script_SaveActiveArena(){}

    ///ClassId And Name Implementation
    public static uint STATIC_CLASS_ID = 94573417;
    public uint CLASS_ID()
    {
        return 94573417;
    }
    public string CLASS_NAME()
    {
        return "Script_SaveActiveArena";
    }
    /// <summary>
    /// Apart from the base fields, the only state restored is var.
    /// </summary>
    public new void reset()
    {
        base.reset();
        if(var == null)
            var = new ConfVarName();
        var.reset();
    }

    public override void copy(IMetaStruct other) { copyFrom((Script_SaveActiveArena)other); }
    public void copyFrom(Script_SaveActiveArena other)
    {
        reset();
        base.copyFrom(other);
        var.copyFrom(other.var);
    }
    public override IMetaStruct clone(){ Script_SaveActiveArena res = new Script_SaveActiveArena(); res.copy(this); return res;}

    public override MetaIoError write(IDataWriter writer)
    {
        var err = writer.BeginArray(getFieldsCount());
        if(err != MetaIoError.NoError)
            return err;
        
        err = writeFields(writer);
        if(err != MetaIoError.NoError)
            return err;
        
        return writer.EndArray();
    }

    /// <summary>
    /// Writes the base fields followed by var, and nothing else.
    /// </summary>
    public override MetaIoError writeFields(IDataWriter writer) 
    {
        var err = MetaIoError.NoError;
        if((err = base.writeFields(writer)) != MetaIoError.NoError)
            return err;
        if((err = var.write(writer)) != MetaIoError.NoError)
            return err;
        return err;
    }

    public override MetaIoError read(IDataReader reader)
    {
        var err = MetaIoError.NoError;
        err = reader.BeginArray();
        if(err != MetaIoError.NoError)
            return err == MetaIoError.BadDataIn ? MetaIoError.BadFormat : err;
        
        err = readFields(reader);
        if(err != MetaIoError.NoError)
            return err;
        
        err = reader.EndArray();
        if(err != MetaIoError.NoError)
            return err;
        
        return err;
    }

    /// <summary>
    /// Resets, reads the base fields, then reads var. A var failure is logged with its field name.
    /// </summary>
    public override MetaIoError readFields(IDataReader reader)
    {
        var err = MetaIoError.NoError;
        reset();
        if((err = base.readFields(reader)) != MetaIoError.NoError)
            return err;
        if((err = var.read(reader)) != MetaIoError.NoError)
        {
            MetaHelper.LogError("Failed read 'Script_SaveActiveArena.var', " + err);
            return err;
        }
        return err;
    }

    /// <summary>
    /// Counts var only.
    /// </summary>
    public override int getFieldsCount() { return 1; }
};//Script_SaveActiveArena

///Script_ActivateFriendChest class
public class Script_ActivateFriendChest : ScriptBase, IMetaStruct
{
    /// <summary>
    /// A signed int written as I32, so negative values round-trip. reset sets it to 0.
    /// </summary>
    public int tag = 0;
    public Script_ActivateFriendChest(){}

    ///ClassId And Name Implementation
    public static uint STATIC_CLASS_ID = 217680310;
    public uint CLASS_ID()
    {
        return 217680310;
    }
    public string CLASS_NAME()
    {
        return "Script_ActivateFriendChest";
    }
    /// <summary>
    /// The base reset and the zeroing of tag are all the state there is.
    /// </summary>
    public new void reset()
    {
        base.reset();
        tag = 0;
    }

    public override void copy(IMetaStruct other) { copyFrom((Script_ActivateFriendChest)other); }
    public void copyFrom(Script_ActivateFriendChest other)
    {
        reset();
        base.copyFrom(other);
        tag = other.tag;
    }
    public override IMetaStruct clone(){ Script_ActivateFriendChest res = new Script_ActivateFriendChest(); res.copy(this); return res;}

    public override MetaIoError write(IDataWriter writer)
    {
        var err = writer.BeginArray(getFieldsCount());
        if(err != MetaIoError.NoError)
            return err;
        
        err = writeFields(writer);
        if(err != MetaIoError.NoError)
            return err;
        
        return writer.EndArray();
    }

    /// <summary>
    /// After the base fields, the only value written is tag as a signed 32-bit value.
    /// </summary>
    public override MetaIoError writeFields(IDataWriter writer) 
    {
        var err = MetaIoError.NoError;
        if((err = base.writeFields(writer)) != MetaIoError.NoError)
            return err;
        if((err = writer.WriteI32(tag)) != MetaIoError.NoError)
            return err;
        return err;
    }

    public override MetaIoError read(IDataReader reader)
    {
        var err = MetaIoError.NoError;
        err = reader.BeginArray();
        if(err != MetaIoError.NoError)
            return err == MetaIoError.BadDataIn ? MetaIoError.BadFormat : err;
        
        err = readFields(reader);
        if(err != MetaIoError.NoError)
            return err;
        
        err = reader.EndArray();
        if(err != MetaIoError.NoError)
            return err;
        
        return err;
    }

    /// <summary>
    /// On failure, tag stays 0 from reset and the error is logged and returned.
    /// </summary>
    public override MetaIoError readFields(IDataReader reader)
    {
        var err = MetaIoError.NoError;
        reset();
        if((err = base.readFields(reader)) != MetaIoError.NoError)
            return err;
        if((err = reader.ReadI32(ref tag)) != MetaIoError.NoError)
        {
            MetaHelper.LogError("Failed read 'Script_ActivateFriendChest.tag', " + err);
            return err;
        }
        return err;
    }

    /// <summary>
    /// Counts only tag.
    /// </summary>
    public override int getFieldsCount() { return 1; }
};//Script_ActivateFriendChest

///Script_IsFriendSummoned class
public class Script_IsFriendSummoned : ScriptBase, IMetaStruct
{
    /// <summary>
    /// Declares no fields of its own, so all of its state comes from ScriptBase.
    /// </summary>
    public Script_IsFriendSummoned(){}

    ///ClassId And Name Implementation
    public static uint STATIC_CLASS_ID = 137953224;
    public uint CLASS_ID()
    {
        return 137953224;
    }
    public string CLASS_NAME()
    {
        return "Script_IsFriendSummoned";
    }
    /// <summary>
    /// Only the base part is reset.
    /// </summary>
    public new void reset()
    {
        base.reset();
    }

    public override void copy(IMetaStruct other) { copyFrom((Script_IsFriendSummoned)other); }
    /// <summary>
    /// Still resets before copying, so the base part ends with other's values rather than a mix of
    /// old and new.
    /// </summary>
    public void copyFrom(Script_IsFriendSummoned other)
    {
        reset();
        base.copyFrom(other);
    }
    public override IMetaStruct clone(){ Script_IsFriendSummoned res = new Script_IsFriendSummoned(); res.copy(this); return res;}

    public override MetaIoError write(IDataWriter writer)
    {
        var err = writer.BeginArray(getFieldsCount());
        if(err != MetaIoError.NoError)
            return err;
        
        err = writeFields(writer);
        if(err != MetaIoError.NoError)
            return err;
        
        return writer.EndArray();
    }

    /// <summary>
    /// Writes only the base fields, inside an array whose declared size is 0.
    /// </summary>
    public override MetaIoError writeFields(IDataWriter writer) 
    {
        var err = MetaIoError.NoError;
        if((err = base.writeFields(writer)) != MetaIoError.NoError)
            return err;
        return err;
    }

    public override MetaIoError read(IDataReader reader)
    {
        var err = MetaIoError.NoError;
        err = reader.BeginArray();
        if(err != MetaIoError.NoError)
            return err == MetaIoError.BadDataIn ? MetaIoError.BadFormat : err;
        
        err = readFields(reader);
        if(err != MetaIoError.NoError)
            return err;
        
        err = reader.EndArray();
        if(err != MetaIoError.NoError)
            return err;
        
        return err;
    }

    /// <summary>
    /// Consumes only the base fields. No own-field errors are logged here.
    /// </summary>
    public override MetaIoError readFields(IDataReader reader)
    {
        var err = MetaIoError.NoError;
        reset();
        if((err = base.readFields(reader)) != MetaIoError.NoError)
            return err;
        return err;
    }

    /// <summary>
    /// Zero own fields, which is the array size passed to BeginArray in write.
    /// </summary>
    public override int getFieldsCount() { return 0; }
};//Script_IsFriendSummoned

///Script_IsFriendHired class
public class Script_IsFriendHired : ScriptBase, IMetaStruct
{
    /// <summary>
    /// Has no fields of its own, like Script_IsFriendSummoned. The two classes differ only in id
    /// and name.
    /// </summary>
    public Script_IsFriendHired(){}

    ///ClassId And Name Implementation
    public static uint STATIC_CLASS_ID = 260644418;
    public uint CLASS_ID()
    {
        return 260644418;
    }
    public string CLASS_NAME()
    {
        return "Script_IsFriendHired";
    }
    /// <summary>
    /// Resets only the base part.
    /// </summary>
    public new void reset()
    {
        base.reset();
    }

    public override void copy(IMetaStruct other) { copyFrom((Script_IsFriendHired)other); }
    public void copyFrom(Script_IsFriendHired other)
    {
        reset();
        base.copyFrom(other);
    }
    public override IMetaStruct clone(){ Script_IsFriendHired res = new Script_IsFriendHired(); res.copy(this); return res;}

    public override MetaIoError write(IDataWriter writer)
    {
        var err = writer.BeginArray(getFieldsCount());
        if(err != MetaIoError.NoError)
            return err;
        
        err = writeFields(writer);
        if(err != MetaIoError.NoError)
            return err;
        
        return writer.EndArray();
    }

    /// <summary>
    /// Only the base fields go inside the array.
    /// </summary>
    public override MetaIoError writeFields(IDataWriter writer) 
    {
        var err = MetaIoError.NoError;
        if((err = base.writeFields(writer)) != MetaIoError.NoError)
            return err;
        return err;
    }

    public override MetaIoError read(IDataReader reader)
    {
        var err = MetaIoError.NoError;
        err = reader.BeginArray();
        if(err != MetaIoError.NoError)
            return err == MetaIoError.BadDataIn ? MetaIoError.BadFormat : err;
        
        err = readFields(reader);
        if(err != MetaIoError.NoError)
            return err;
        
        err = reader.EndArray();
        if(err != MetaIoError.NoError)
            return err;
        
        return err;
    }

    /// <summary>
    /// Resets, then reads and returns the base fields' result as is.
    /// </summary>
    public override MetaIoError readFields(IDataReader reader)
    {
        var err = MetaIoError.NoError;
        reset();
        if((err = base.readFields(reader)) != MetaIoError.NoError)
            return err;
        return err;
    }

    /// <summary>
    /// Zero own fields.
    /// </summary>
    public override int getFieldsCount() { return 0; }
};//Script_IsFriendHired
} // namespace game
