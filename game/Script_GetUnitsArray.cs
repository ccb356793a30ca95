using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
/// <summary>
/// Script command data with a matcher and a variable name; both are serialized after the base class
/// fields, matcher first.
/// </summary>
public class Script_GetUnitsArray : ScriptBase, IMetaStruct {
    public ConfMatcher matcher = default(ConfMatcher);
    public ConfVarName var = new ConfVarName();
    public Script_GetUnitsArray() {
    }
    static public uint STATIC_CLASS_ID = 136061581u;
    public uint  CLASS_ID() { return 136061581u; }
    public string CLASS_NAME() { return "Script_GetUnitsArray"; }
    // sets all struct data to default values
    public void reset() {
        base.reset();
        matcher.reset();
        // var is recreated if it is null, so the reset here and the copyFrom and read calls later
        // find a live object.
        if (var == null) { var = new ConfVarName(); }
        var.reset();
    }
    override public void copy(IMetaStruct other) {
        copyFrom((Script_GetUnitsArray)other);
    }
    // makes flat copy
    public void copyFrom(Script_GetUnitsArray other) {
        // reset runs first, so matcher and var are cleared before they copy from other.
        reset();
        // fields from base class
        base.copyFrom(other);
        // own fields
        matcher.copyFrom(other.matcher);
        var.copyFrom(other.var);
    }
    // makes new instance, does dynamic allocation (new)
    override public IMetaStruct clone() {
        Script_GetUnitsArray n = new Script_GetUnitsArray();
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
        // Script_GetUnitsArray -> ScriptBase
        error = base.writeFields(writer);
        if (error != MetaIoError.OK) { return error; }
        // own fields
        error = matcher.write(writer);
        if (error != MetaIoError.OK) { return error; }
        error = var.write(writer);
        if (error != MetaIoError.OK) { return error; }
        return error;
    }
    // reads struct as an array without class
    // type (as for inline declared structs)
    override public MetaIoError read(IDataReader reader) {
        MetaIoError error = MetaIoError.OK;
        error = reader.BeginArray();
        // NOT_FOUND from BeginArray is reported to callers as STRUCT_SIZE_MISMATCH.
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
        // Script_GetUnitsArray -> ScriptBase
        error = base.readFields(reader);
        if (error != MetaIoError.OK) { return error; }
        // own fields
        error = matcher.read(reader);
        if (error != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_GetUnitsArray.matcher', " + error); return error; }
        // var is read only after matcher has been read successfully; any earlier failure returns
        // before this point.
        error = var.read(reader);
        if (error != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_GetUnitsArray.var', " + error); return error; }
        return error;
    }
    override public int getFieldsCount() { return 2; }
};
}
