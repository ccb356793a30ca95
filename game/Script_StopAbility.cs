
/*
 * Defines a script node naming an ability along with two 32-bit unsigned values, with copy, clone
 * and array-based serialization on ScriptBase. The wire order is base fields, ability as an int,
 * force_reset_cooldown, then force_reset_mods. readFields reads in that order after reset, so a
 * failed read leaves the later fields at 0 and the ability at NONE if it was not reached.
 */
namespace game {
public class Script_StopAbility : ScriptBase, IMetaStruct {
    public Script_StopAbility() {}
    
    public static uint STATIC_CLASS_ID = 232906749U;
    public uint CLASS_ID(){ return 232906749U; }
    public string CLASS_NAME(){ return "Script_StopAbility"; }
    
    public EnumAbility ability;
    /// <summary>
    /// Stored and serialized as a full unsigned 32-bit value, not a bool, so any number from 0 to
    /// 4294967295 round-trips; reset sets 0.
    /// </summary>
    public uint force_reset_cooldown;
    public uint force_reset_mods;

    public void reset() {
        base.reset();
        this.ability = EnumAbility.NONE;
        this.force_reset_cooldown = 0;
        this.force_reset_mods = 0;
    }

    public override void copy(IMetaStruct other) {
        // Throws InvalidCastException unless other is a Script_StopAbility or a subclass.
        copyFrom((Script_StopAbility)other);
    }

    public void copyFrom(Script_StopAbility other) {
        reset();
        base.copyFrom((ScriptBase)other);
        this.ability = other.ability;
        this.force_reset_cooldown = other.force_reset_cooldown;
        this.force_reset_mods = other.force_reset_mods;
    }

    public override IMetaStruct clone() {
        Script_StopAbility r = new Script_StopAbility();
        r.copy(this);
        return r;
    }

    public override MetaIoError write(IDataWriter writer) {
        MetaIoError err;

        err = writer.BeginArray(getFieldsCount());
        if (err != MetaIoError.OK) return err;
        err = writeFields(writer);
        if (err != MetaIoError.OK) return err;
        err = writer.EndArray();
        if (err != MetaIoError.OK) return err;

        return MetaIoError.OK;
    }

    public override MetaIoError writeFields(IDataWriter writer) {
        MetaIoError err;

        if ((err = base.writeFields(writer)) != MetaIoError.OK) return err;
        if ((err = writer.WriteI32((int)this.ability)) != MetaIoError.OK) return err;
        // Written after ability and before force_reset_mods; readFields depends on this exact
        // order.
        if ((err = writer.WriteU32(this.force_reset_cooldown)) != MetaIoError.OK) return err;
        if ((err = writer.WriteU32(this.force_reset_mods)) != MetaIoError.OK) return err;

        return MetaIoError.OK;
    }

    public override MetaIoError read(IDataReader reader) {
        MetaIoError err;

        err = reader.BeginArray();
        if (err != MetaIoError.OK) return err == MetaIoError.NONE ? MetaIoError.WRONG_FORMAT : err;
        
        err = readFields(reader);
        if (err != MetaIoError.OK) return err;

        err = reader.EndArray();
        if (err != MetaIoError.OK) return err;
        return err;
    }

    public override MetaIoError readFields(IDataReader reader) {
        MetaIoError err = MetaIoError.OK;
        reset();
        if ((err = base.readFields(reader)) != MetaIoError.OK) return err;
        { int val = 0;
        if ((err = reader.ReadI32(ref val)) != MetaIoError.OK) {
            MetaHelper.LogError("Failed read 'Script_StopAbility.ability', " + err);
            return err;
        }
        this.ability = (EnumAbility)val; }
        // Read by ref straight into the field; if this fails, ability is already set and
        // force_reset_mods keeps 0 from reset.
        if ((err = reader.ReadU32(ref this.force_reset_cooldown)) != MetaIoError.OK) {
            MetaHelper.LogError("Failed read 'Script_StopAbility.force_reset_cooldown', " + err);
            return err;
        }
        if ((err = reader.ReadU32(ref this.force_reset_mods)) != MetaIoError.OK) {
            MetaHelper.LogError("Failed read 'Script_StopAbility.force_reset_mods', " + err);
            return err;
        }

        return err;
    }

    /// <summary>
    /// Counts ability and the two unsigned fields; the inherited fields are not part of this count.
    /// </summary>
    public override int getFieldsCount() {
        return 3;
    }
}
}
