
/*
 * Defines a script node that names an ability and an EnumAbilityStatus, with copy, clone and
 * array-based serialization on top of ScriptBase. Both enums travel as 32-bit integers after the
 * base fields, ability first and status second. readFields mirrors that order, and copyFrom and
 * readFields reset first so any unset field takes the defaults.
 */
namespace game {
public class Script_SetAbilityStatus : ScriptBase, IMetaStruct {
    public Script_SetAbilityStatus() {}
    
    public static uint STATIC_CLASS_ID = 232875146U;
    public uint CLASS_ID(){ return 232875146U; }
    public string CLASS_NAME(){ return "Script_SetAbilityStatus"; }
    
    public EnumAbility ability;
    public EnumAbilityStatus status;

    public void reset() {
        base.reset();
        this.ability = EnumAbility.NONE;
        // PREPARE is the default only after reset; a newly constructed instance holds the enum's
        // zero value until reset runs.
        this.status = EnumAbilityStatus.PREPARE;
    }

    public override void copy(IMetaStruct other) {
        // The cast requires other to be a Script_SetAbilityStatus or a subclass; otherwise it
        // throws InvalidCastException.
        copyFrom((Script_SetAbilityStatus)other);
    }

    public void copyFrom(Script_SetAbilityStatus other) {
        reset();
        base.copyFrom((ScriptBase)other);
        this.ability = other.ability;
        this.status = other.status;
    }

    public override IMetaStruct clone() {
        Script_SetAbilityStatus r = new Script_SetAbilityStatus();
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
        // status must follow ability here because readFields reads the two ints in that order.
        if ((err = writer.WriteI32((int)this.status)) != MetaIoError.OK) return err;

        return MetaIoError.OK;
    }

    public override MetaIoError read(IDataReader reader) {
        MetaIoError err;

        err = reader.BeginArray();
        // NONE from BeginArray is reported as WRONG_FORMAT, and other errors propagate unchanged.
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
            MetaHelper.LogError("Failed read 'Script_SetAbilityStatus.ability', " + err);
            return err;
        }
        this.ability = (EnumAbility)val; }
        { int val = 0;
        if ((err = reader.ReadI32(ref val)) != MetaIoError.OK) {
            MetaHelper.LogError("Failed read 'Script_SetAbilityStatus.status', " + err);
            return err;
        }
        this.status = (EnumAbilityStatus)val; }

        return err;
    }

    /// <summary>
    /// Counts ability and status, the two fields declared in this class.
    /// </summary>
    public override int getFieldsCount() {
        return 2;
    }
}
}
