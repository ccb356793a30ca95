
/*
 * Defines a script node with no fields of its own, so everything it resets, copies and serializes
 * comes from ScriptBase. write still wraps the inherited fields in an array whose declared length
 * is getFieldsCount, which is zero here, and read unwraps the same layout.
 */
namespace game {
public class Script_HasGoalPos : ScriptBase, IMetaStruct {
    public Script_HasGoalPos() {}
    
    public static uint STATIC_CLASS_ID = 77022940U;
    public uint CLASS_ID(){ return 77022940U; }
    public string CLASS_NAME(){ return "Script_HasGoalPos"; }
    

    public void reset() {
        base.reset();
    }

    public override void copy(IMetaStruct other) {
        // The cast requires other to be a Script_HasGoalPos or a subclass; any other type throws
        // InvalidCastException.
        copyFrom((Script_HasGoalPos)other);
    }

    public void copyFrom(Script_HasGoalPos other) {
        // reset runs before the base copy, the same reset-then-fill order that readFields follows.
        reset();
        base.copyFrom((ScriptBase)other);
    }

    public override IMetaStruct clone() {
        Script_HasGoalPos r = new Script_HasGoalPos();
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

        return MetaIoError.OK;
    }

    public override MetaIoError read(IDataReader reader) {
        MetaIoError err;

        err = reader.BeginArray();
        // BeginArray returning NONE counts as a format error, so the caller sees WRONG_FORMAT
        // instead of NONE.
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

        return err;
    }

    /// <summary>
    /// Counts only fields declared in this class, so the result is zero even though writeFields
    /// emits the base fields inside the array.
    /// </summary>
    public override int getFieldsCount() {
        return 0;
    }
}
}
