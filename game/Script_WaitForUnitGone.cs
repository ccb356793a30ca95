using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
/// <summary>
/// Script command data that holds a single ConfVarName, unit_id, serialized after the base class
/// fields.
/// </summary>
public class Script_WaitForUnitGone : ScriptBase, IMetaStruct {
    public ConfVarName unit_id = new ConfVarName();
    public Script_WaitForUnitGone() {
    }
    static public uint STATIC_CLASS_ID = 240583355u;
    public uint  CLASS_ID() { return 240583355u; }
    public string CLASS_NAME() { return "Script_WaitForUnitGone"; }
    // sets all struct data to default values
    public void reset() {
        base.reset();
        // unit_id is replaced here if it was set to null, so the reset and copyFrom calls that
        // follow always have an object to work on.
        if (unit_id == null) { unit_id = new ConfVarName(); }
        unit_id.reset();
    }
    override public void copy(IMetaStruct other) {
        copyFrom((Script_WaitForUnitGone)other);
    }
    // makes flat copy
    public void copyFrom(Script_WaitForUnitGone other) {
        // reset also restores unit_id if it is null, which the copyFrom call on unit_id relies on.
        reset();
        // fields from base class
        base.copyFrom(other);
        // own fields
        unit_id.copyFrom(other.unit_id);
    }
    // makes new instance, does dynamic allocation (new)
    override public IMetaStruct clone() {
        Script_WaitForUnitGone n = new Script_WaitForUnitGone();
        n.copy(this);
        return n;
    }
    // writes struct as an array without class
    // type (as for inline declared structs)
    override public MetaIoError write(IDataWriter writer) {
        MetaIoError error = MetaIoError.OK;
        error = writer.BeginArray(getFieldsCount());
        if (error != MetaIoError.OK) { return error; }
        error = writeFields(writer);
        if (error != MetaIoError.OK) { return error; }
        return writer.EndArray();
    }
    override public MetaIoError writeFields(IDataWriter writer) {
        MetaIoError error = MetaIoError.OK;
        // write fields from base class at first
        // Script_WaitForUnitGone -> ScriptBase
        error = base.writeFields(writer);
        if (error != MetaIoError.OK) { return error; }
        // own fields
        error = unit_id.write(writer);
        if (error != MetaIoError.OK) { return error; }
        return error;
    }
    // reads struct as an array without class
    // type (as for inline declared structs)
    override public MetaIoError read(IDataReader reader) {
        MetaIoError error = MetaIoError.OK;
        error = reader.BeginArray();
        // NOT_FOUND on the opening array is mapped to STRUCT_SIZE_MISMATCH, the same as in the
        // other commands.
        if (error != MetaIoError.OK) { return (error == MetaIoError.NOT_FOUND) ? MetaIoError.STRUCT_SIZE_MISMATCH : error; }
        error = readFields(reader);
        if (error != MetaIoError.OK) { return error; }
        error = reader.EndArray();
        if (error != MetaIoError.OK) { return error; }
        return error;
    }
    override public MetaIoError readFields(IDataReader reader) {
        MetaIoError error = MetaIoError.OK;
        reset();
        // read fields from base class at first
        // Script_WaitForUnitGone -> ScriptBase
        error = base.readFields(reader);
        if (error != MetaIoError.OK) { return error; }
        // own fields
        error = unit_id.read(reader);
        // The error is logged with the field name and then returned unchanged to the caller.
        if (error != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_WaitForUnitGone.unit_id', " + error); return error; }
        return error;
    }
    override public int getFieldsCount() { return 1; }
};
}
