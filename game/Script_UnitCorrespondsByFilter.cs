using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
/// <summary>
/// Script command data holding one ConfMatcher, serialized after the base class fields.
/// </summary>
public class Script_UnitCorrespondsByFilter : ScriptBase, IMetaStruct {
    /// <summary>
    /// matcher starts from default(ConfMatcher), and reset is later called on it directly without a
    /// null check.
    /// </summary>
    public ConfMatcher matcher = default(ConfMatcher);
    public Script_UnitCorrespondsByFilter() {
    }
    static public uint STATIC_CLASS_ID = 229570516u;
    public uint  CLASS_ID() { return 229570516u; }
    public string CLASS_NAME() { return "Script_UnitCorrespondsByFilter"; }
    // sets all struct data to default values
    public void reset() {
        base.reset();
        matcher.reset();
    }
    override public void copy(IMetaStruct other) {
        copyFrom((Script_UnitCorrespondsByFilter)other);
    }
    // makes flat copy
    public void copyFrom(Script_UnitCorrespondsByFilter other) {
        // Clearing first means matcher is reset before it copies from other.matcher.
        reset();
        // fields from base class
        base.copyFrom(other);
        // own fields
        matcher.copyFrom(other.matcher);
    }
    // makes new instance, does dynamic allocation (new)
    override public IMetaStruct clone() {
        Script_UnitCorrespondsByFilter n = new Script_UnitCorrespondsByFilter();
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
        // Script_UnitCorrespondsByFilter -> ScriptBase
        error = base.writeFields(writer);
        if (error != MetaIoError.OK) { return error; }
        // own fields
        error = matcher.write(writer);
        if (error != MetaIoError.OK) { return error; }
        return error;
    }
    // reads struct as an array without class
    // type (as for inline declared structs)
    override public MetaIoError read(IDataReader reader) {
        MetaIoError error = MetaIoError.OK;
        error = reader.BeginArray();
        // A missing opening array becomes STRUCT_SIZE_MISMATCH, as in the other commands.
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
        // Script_UnitCorrespondsByFilter -> ScriptBase
        error = base.readFields(reader);
        if (error != MetaIoError.OK) { return error; }
        // own fields
        error = matcher.read(reader);
        // A matcher read failure is logged under this class and field name, then returned.
        if (error != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_UnitCorrespondsByFilter.matcher', " + error); return error; }
        return error;
    }
    override public int getFieldsCount() { return 1; }
};
}
