
/*
 * Defines a script node that pairs a target, an ability and a one-byte hold value, with copy,
 * clone and array-based serialization built on ScriptBase. Fields go out and come back in a fixed
 * order: base fields, target, ability as a 32-bit integer, and hold as an unsigned byte. copyFrom
 * and readFields call reset first, so the defaults set there apply to anything not filled in
 * afterwards.
 */
namespace game {
public class Script_HoldAbility : ScriptBase, IMetaStruct {
    public Script_HoldAbility() {}
    
    public static uint STATIC_CLASS_ID = 235201913U;
    public uint CLASS_ID(){ return 235201913U; }
    public string CLASS_NAME(){ return "Script_HoldAbility"; }
    
    /// <summary>
    /// A newly constructed instance keeps whatever ConfTarget's constructor sets, because the
    /// target type becomes SELF only when reset runs; clone and readFields both pass through reset.
    /// </summary>
    public ConfTarget target = new ConfTarget();
    public EnumAbility ability;
    /// <summary>
    /// Stored and serialized as one unsigned byte, so its range is 0 to 255; reset sets it to 0.
    /// </summary>
    public byte hold;

    public void reset() {
        base.reset();
        this.target.reset();
        // Placed after target.reset(), so SELF is the value left in place whatever that reset
        // assigns.
        this.target.type = EnumTargetType.SELF;
        this.ability = EnumAbility.NONE;
        this.hold = 0;
    }

    public override void copy(IMetaStruct other) {
        copyFrom((Script_HoldAbility)other);
    }

    public void copyFrom(Script_HoldAbility other) {
        reset();
        base.copyFrom((ScriptBase)other);
        this.target.copyFrom(other.target);
        this.ability = other.ability;
        this.hold = other.hold;
    }

    public override IMetaStruct clone() {
        Script_HoldAbility r = new Script_HoldAbility();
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
        if ((err = this.target.write(writer)) != MetaIoError.OK) return err;
        // The enum goes out as its int value; readFields casts the int back without a range check,
        // so an undefined number round-trips unchanged.
        if ((err = writer.WriteI32((int)this.ability)) != MetaIoError.OK) return err;
        if ((err = writer.WriteU8(this.hold)) != MetaIoError.OK) return err;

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
        if ((err = this.target.read(reader)) != MetaIoError.OK) {
            MetaHelper.LogError("Failed read 'Script_HoldAbility.target', " + err);
            return err;
        }
        { int val = 0;
        if ((err = reader.ReadI32(ref val)) != MetaIoError.OK) {
            MetaHelper.LogError("Failed read 'Script_HoldAbility.ability', " + err);
            return err;
        }
        this.ability = (EnumAbility)val; }
        // If this read fails, target and ability are already filled, and hold keeps the 0 that
        // reset gave it.
        if ((err = reader.ReadU8(ref this.hold)) != MetaIoError.OK) {
            MetaHelper.LogError("Failed read 'Script_HoldAbility.hold', " + err);
            return err;
        }

        return err;
    }

    /// <summary>
    /// Counts the three fields declared here, which are target, ability and hold; the inherited
    /// fields are not included.
    /// </summary>
    public override int getFieldsCount() {
        return 3;
    }
}
}
