
/*
 * Defines a script node with no fields beyond those of ScriptBase, so reset, copyFrom, readFields
 * and writeFields only call the base. The serialized form is an array with declared length zero
 * holding the base fields, and clone returns a new instance filled through copy.
 */
namespace game {
public class Script_StopAllActiveAbilities : ScriptBase, IMetaStruct {
    public Script_StopAllActiveAbilities() {}
    
    public static uint STATIC_CLASS_ID = 195013502U;
    public uint CLASS_ID(){ return 195013502U; }
    public string CLASS_NAME(){ return "Script_StopAllActiveAbilities"; }
    

    public void reset() {
        base.reset();
    }

    public override void copy(IMetaStruct other) {
        // other must be a Script_StopAllActiveAbilities or a subclass; any other IMetaStruct
        // throws InvalidCastException.
        copyFrom((Script_StopAllActiveAbilities)other);
    }

    public void copyFrom(Script_StopAllActiveAbilities other) {
        // Resets before the base copy, the same order readFields uses.
        reset();
        base.copyFrom((ScriptBase)other);
    }

    public override IMetaStruct clone() {
        Script_StopAllActiveAbilities r = new Script_StopAllActiveAbilities();
        r.copy(this);
        return r;
    }

    public override MetaIoError write(IDataWriter writer) {
        MetaIoError err;

        // getFieldsCount is zero, but the inherited fields are still emitted inside the array.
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
        // A NONE from BeginArray becomes WRONG_FORMAT, and other errors are returned as they came.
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
    /// Zero because no fields are declared in this class.
    /// </summary>
    public override int getFieldsCount() {
        return 0;
    }
}
}
