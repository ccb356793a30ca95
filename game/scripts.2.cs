/*
 * Defines script configuration records that derive from ScriptBase and implement IMetaStruct, each
 * holding a few typed settings and a round trip to IDataWriter and IDataReader. Every class
 * follows the same cycle: reset restores field defaults, copyFrom resets and then copies the base
 * fields and its own fields, clone builds a new instance and copies into it, and write wraps
 * writeFields in an array whose size comes from getFieldsCount. Reading mirrors writing: read
 * opens the array, readFields resets the object, reads the base fields and then each own field in
 * the order writeFields emits them, and read closes the array. Any change to field order must be
 * made in writeFields and readFields together, or stored data will be read into the wrong fields.
 */
using game;
using CodeStage.AntiCheat.ObscuredTypes;
namespace game
{
/// <summary>
/// Holds an EnumLimit, an unsigned argument and a signed value, serialized in that order after the
/// ScriptBase fields.
/// </summary>
public class Script_LimitAdd : ScriptBase, IMetaStruct
{
    /// <summary>
    /// Defaults to EnumLimit.dummy both on construction and in reset.
    /// </summary>
    public EnumLimit limit = EnumLimit.dummy;
    public uint arg = 0;
    /// <summary>
    /// Defaults to 1, not 0, and reset restores 1 as well, so a fresh or reset object starts from 1
    /// until readFields or copyFrom overwrites it.
    /// </summary>
    public int val = 1;
    /// <summary>
    /// Holds the same number that CLASS_ID returns, reachable without an instance.
    /// </summary>
    public static uint STATIC_CLASS_ID = 95178060;
    public uint CLASS_ID() { return 95178060;}
    public string CLASS_NAME() { return "Script_LimitAdd";}
    /// <summary>
    /// Declared with new, so it hides ScriptBase.reset instead of overriding it. A call made
    /// through a ScriptBase reference runs only the base version, while calls inside this class,
    /// such as those in copyFrom and readFields, bind here.
    /// </summary>
    public new void reset()
    {
        base.reset();
        limit = EnumLimit.dummy;
        arg = 0;
        val = 1;
    }
    /// <summary>
    /// Casts to Script_LimitAdd, so passing any other IMetaStruct type throws InvalidCastException
    /// before anything is changed.
    /// </summary>
    public override void copy(IMetaStruct other)
    {
        copyFrom((Script_LimitAdd)other);
    }
    public void copyFrom(Script_LimitAdd other)
    {
        // Resets first so this object starts from defaults, then base.copyFrom fills the
        // ScriptBase part and the three own fields are assigned.
        reset();
        base.copyFrom(other);
        limit = other.limit;
        arg = other.arg;
        val = other.val;
    }
    public override IMetaStruct clone()
    {
        // Creates a fresh instance and fills it through copy, so the clone gets its values through
        // the same path copyFrom uses.
        var ret = new Script_LimitAdd();
        ret.copy(this);
        return ret;
    }
    public override MetaIoError write(IDataWriter writer)
    {
        MetaIoError err;
        // The array header gets getFieldsCount(), which is 3 here. The first non-OK result stops
        // the write and is returned, so EndArray is reached only when both earlier steps return
        // OK.
        err = writer.BeginArray(getFieldsCount());
        if (err != MetaIoError.OK) return err;
        err = writeFields(writer);
        if (err != MetaIoError.OK) return err;
        return writer.EndArray();
    }
    public override MetaIoError writeFields(IDataWriter writer)
    {
        MetaIoError err = MetaIoError.OK;
        // Base fields come first and the three own fields follow as I32, U32 and I32. The first
        // non-OK result ends the method.
        if ((err = base.writeFields(writer)) != MetaIoError.OK) return err;
        // The enum is written as its underlying int value.
        if ((err = writer.WriteI32((int)limit)) != MetaIoError.OK) return err;
        if ((err = writer.WriteU32(arg)) != MetaIoError.OK) return err;
        if ((err = writer.WriteI32(val)) != MetaIoError.OK) return err;
        return err;
    }
    public override MetaIoError read(IDataReader reader)
    {
        MetaIoError err = MetaIoError.OK;
        err = reader.BeginArray();
        // An EOF when opening the array is reported as COLLECTION_ELEMENT_TYPE_MISS; any other
        // error passes through unchanged.
        if (err != MetaIoError.OK) return err == MetaIoError.EOF ? MetaIoError.COLLECTION_ELEMENT_TYPE_MISS : err;
        err = readFields(reader);
        if (err != MetaIoError.OK) return err;
        err = reader.EndArray();
        if (err != MetaIoError.OK) return err;
        return err;
    }
    public override MetaIoError readFields(IDataReader reader)
    {
        MetaIoError err= MetaIoError.OK;
        // Resets before reading, so if a read fails partway, the fields not yet read hold their
        // defaults (limit dummy, arg 0, val 1) rather than older values.
        reset();
        // A failure in the base fields is returned without the per-field log entry that the own
        // fields get.
        if ((err = base.readFields(reader)) != MetaIoError.OK) return err;
        // The enum is read through an int temporary because ReadI32 fills a ref int. The later
        // cast accepts any int, including values that name no EnumLimit member.
        var tmpLimit = 0;
        if((err = reader.ReadI32(ref tmpLimit)) != MetaIoError.OK)
        {
            var e = "Failed read 'Script_LimitAdd.limit', " + err;
            MetaHelper.LogError(e);
            return err;
        }
        this.limit= (EnumLimit)tmpLimit;
        if((err = reader.ReadU32(ref this.arg)) != MetaIoError.OK)
        {
            var e = "Failed read 'Script_LimitAdd.arg', " + err;
            MetaHelper.LogError(e);
            return err;
        }
        if((err = reader.ReadI32(ref this.val)) != MetaIoError.OK)
        {
            var e = "Failed read 'Script_LimitAdd.val', " + err;
            MetaHelper.LogError(e);
            return err;
        }
        
        return err;
    }
    public override int getFieldsCount()
    {
        // Counts the three fields this class declares: limit, arg and val.
        return 3;
    }
}
/// <summary>
/// Holds a ConfTarget, two byte flags and an ObscuredFloat multiplier, written in that order after
/// the ScriptBase fields.
/// </summary>
public class Script_ResetAllCooldowns : ScriptBase, IMetaStruct
{
    /// <summary>
    /// Created once with the object. reset and copyFrom change this instance in place rather than
    /// replacing it.
    /// </summary>
    public ConfTarget target = new ConfTarget();
    /// <summary>
    /// Byte flags, stored and serialized as U8 values; reset sets both to 0.
    /// </summary>
    public byte except_healing = 0;
    public byte show_unit_vfx = 0;
    /// <summary>
    /// ObscuredFloat from the anti-cheat library keeps the value in obscured form in memory. It
    /// converts implicitly to and from float, which is how it is written and read.
    /// </summary>
    public ObscuredFloat total_time_mult = 0f;
    public static uint STATIC_CLASS_ID = 20272501;
    public uint CLASS_ID() { return 20272501;}
    public string CLASS_NAME() { return "Script_ResetAllCooldowns";}
    public new void reset()
    {
        base.reset();
        target.reset();
        // Set after target.reset() so that SELF is the type left in place, making SELF this
        // script's default whatever ConfTarget.reset itself applies.
        target.type = EnumTargetType.SELF;
        except_healing = 0;
        show_unit_vfx = 0;
        total_time_mult = 0f;
    }
    public override void copy(IMetaStruct other)
    {
        copyFrom((Script_ResetAllCooldowns)other);
    }
    public void copyFrom(Script_ResetAllCooldowns other)
    {
        reset();
        base.copyFrom(other);
        // Copies into the existing target object instead of assigning the other reference, so the
        // two scripts do not share one ConfTarget.
        target.copyFrom(other.target);
        except_healing = other.except_healing;
        show_unit_vfx = other.show_unit_vfx;
        total_time_mult = other.total_time_mult;
    }
    public override IMetaStruct clone()
    {
        var ret = new Script_ResetAllCooldowns();
        ret.copy(this);
        return ret;
    }
    public override MetaIoError write(IDataWriter writer)
    {
        MetaIoError err;
        err = writer.BeginArray(getFieldsCount());
        if (err != MetaIoError.OK) return err;
        err = writeFields(writer);
        if (err != MetaIoError.OK) return err;
        return writer.EndArray();
    }
    public override MetaIoError writeFields(IDataWriter writer)
    {
        MetaIoError err = MetaIoError.OK;
        if ((err = base.writeFields(writer)) != MetaIoError.OK) return err;
        // The nested target writes its own fields through its write method at this position,
        // before the two flags and the float.
        if ((err = target.write(writer)) != MetaIoError.OK) return err;
        if ((err = writer.WriteU8(except_healing)) != MetaIoError.OK) return err;
        if ((err = writer.WriteU8(show_unit_vfx)) != MetaIoError.OK) return err;
        // The ObscuredFloat converts implicitly to float for WriteFloat.
        if ((err = writer.WriteFloat(total_time_mult)) != MetaIoError.OK) return err;
        return err;
    }
    public override MetaIoError read(IDataReader reader)
    {
        MetaIoError err = MetaIoError.OK;
        err = reader.BeginArray();
        if (err != MetaIoError.OK) return err == MetaIoError.EOF ? MetaIoError.COLLECTION_ELEMENT_TYPE_MISS : err;
        err = readFields(reader);
        if (err != MetaIoError.OK) return err;
        err = reader.EndArray();
        if (err != MetaIoError.OK) return err;
        return err;
    }
    public override MetaIoError readFields(IDataReader reader)
    {
        MetaIoError err= MetaIoError.OK;
        // Reset also restores target.type to SELF, so a failed read leaves that default in place
        // for any fields not reached.
        reset();
        if ((err = base.readFields(reader)) != MetaIoError.OK) return err;
        // The nested target is read with its own read method, matching target.write in
        // writeFields.
        if((err = target.read(reader)) != MetaIoError.OK)
        {
            var e = "Failed read 'Script_ResetAllCooldowns.target', " + err;
            MetaHelper.LogError(e);
            return err;
        }
        if((err = reader.ReadU8(ref this.except_healing)) != MetaIoError.OK)
        {
            var e = "Failed read 'Script_ResetAllCooldowns.except_healing', " + err;
            MetaHelper.LogError(e);
            return err;
        }
        if((err = reader.ReadU8(ref this.show_unit_vfx)) != MetaIoError.OK)
        {
            var e = "Failed read 'Script_ResetAllCooldowns.show_unit_vfx', " + err;
            MetaHelper.LogError(e);
            return err;
        }
        // ReadFloat fills a plain float, and the assignment after the check converts it into the
        // ObscuredFloat. On failure, total_time_mult keeps the 0 set by reset.
        float tmptotal_time_mult = 0;
        if((err = reader.ReadFloat(ref tmptotal_time_mult)) != MetaIoError.OK)
        {
            var e = "Failed read 'Script_ResetAllCooldowns.total_time_mult', " + err;
            MetaHelper.LogError(e);
            return err;
        }
        this.total_time_mult= tmptotal_time_mult;
        
        return err;
    }
    public override int getFieldsCount()
    {
        // Four own fields: target, except_healing, show_unit_vfx and total_time_mult.
        return 4;
    }
}
/// <summary>
/// Declares no fields of its own, so every operation reduces to the ScriptBase part and
/// getFieldsCount returns 0.
/// </summary>
public class Script_IsHealingNow : ScriptBase, IMetaStruct
{
    public static uint STATIC_CLASS_ID = 222462764;
    public uint CLASS_ID() { return 222462764;}
    public string CLASS_NAME() { return "Script_IsHealingNow";}
    /// <summary>
    /// Hides ScriptBase.reset with new and only forwards to it, since this class has no fields of
    /// its own to restore.
    /// </summary>
    public new void reset()
    {
        base.reset();
    }
    public override void copy(IMetaStruct other)
    {
        copyFrom((Script_IsHealingNow)other);
    }
    public void copyFrom(Script_IsHealingNow other)
    {
        reset();
        base.copyFrom(other);
    }
    public override IMetaStruct clone()
    {
        var ret = new Script_IsHealingNow();
        ret.copy(this);
        return ret;
    }
    public override MetaIoError write(IDataWriter writer)
    {
        MetaIoError err;
        // Opens an array sized 0 by getFieldsCount and lets writeFields emit the base fields into
        // it.
        err = writer.BeginArray(getFieldsCount());
        if (err != MetaIoError.OK) return err;
        err = writeFields(writer);
        if (err != MetaIoError.OK) return err;
        return writer.EndArray();
    }
    public override MetaIoError writeFields(IDataWriter writer)
    {
        MetaIoError err = MetaIoError.OK;
        if ((err = base.writeFields(writer)) != MetaIoError.OK) return err;
        return err;
    }
    public override MetaIoError read(IDataReader reader)
    {
        MetaIoError err = MetaIoError.OK;
        err = reader.BeginArray();
        // Uses the same mapping as the other read methods: EOF at BeginArray becomes
        // COLLECTION_ELEMENT_TYPE_MISS.
        if (err != MetaIoError.OK) return err == MetaIoError.EOF ? MetaIoError.COLLECTION_ELEMENT_TYPE_MISS : err;
        err = readFields(reader);
        if (err != MetaIoError.OK) return err;
        err = reader.EndArray();
        if (err != MetaIoError.OK) return err;
        return err;
    }
    public override MetaIoError readFields(IDataReader reader)
    {
        MetaIoError err= MetaIoError.OK;
        reset();
        // Only the base fields are read, so the base result is what the method returns.
        if ((err = base.readFields(reader)) != MetaIoError.OK) return err;
        return err;
    }
    public override int getFieldsCount()
    {
        return 0;
    }
}
/// <summary>
/// Like Script_IsHealingNow, it carries only ScriptBase state; CLASS_ID and CLASS_NAME are all that
/// set it apart.
/// </summary>
public class Script_RollRandomPlayerName : ScriptBase, IMetaStruct
{
    public static uint STATIC_CLASS_ID = 49138604;
    public uint CLASS_ID() { return 49138604;}
    public string CLASS_NAME() { return "Script_RollRandomPlayerName";}
    public new void reset()
    {
        base.reset();
    }
    public override void copy(IMetaStruct other)
    {
        // Because of this cast, an IMetaStruct of another class throws InvalidCastException here.
        copyFrom((Script_RollRandomPlayerName)other);
    }
    public void copyFrom(Script_RollRandomPlayerName other)
    {
        reset();
        base.copyFrom(other);
    }
    public override IMetaStruct clone()
    {
        var ret = new Script_RollRandomPlayerName();
        ret.copy(this);
        return ret;
    }
    public override MetaIoError write(IDataWriter writer)
    {
        MetaIoError err;
        err = writer.BeginArray(getFieldsCount());
        if (err != MetaIoError.OK) return err;
        err = writeFields(writer);
        if (err != MetaIoError.OK) return err;
        return writer.EndArray();
    }
    public override MetaIoError writeFields(IDataWriter writer)
    {
        MetaIoError err = MetaIoError.OK;
        if ((err = base.writeFields(writer)) != MetaIoError.OK) return err;
        return err;
    }
    public override MetaIoError read(IDataReader reader)
    {
        MetaIoError err = MetaIoError.OK;
        err = reader.BeginArray();
        if (err != MetaIoError.OK) return err == MetaIoError.EOF ? MetaIoError.COLLECTION_ELEMENT_TYPE_MISS : err;
        err = readFields(reader);
        if (err != MetaIoError.OK) return err;
        err = reader.EndArray();
        if (err != MetaIoError.OK) return err;
        return err;
    }
    public override MetaIoError readFields(IDataReader reader)
    {
        MetaIoError err= MetaIoError.OK;
        // Resets before the base fields are read, the same order every readFields in this file
        // uses.
        reset();
        if ((err = base.readFields(reader)) != MetaIoError.OK) return err;
        return err;
    }
    public override int getFieldsCount()
    {
        return 0;
    }
}
/// <summary>
/// Holds a single ConfVarName, written after the ScriptBase fields.
/// </summary>
public class Script_GetRandomPlayerName : ScriptBase, IMetaStruct
{
    public ConfVarName var = new ConfVarName();
    public static uint STATIC_CLASS_ID = 173018477;
    public uint CLASS_ID() { return 173018477;}
    public string CLASS_NAME() { return "Script_GetRandomPlayerName";}
    public new void reset()
    {
        base.reset();
        // Recreates var if it has been set to null, so var.reset and the later copyFrom and read
        // calls have an object to act on.
        if (var == null) var = new ConfVarName();
        var.reset();
    }
    public override void copy(IMetaStruct other)
    {
        copyFrom((Script_GetRandomPlayerName)other);
    }
    public void copyFrom(Script_GetRandomPlayerName other)
    {
        reset();
        base.copyFrom(other);
        // Copies into this object's own var, which reset has just ensured is non-null, rather than
        // sharing other.var.
        var.copyFrom(other.var);
    }
    public override IMetaStruct clone()
    {
        var ret = new Script_GetRandomPlayerName();
        ret.copy(this);
        return ret;
    }
    public override MetaIoError write(IDataWriter writer)
    {
        MetaIoError err;
        err = writer.BeginArray(getFieldsCount());
        if (err != MetaIoError.OK) return err;
        err = writeFields(writer);
        if (err != MetaIoError.OK) return err;
        return writer.EndArray();
    }
    public override MetaIoError writeFields(IDataWriter writer)
    {
        MetaIoError err = MetaIoError.OK;
        if ((err = base.writeFields(writer)) != MetaIoError.OK) return err;
        // The nested ConfVarName writes itself through its own write method.
        if ((err = var.write(writer)) != MetaIoError.OK) return err;
        return err;
    }
    public override MetaIoError read(IDataReader reader)
    {
        MetaIoError err = MetaIoError.OK;
        err = reader.BeginArray();
        if (err != MetaIoError.OK) return err == MetaIoError.EOF ? MetaIoError.COLLECTION_ELEMENT_TYPE_MISS : err;
        err = readFields(reader);
        if (err != MetaIoError.OK) return err;
        err = reader.EndArray();
        if (err != MetaIoError.OK) return err;
        return err;
    }
    public override MetaIoError readFields(IDataReader reader)
    {
        MetaIoError err= MetaIoError.OK;
        reset();
        if ((err = base.readFields(reader)) != MetaIoError.OK) return err;
        // Read through the nested object's read method, matching var.write. A failure is logged
        // with the field name and returned.
        if((err = this.var.read(reader)) != MetaIoError.OK)
        {
            var e = "Failed read 'Script_GetRandomPlayerName.var', " + err;
            MetaHelper.LogError(e);
            return err;
        }
        
        return err;
    }
    public override int getFieldsCount()
    {
        return 1;
    }
}
/// <summary>
/// Holds a ConfTarget and a ConfVarName, serialized in that order after the ScriptBase fields.
/// </summary>
public class Script_SetCharacterName : ScriptBase, IMetaStruct
{
    public ConfTarget target = new ConfTarget();
    public ConfVarName var = new ConfVarName();
    public static uint STATIC_CLASS_ID = 21983423;
    public uint CLASS_ID() { return 21983423;}
    public string CLASS_NAME() { return "Script_SetCharacterName";}
    public new void reset()
    {
        base.reset();
        // Unlike Script_ResetAllCooldowns, target.type is not overridden after this reset, so the
        // default is whatever ConfTarget.reset sets.
        target.reset();
        // var is recreated when null before being reset, as in Script_GetRandomPlayerName.
        if (var == null) var = new ConfVarName();
        var.reset();
    }
    public override void copy(IMetaStruct other)
    {
        copyFrom((Script_SetCharacterName)other);
    }
    public void copyFrom(Script_SetCharacterName other)
    {
        reset();
        base.copyFrom(other);
        // target and then var are each copied into this object's existing instance.
        target.copyFrom(other.target);
        var.copyFrom(other.var);
    }
    public override IMetaStruct clone()
    {
        var ret = new Script_SetCharacterName();
        ret.copy(this);
        return ret;
    }
    public override MetaIoError write(IDataWriter writer)
    {
        MetaIoError err;
        err = writer.BeginArray(getFieldsCount());
        if (err != MetaIoError.OK) return err;
        err = writeFields(writer);
        if (err != MetaIoError.OK) return err;
        return writer.EndArray();
    }
    public override MetaIoError writeFields(IDataWriter writer)
    {
        MetaIoError err = MetaIoError.OK;
        if ((err = base.writeFields(writer)) != MetaIoError.OK) return err;
        // target is written before var, and readFields reads them in the same order.
        if ((err = target.write(writer)) != MetaIoError.OK) return err;
        if ((err = var.write(writer)) != MetaIoError.OK) return err;
        return err;
    }
    public override MetaIoError read(IDataReader reader)
    {
        MetaIoError err = MetaIoError.OK;
        err = reader.BeginArray();
        if (err != MetaIoError.OK) return err == MetaIoError.EOF ? MetaIoError.COLLECTION_ELEMENT_TYPE_MISS : err;
        err = readFields(reader);
        if (err != MetaIoError.OK) return err;
        err = reader.EndArray();
        if (err != MetaIoError.OK) return err;
        return err;
    }
    public override MetaIoError readFields(IDataReader reader)
    {
        MetaIoError err= MetaIoError.OK;
        reset();
        if ((err = base.readFields(reader)) != MetaIoError.OK) return err;
        // If target fails to read, var is left as reset made it.
        if((err = target.read(reader)) != MetaIoError.OK)
        {
            var e = "Failed read 'Script_SetCharacterName.target', " + err;
            MetaHelper.LogError(e);
            return err;
        }
        if((err = this.var.read(reader)) != MetaIoError.OK)
        {
            var e = "Failed read 'Script_SetCharacterName.var', " + err;
            MetaHelper.LogError(e);
            return err;
        }
        
        return err;
    }
    public override int getFieldsCount()
    {
        // Two own fields: target and var.
        return 2;
    }
}
/// <summary>
/// Same layout as Script_SetCharacterName: a ConfTarget and then a ConfVarName after the ScriptBase
/// fields, with the same reset, copy and I/O steps.
/// </summary>
public class Script_GetCharacterName : ScriptBase, IMetaStruct
{
    public ConfTarget target = new ConfTarget();
    public ConfVarName var = new ConfVarName();
    public static uint STATIC_CLASS_ID = 56165030;
    public uint CLASS_ID() { return 56165030;}
    public string CLASS_NAME() { return "Script_GetCharacterName";}
    public new void reset()
    {
        base.reset();
        target.reset();
        // Uses the same null guard as the other ConfVarName holders before resetting.
        if (var == null) var = new ConfVarName();
        var.reset();
    }
    public override void copy(IMetaStruct other)
    {
        copyFrom((Script_GetCharacterName)other);
    }
    public void copyFrom(Script_GetCharacterName other)
    {
        reset();
        base.copyFrom(other);
        target.copyFrom(other.target);
        var.copyFrom(other.var);
    }
    public override IMetaStruct clone()
    {
        var ret = new Script_GetCharacterName();
        ret.copy(this);
        return ret;
    }
    public override MetaIoError write(IDataWriter writer)
    {
        MetaIoError err;
        err = writer.BeginArray(getFieldsCount());
        if (err != MetaIoError.OK) return err;
        err = writeFields(writer);
        if (err != MetaIoError.OK) return err;
        return writer.EndArray();
    }
    public override MetaIoError writeFields(IDataWriter writer)
    {
        MetaIoError err = MetaIoError.OK;
        if ((err = base.writeFields(writer)) != MetaIoError.OK) return err;
        // target goes first and var second; readFields depends on that order.
        if ((err = target.write(writer)) != MetaIoError.OK) return err;
        if ((err = var.write(writer)) != MetaIoError.OK) return err;
        return err;
    }
    public override MetaIoError read(IDataReader reader)
    {
        MetaIoError err = MetaIoError.OK;
        err = reader.BeginArray();
        if (err != MetaIoError.OK) return err == MetaIoError.EOF ? MetaIoError.COLLECTION_ELEMENT_TYPE_MISS : err;
        err = readFields(reader);
        if (err != MetaIoError.OK) return err;
        err = reader.EndArray();
        if (err != MetaIoError.OK) return err;
        return err;
    }
    public override MetaIoError readFields(IDataReader reader)
    {
        MetaIoError err= MetaIoError.OK;
        reset();
        if ((err = base.readFields(reader)) != MetaIoError.OK) return err;
        // Fields are read in writeFields order, target first. A failure is logged with the field
        // name before being returned.
        if((err = target.read(reader)) != MetaIoError.OK)
        {
            var e = "Failed read 'Script_GetCharacterName.target', " + err;
            MetaHelper.LogError(e);
            return err;
        }
        if((err = this.var.read(reader)) != MetaIoError.OK)
        {
            var e = "Failed read 'Script_GetCharacterName.var', " + err;
            MetaHelper.LogError(e);
            return err;
        }
        
        return err;
    }
    public override int getFieldsCount()
    {
        return 2;
    }
}
/// <summary>
/// Holds an unsigned group value and an ObscuredFloat, written as U32 then float after the
/// ScriptBase fields.
/// </summary>
public class Script_SetAbilVulnerabilityTemp : ScriptBase, IMetaStruct
{
    public uint ability_group = 0;
    /// <summary>
    /// An ObscuredFloat that defaults to 0 and is reset to 0.
    /// </summary>
    public ObscuredFloat tweak = 0f;
    public static uint STATIC_CLASS_ID = 26040214;
    public uint CLASS_ID() { return 26040214;}
    public string CLASS_NAME() { return "Script_SetAbilVulnerabilityTemp";}
    public new void reset()
    {
        base.reset();
        ability_group = 0;
        tweak = 0f;
    }
    public override void copy(IMetaStruct other)
    {
        copyFrom((Script_SetAbilVulnerabilityTemp)other);
    }
    public void copyFrom(Script_SetAbilVulnerabilityTemp other)
    {
        reset();
        base.copyFrom(other);
        ability_group = other.ability_group;
        tweak = other.tweak;
    }
    public override IMetaStruct clone()
    {
        var ret = new Script_SetAbilVulnerabilityTemp();
        ret.copy(this);
        return ret;
    }
    public override MetaIoError write(IDataWriter writer)
    {
        MetaIoError err;
        err = writer.BeginArray(getFieldsCount());
        if (err != MetaIoError.OK) return err;
        err = writeFields(writer);
        if (err != MetaIoError.OK) return err;
        return writer.EndArray();
    }
    public override MetaIoError writeFields(IDataWriter writer)
    {
        MetaIoError err = MetaIoError.OK;
        if ((err = base.writeFields(writer)) != MetaIoError.OK) return err;
        if ((err = writer.WriteU32(ability_group)) != MetaIoError.OK) return err;
        // tweak converts implicitly to float for WriteFloat.
        if ((err = writer.WriteFloat(tweak)) != MetaIoError.OK) return err;
        return err;
    }
    public override MetaIoError read(IDataReader reader)
    {
        MetaIoError err = MetaIoError.OK;
        err = reader.BeginArray();
        if (err != MetaIoError.OK) return err == MetaIoError.EOF ? MetaIoError.COLLECTION_ELEMENT_TYPE_MISS : err;
        err = readFields(reader);
        if (err != MetaIoError.OK) return err;
        err = reader.EndArray();
        if (err != MetaIoError.OK) return err;
        return err;
    }
    public override MetaIoError readFields(IDataReader reader)
    {
        MetaIoError err= MetaIoError.OK;
        reset();
        if ((err = base.readFields(reader)) != MetaIoError.OK) return err;
        // ability_group is read straight into the field by ref; if it fails, tweak keeps the 0
        // from reset.
        if((err = reader.ReadU32(ref this.ability_group)) != MetaIoError.OK)
        {
            var e = "Failed read 'Script_SetAbilVulnerabilityTemp.ability_group', " + err;
            MetaHelper.LogError(e);
            return err;
        }
        // ReadFloat needs a ref float, so the value lands in a temporary and is converted into the
        // ObscuredFloat only after the read succeeds.
        float tmptweak = 0;
        if((err = reader.ReadFloat(ref tmptweak)) != MetaIoError.OK)
        {
            var e = "Failed read 'Script_SetAbilVulnerabilityTemp.tweak', " + err;
            MetaHelper.LogError(e);
            return err;
        }
        this.tweak= tmptweak;
        
        return err;
    }
    public override int getFieldsCount()
    {
        return 2;
    }
}
/// <summary>
/// Holds one EnumEquipmentCategory, written as I32 after the ScriptBase fields, with NONE as the
/// default.
/// </summary>
public class Script_IsEquipped : ScriptBase, IMetaStruct
{
    public EnumEquipmentCategory equip_category = EnumEquipmentCategory.NONE;
    public static uint STATIC_CLASS_ID = 150021169;
    public uint CLASS_ID() { return 150021169;}
    public string CLASS_NAME() { return "Script_IsEquipped";}
    public new void reset()
    {
        base.reset();
        equip_category = EnumEquipmentCategory.NONE;
    }
    public override void copy(IMetaStruct other)
    {
        copyFrom((Script_IsEquipped)other);
    }
    public void copyFrom(Script_IsEquipped other)
    {
        reset();
        base.copyFrom(other);
        equip_category = other.equip_category;
    }
    public override IMetaStruct clone()
    {
        var ret = new Script_IsEquipped();
        ret.copy(this);
        return ret;
    }
    public override MetaIoError write(IDataWriter writer)
    {
        MetaIoError err;
        err = writer.BeginArray(getFieldsCount());
        if (err != MetaIoError.OK) return err;
        err = writeFields(writer);
        if (err != MetaIoError.OK) return err;
        return writer.EndArray();
    }
    public override MetaIoError writeFields(IDataWriter writer)
    {
        MetaIoError err = MetaIoError.OK;
        if ((err = base.writeFields(writer)) != MetaIoError.OK) return err;
        // Written as the enum's int value.
        if ((err = writer.WriteI32((int)equip_category)) != MetaIoError.OK) return err;
        return err;
    }
    public override MetaIoError read(IDataReader reader)
    {
        MetaIoError err = MetaIoError.OK;
        err = reader.BeginArray();
        if (err != MetaIoError.OK) return err == MetaIoError.EOF ? MetaIoError.COLLECTION_ELEMENT_TYPE_MISS : err;
        err = readFields(reader);
        if (err != MetaIoError.OK) return err;
        err = reader.EndArray();
        if (err != MetaIoError.OK) return err;
        return err;
    }
    public override MetaIoError readFields(IDataReader reader)
    {
        MetaIoError err= MetaIoError.OK;
        reset();
        if ((err = base.readFields(reader)) != MetaIoError.OK) return err;
        // Read as an int and cast back. The cast does not check that the value names an
        // EnumEquipmentCategory member, and on failure the field stays NONE from reset.
        var tmpequip_category = 0;
        if((err = reader.ReadI32(ref tmpequip_category)) != MetaIoError.OK)
        {
            var e = "Failed read 'Script_IsEquipped.equip_category', " + err;
            MetaHelper.LogError(e);
            return err;
        }
        this.equip_category= (EnumEquipmentCategory)tmpequip_category;
        
        return err;
    }
    public override int getFieldsCount()
    {
        // One own field: equip_category.
        return 1;
    }
}
/// <summary>
/// Another script without fields: reset, copy, clone and I/O act only on the ScriptBase part, and
/// getFieldsCount returns 0.
/// </summary>
public class Script_RestoreDailyRewards : ScriptBase, IMetaStruct
{
    public static uint STATIC_CLASS_ID = 24811948;
    public uint CLASS_ID() { return 24811948;}
    public string CLASS_NAME() { return "Script_RestoreDailyRewards";}
    public new void reset()
    {
        base.reset();
    }
    public override void copy(IMetaStruct other)
    {
        copyFrom((Script_RestoreDailyRewards)other);
    }
    public void copyFrom(Script_RestoreDailyRewards other)
    {
        // Resets and then runs base.copyFrom; there are no own fields to copy afterwards.
        reset();
        base.copyFrom(other);
    }
    public override IMetaStruct clone()
    {
        var ret = new Script_RestoreDailyRewards();
        ret.copy(this);
        return ret;
    }
    public override MetaIoError write(IDataWriter writer)
    {
        MetaIoError err;
        err = writer.BeginArray(getFieldsCount());
        if (err != MetaIoError.OK) return err;
        err = writeFields(writer);
        if (err != MetaIoError.OK) return err;
        return writer.EndArray();
    }
    public override MetaIoError writeFields(IDataWriter writer)
    {
        MetaIoError err = MetaIoError.OK;
        if ((err = base.writeFields(writer)) != MetaIoError.OK) return err;
        return err;
    }
    public override MetaIoError read(IDataReader reader)
    {
        MetaIoError err = MetaIoError.OK;
        err = reader.BeginArray();
        // EOF at BeginArray is mapped to COLLECTION_ELEMENT_TYPE_MISS, as in the other read
        // methods.
        if (err != MetaIoError.OK) return err == MetaIoError.EOF ? MetaIoError.COLLECTION_ELEMENT_TYPE_MISS : err;
        err = readFields(reader);
        if (err != MetaIoError.OK) return err;
        err = reader.EndArray();
        if (err != MetaIoError.OK) return err;
        return err;
    }
    public override MetaIoError readFields(IDataReader reader)
    {
        MetaIoError err= MetaIoError.OK;
        reset();
        if ((err = base.readFields(reader)) != MetaIoError.OK) return err;
        return err;
    }
    public override int getFieldsCount()
    {
        return 0;
    }
}
/// <summary>
/// Has no fields, like Script_RestoreDailyRewards, and differs from it only in its class id and
/// name.
/// </summary>
public class Script_UnlockDailyReward : ScriptBase, IMetaStruct
{
    public static uint STATIC_CLASS_ID = 228483996;
    public uint CLASS_ID() { return 228483996;}
    public string CLASS_NAME() { return "Script_UnlockDailyReward";}
    public new void reset()
    {
        base.reset();
    }
    public override void copy(IMetaStruct other)
    {
        copyFrom((Script_UnlockDailyReward)other);
    }
    public void copyFrom(Script_UnlockDailyReward other)
    {
        reset();
        base.copyFrom(other);
    }
    public override IMetaStruct clone()
    {
        var ret = new Script_UnlockDailyReward();
        ret.copy(this);
        return ret;
    }
    public override MetaIoError write(IDataWriter writer)
    {
        MetaIoError err;
        err = writer.BeginArray(getFieldsCount());
        if (err != MetaIoError.OK) return err;
        err = writeFields(writer);
        if (err != MetaIoError.OK) return err;
        // EndArray runs only if BeginArray and writeFields both returned OK.
        return writer.EndArray();
    }
    public override MetaIoError writeFields(IDataWriter writer)
    {
        MetaIoError err = MetaIoError.OK;
        if ((err = base.writeFields(writer)) != MetaIoError.OK) return err;
        return err;
    }
    public override MetaIoError read(IDataReader reader)
    {
        MetaIoError err = MetaIoError.OK;
        err = reader.BeginArray();
        if (err != MetaIoError.OK) return err == MetaIoError.EOF ? MetaIoError.COLLECTION_ELEMENT_TYPE_MISS : err;
        err = readFields(reader);
        if (err != MetaIoError.OK) return err;
        err = reader.EndArray();
        if (err != MetaIoError.OK) return err;
        return err;
    }
    public override MetaIoError readFields(IDataReader reader)
    {
        MetaIoError err= MetaIoError.OK;
        reset();
        // With no own fields, the base result is what the method returns.
        if ((err = base.readFields(reader)) != MetaIoError.OK) return err;
        return err;
    }
    public override int getFieldsCount()
    {
        return 0;
    }
}
}
