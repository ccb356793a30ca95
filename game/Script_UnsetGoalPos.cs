
/*
 * Defines a script node with no fields of its own, so everything it resets, copies and serializes
 * comes from ScriptBase. write puts the base fields inside an array declared with getFieldsCount
 * (zero), and read opens that array, resets, reads the base fields and closes it.
 */
namespace game {
public class Script_UnsetGoalPos : ScriptBase, IMetaStruct {
    public Script_UnsetGoalPos() {}
    
    public static uint STATIC_CLASS_ID = 169687253U;
    public uint CLASS_ID(){ return 169687253U; }
    public string CLASS_NAME(){ return "Script_UnsetGoalPos"; }
    

    public void reset() {
        base.reset();
    }

    public override void copy(IMetaStruct other) {
        // Requires other to be a Script_UnsetGoalPos or a subclass; any other type throws
        // InvalidCastException.
        copyFrom((Script_UnsetGoalPos)other);
    }

    public void copyFrom(Script_UnsetGoalPos other) {
        // reset before the base copy matches readFields, so both paths begin from defaults.
        reset();
        base.copyFrom((ScriptBase)other);
    }

    public override IMetaStruct clone() {
        Script_UnsetGoalPos r = new Script_UnsetGoalPos();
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
        // NONE from BeginArray is mapped to WRONG_FORMAT, while other codes pass through
        // unchanged.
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
    /// Zero declared fields here; the inherited ones are written but not counted.
    /// </summary>
    public override int getFieldsCount() {
        return 0;
    }
}
}
