
/*
 * Defines a script node with no fields of its own, so every operation forwards to ScriptBase.
 * write encloses the base fields in an array whose declared length is getFieldsCount (zero), and
 * read expects that array, maps a NONE from BeginArray to WRONG_FORMAT, and reads the base fields
 * back after reset.
 */
namespace game {
public class Script_ResetIsStuck : ScriptBase, IMetaStruct {
    public Script_ResetIsStuck() {}
    
    public static uint STATIC_CLASS_ID = 110897252U;
    public uint CLASS_ID(){ return 110897252U; }
    public string CLASS_NAME(){ return "Script_ResetIsStuck"; }
    

    public void reset() {
        base.reset();
    }

    public override void copy(IMetaStruct other) {
        // Throws InvalidCastException if other is not a Script_ResetIsStuck or a subclass.
        copyFrom((Script_ResetIsStuck)other);
    }

    public void copyFrom(Script_ResetIsStuck other) {
        // Resetting first matches readFields, so both copy and read start from the same default
        // state.
        reset();
        base.copyFrom((ScriptBase)other);
    }

    public override IMetaStruct clone() {
        Script_ResetIsStuck r = new Script_ResetIsStuck();
        r.copy(this);
        return r;
    }

    public override MetaIoError write(IDataWriter writer) {
        MetaIoError err;

        // The count passed is zero, yet writeFields still emits the inherited fields between
        // BeginArray and EndArray.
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
        if (err != MetaIoError.OK) return err == MetaIoError.NONE ? MetaIoError.WRONG_FORMAT : err;
        
        err = readFields(reader);
        if (err != MetaIoError.OK) return err;

        err = reader.EndArray();
        // An EndArray error is returned even after all fields were read successfully.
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
    /// Only fields declared in this class are counted, and there are none.
    /// </summary>
    public override int getFieldsCount() {
        return 0;
    }
}
}
