
/*
 * Holds a ConfVarName reference as a ScriptBase-derived script node, and supports copy, clone and
 * array-based serialization of it. Writing opens an array, emits the base fields and then var, and
 * closes the array. Reading opens the array, resets the object, reads the base fields and then var
 * in that same order, and closes the array. copyFrom and readFields both start from reset, so no
 * value from the object's earlier state survives either path.
 */
namespace game {
public class Script_GetGoalPos : ScriptBase, IMetaStruct {
    public Script_GetGoalPos() {}
    
    public static uint STATIC_CLASS_ID = 45434180U;
    /// <summary>
    /// Returns the same literal as STATIC_CLASS_ID instead of reading that field, so assigning to
    /// the public static does not change what this returns.
    /// </summary>
    public uint CLASS_ID(){ return 45434180U; }
    public string CLASS_NAME(){ return "Script_GetGoalPos"; }
    
    /// <summary>
    /// Starts non-null, and reset recreates it if something has set it to null, so copyFrom and
    /// readFields can always call into it after reset.
    /// </summary>
    public ConfVarName var = new ConfVarName();

    public void reset() {
        base.reset();
        if (this.var == null) this.var = new ConfVarName();
        this.var.reset();
    }

    /// <summary>
    /// Casts to this class, so other must be a Script_GetGoalPos or a subclass; any other
    /// IMetaStruct throws InvalidCastException.
    /// </summary>
    public override void copy(IMetaStruct other) {
        copyFrom((Script_GetGoalPos)other);
    }

    public void copyFrom(Script_GetGoalPos other) {
        reset();
        base.copyFrom((ScriptBase)other);
        this.var.copyFrom(other.var);
    }

    public override IMetaStruct clone() {
        Script_GetGoalPos r = new Script_GetGoalPos();
        r.copy(this);
        return r;
    }

    public override MetaIoError write(IDataWriter writer) {
        MetaIoError err;

        // The declared array length is getFieldsCount, which is 1 here, even though writeFields
        // also emits the inherited fields before var.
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
        if ((err = this.var.write(writer)) != MetaIoError.OK) return err;

        return MetaIoError.OK;
    }

    public override MetaIoError read(IDataReader reader) {
        MetaIoError err;

        err = reader.BeginArray();
        // A NONE result from BeginArray is reported as WRONG_FORMAT, while any other error passes
        // through unchanged.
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
        // On failure the error is logged and returned, read stops before EndArray, and var may be
        // only partly filled.
        if ((err = this.var.read(reader)) != MetaIoError.OK) {
            MetaHelper.LogError("Failed read 'Script_GetGoalPos.var', " + err);
            return err;
        }

        return err;
    }

    public override int getFieldsCount() {
        return 1;
    }
}
}
