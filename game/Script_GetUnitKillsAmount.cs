using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
/// <summary>
/// Script command data with a target and a variable name, serialized after the base fields in the
/// order target then var.
/// </summary>
public class Script_GetUnitKillsAmount : ScriptBase, IMetaStruct {
    public ConfTarget target = default(ConfTarget);
    public ConfVarName var = new ConfVarName();
    public Script_GetUnitKillsAmount() {
    }
    static public uint STATIC_CLASS_ID = 255864108u;
    public uint  CLASS_ID() { return 255864108u; }
    public string CLASS_NAME() { return "Script_GetUnitKillsAmount"; }
    // sets all struct data to default values
    public void reset() {
        base.reset();
        target.reset();
        // The default target is EnumTargetType.SELF after reset.
        target.type = EnumTargetType.SELF;
        // var is recreated if it is null, so the calls on var that follow always have an object.
        if (var == null) { var = new ConfVarName(); }
        var.reset();
    }
    override public void copy(IMetaStruct other) {
        copyFrom((Script_GetUnitKillsAmount)other);
    }
    // makes flat copy
    public void copyFrom(Script_GetUnitKillsAmount other) {
        // reset runs first, so target and var are restored to defaults before they copy from
        // other.
        reset();
        // fields from base class
        base.copyFrom(other);
        // own fields
        target.copyFrom(other.target);
        var.copyFrom(other.var);
    }
    // makes new instance, does dynamic allocation (new)
    override public IMetaStruct clone() {
        Script_GetUnitKillsAmount n = new Script_GetUnitKillsAmount();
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
        // Script_GetUnitKillsAmount -> ScriptBase
        error = base.writeFields(writer);
        if (error != MetaIoError.OK) { return error; }
        // own fields
        error = target.write(writer);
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
        // NOT_FOUND on the opening array is mapped to STRUCT_SIZE_MISMATCH.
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
        // Script_GetUnitKillsAmount -> ScriptBase
        error = base.readFields(reader);
        if (error != MetaIoError.OK) { return error; }
        // own fields
        error = target.read(reader);
        if (error != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_GetUnitKillsAmount.target', " + error); return error; }
        // var is read only if target was read successfully.
        error = var.read(reader);
        if (error != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_GetUnitKillsAmount.var', " + error); return error; }
        return error;
    }
    override public int getFieldsCount() { return 2; }
};
}
