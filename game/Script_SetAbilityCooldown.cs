
/*
 * Defines a script node carrying an ability, a value and a multiplier, with the two numbers held
 * as ObscuredFloat and both defaulting to -1.0. Serialization writes the base fields, then ability
 * as an int, then value and multiply as plain floats. Reading follows the same order and rebuilds
 * the ObscuredFloat fields from floats read into locals. reset runs before every copy and read, so
 * any field not reached keeps its default.
 */
namespace game {
public class Script_SetAbilityCooldown : ScriptBase, IMetaStruct {
    public Script_SetAbilityCooldown() {}
    
    public static uint STATIC_CLASS_ID = 243226418U;
    public uint CLASS_ID(){ return 243226418U; }
    public string CLASS_NAME(){ return "Script_SetAbilityCooldown"; }
    
    public EnumAbility ability;
    /// <summary>
    /// ObscuredFloat converts implicitly to and from float; that conversion is what lets the -1.0f
    /// literal, WriteFloat and the assignment from a read local all work.
    /// </summary>
    public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat value = -1.0f;
    public CodeStage.AntiCheat.ObscuredTypes.ObscuredFloat multiply = -1.0f;

    public void reset() {
        base.reset();
        this.ability = EnumAbility.NONE;
        // -1.0f matches the field initializers, so a fresh instance and a reset one hold the same
        // numbers.
        this.value = -1.0f;
        this.multiply = -1.0f;
    }

    public override void copy(IMetaStruct other) {
        copyFrom((Script_SetAbilityCooldown)other);
    }

    public void copyFrom(Script_SetAbilityCooldown other) {
        reset();
        base.copyFrom((ScriptBase)other);
        this.ability = other.ability;
        // Assigns the ObscuredFloat struct directly, so no float conversion takes place in the
        // copy.
        this.value = other.value;
        this.multiply = other.multiply;
    }

    public override IMetaStruct clone() {
        Script_SetAbilityCooldown r = new Script_SetAbilityCooldown();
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
        // The ability enum is written as an int and comes back through an unchecked cast in
        // readFields.
        if ((err = writer.WriteI32((int)this.ability)) != MetaIoError.OK) return err;
        // The implicit conversion gives the plain float, which is the value the writer receives.
        if ((err = writer.WriteFloat(this.value)) != MetaIoError.OK) return err;
        if ((err = writer.WriteFloat(this.multiply)) != MetaIoError.OK) return err;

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
            MetaHelper.LogError("Failed read 'Script_SetAbilityCooldown.ability', " + err);
            return err;
        }
        this.ability = (EnumAbility)val; }
        { float val = 0;
        if ((err = reader.ReadFloat(ref val)) != MetaIoError.OK) {
            MetaHelper.LogError("Failed read 'Script_SetAbilityCooldown.value', " + err);
            return err;
        }
        this.value = val; }
        { float val = 0;
        if ((err = reader.ReadFloat(ref val)) != MetaIoError.OK) {
            MetaHelper.LogError("Failed read 'Script_SetAbilityCooldown.multiply', " + err);
            return err;
        }
        // Reached only if every earlier read succeeded, so a failure leaves multiply at -1.0.
        this.multiply = val; }

        return err;
    }

    /// <summary>
    /// Counts ability, value and multiply; the inherited fields are written too but are not counted
    /// here.
    /// </summary>
    public override int getFieldsCount() {
        return 3;
    }
}
}
