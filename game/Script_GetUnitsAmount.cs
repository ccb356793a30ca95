using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
/// <summary>
/// Script command data with a matcher and a variable name, serialized after the base class fields
/// in the order matcher then var.
/// </summary>
public class Script_GetUnitsAmount : ScriptBase, IMetaStruct {
    public ConfMatcher matcher = default(ConfMatcher);
    public ConfVarName var = new ConfVarName();
    public Script_GetUnitsAmount() {
    }
    static public uint STATIC_CLASS_ID = 138721596u;
    public uint  CLASS_ID() { return 138721596u; }
    public string CLASS_NAME() { return "Script_GetUnitsAmount"; }
    // sets all struct data to default values
    public void reset() {
        base.reset();
        matcher.reset();
        // var is recreated if it is null, so the reset, copyFrom and read calls later always have
        // an instance.
        if (var == null) { var = new ConfVarName(); }
        var.reset();
    }
    override public void copy(IMetaStruct other) {
        copyFrom((Script_GetUnitsAmount)other);
    }
    // makes flat copy
    public void copyFrom(Script_GetUnitsAmount other) {
        // Clearing first means matcher and var are reset before taking other's values.
        reset();
        // fields from base class
        base.copyFrom(other);
        // own fields
        matcher.copyFrom(other.matcher);
        var.copyFrom(other.var);
    }
    // makes new instance, does dynamic allocation (new)
    override public IMetaStruct clone() {
        Script_GetUnitsAmount n = new Script_GetUnitsAmount();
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
        // Script_GetUnitsAmount -> ScriptBase
        error = base.writeFields(writer);
        if (error != MetaIoError.OK) { return error; }
        // own fields
        error = matcher.write(writer);
        if (error != MetaIoError.OK) { return error; }
        // var follows matcher; readFields reads the two in this same order.
        error = var.write(writer);
        if (error != MetaIoError.OK) { return error; }
        return error;
    }
    // reads struct as an array without class
    // type (as for inline declared structs)
    override public MetaIoError read(IDataReader reader) {
        MetaIoError error = MetaIoError.OK;
        error = reader.BeginArray();
        // NOT_FOUND on the opening array is reported as STRUCT_SIZE_MISMATCH.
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
        // Script_GetUnitsAmount -> ScriptBase
        error = base.readFields(reader);
        if (error != MetaIoError.OK) { return error; }
        // own fields
        error = matcher.read(reader);
        if (error != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_GetUnitsAmount.matcher', " + error); return error; }
        // var is reached only if matcher was read without error; a failure is logged with this
        // class and field name.
        error = var.read(reader);
        if (error != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_GetUnitsAmount.var', " + error); return error; }
        return error;
    }
    override public int getFieldsCount() { return 2; }
};
}
