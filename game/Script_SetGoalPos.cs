
/*
 * Defines a script node holding a ConfPosition, with copy, clone and serialization built on
 * ScriptBase. write emits the base fields followed by pos inside an array. read opens that array,
 * resets, reads the base fields and then pos, and closes it. copyFrom resets and then copies base
 * state before pos.
 */
namespace game {
public class Script_SetGoalPos : ScriptBase, IMetaStruct {
    public Script_SetGoalPos() {}
    
    public static uint STATIC_CLASS_ID = 217081046U;
    public uint CLASS_ID(){ return 217081046U; }
    public string CLASS_NAME(){ return "Script_SetGoalPos"; }
    
    /// <summary>
    /// reset calls pos.reset() with no null check, so this field must stay non-null for reset,
    /// copyFrom and readFields to work.
    /// </summary>
    public ConfPosition pos = new ConfPosition();

    public void reset() {
        base.reset();
        this.pos.reset();
    }

    public override void copy(IMetaStruct other) {
        // other must be a Script_SetGoalPos or a subclass, or the cast throws
        // InvalidCastException.
        copyFrom((Script_SetGoalPos)other);
    }

    public void copyFrom(Script_SetGoalPos other) {
        reset();
        base.copyFrom((ScriptBase)other);
        this.pos.copyFrom(other.pos);
    }

    public override IMetaStruct clone() {
        Script_SetGoalPos r = new Script_SetGoalPos();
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
        // pos writes its own encoding through its write method, after all base fields.
        if ((err = this.pos.write(writer)) != MetaIoError.OK) return err;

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
        // A failure here is logged with the field name and returned, and read returns before
        // calling EndArray.
        if ((err = this.pos.read(reader)) != MetaIoError.OK) {
            MetaHelper.LogError("Failed read 'Script_SetGoalPos.pos', " + err);
            return err;
        }

        return err;
    }

    /// <summary>
    /// Counts only pos; the inherited fields are not included.
    /// </summary>
    public override int getFieldsCount() {
        return 1;
    }
}
}
