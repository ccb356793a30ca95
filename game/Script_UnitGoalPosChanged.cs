
/*
 * Defines a script node that adds nothing to ScriptBase: every reset, copy and read or write step
 * is delegated to the base. write wraps the base fields in an array declared with length zero, and
 * read requires that array, reports a NONE from BeginArray as WRONG_FORMAT, and reads the base
 * fields after reset.
 */
namespace game {
public class Script_UnitGoalPosChanged : ScriptBase, IMetaStruct {
    public Script_UnitGoalPosChanged() {}
    
    public static uint STATIC_CLASS_ID = 196656168U;
    public uint CLASS_ID(){ return 196656168U; }
    public string CLASS_NAME(){ return "Script_UnitGoalPosChanged"; }
    

    public void reset() {
        base.reset();
    }

    public override void copy(IMetaStruct other) {
        // The cast throws InvalidCastException if other is not a Script_UnitGoalPosChanged or a
        // subclass.
        copyFrom((Script_UnitGoalPosChanged)other);
    }

    public void copyFrom(Script_UnitGoalPosChanged other) {
        reset();
        base.copyFrom((ScriptBase)other);
    }

    public override IMetaStruct clone() {
        // A fresh instance filled through copy, so clone, like copyFrom, starts from reset.
        Script_UnitGoalPosChanged r = new Script_UnitGoalPosChanged();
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
        if (err != MetaIoError.OK) return err == MetaIoError.NONE ? MetaIoError.WRONG_FORMAT : err;
        
        err = readFields(reader);
        if (err != MetaIoError.OK) return err;

        // An EndArray failure is still returned after a successful field read.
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
    /// Counts only fields declared here, which is none; the base fields are written regardless.
    /// </summary>
    public override int getFieldsCount() {
        return 0;
    }
}
}
