using CodeStage.AntiCheat.ObscuredTypes;

namespace game {
/// <summary>
/// Script command data with three unsigned fields; it is written as one array holding the base
/// class fields followed by tag, count and count_disabled, in that order.
/// </summary>
public class Script_WaitForUnitsAlive : ScriptBase, IMetaStruct {
    public uint tag;
    public uint count;
    public uint count_disabled;
    public Script_WaitForUnitsAlive() {
    }
    static public uint STATIC_CLASS_ID = 240280673u;
    public uint  CLASS_ID() { return 240280673u; }
    public string CLASS_NAME() { return "Script_WaitForUnitsAlive"; }
    // sets all struct data to default values
    public void reset() {
        base.reset();
        tag = 0u;
        count = 0u;
        count_disabled = 0u;
    }
    override public void copy(IMetaStruct other) {
        copyFrom((Script_WaitForUnitsAlive)other);
    }
    // makes flat copy
    public void copyFrom(Script_WaitForUnitsAlive other) {
        // reset runs before the base copy, so every field is cleared first and then overwritten
        // from other.
        reset();
        // fields from base class
        base.copyFrom(other);
        // own fields
        tag = other.tag;
        count = other.count;
        count_disabled = other.count_disabled;
    }
    // makes new instance, does dynamic allocation (new)
    override public IMetaStruct clone() {
        Script_WaitForUnitsAlive n = new Script_WaitForUnitsAlive();
        n.copy(this);
        return n;
    }
    // writes struct as an array without class
    // type (as for inline declared structs)
    override public MetaIoError write(IDataWriter writer) {
        MetaIoError error = MetaIoError.OK;
        // The array size is getFieldsCount, which counts only this class's own fields and not the
        // base class fields that writeFields also writes.
        error = writer.BeginArray(getFieldsCount());
        if (error != MetaIoError.OK) { return error; }
        error = writeFields(writer);
        if (error != MetaIoError.OK) { return error; }
        return writer.EndArray();
    }
    override public MetaIoError writeFields(IDataWriter writer) {
        MetaIoError error = MetaIoError.OK;
        // write fields from base class at first
        // Script_WaitForUnitsAlive -> ScriptBase
        error = base.writeFields(writer);
        if (error != MetaIoError.OK) { return error; }
        // own fields
        error = writer.WriteU32(tag);
        if (error != MetaIoError.OK) { return error; }
        error = writer.WriteU32(count);
        if (error != MetaIoError.OK) { return error; }
        error = writer.WriteU32(count_disabled);
        if (error != MetaIoError.OK) { return error; }
        return error;
    }
    // reads struct as an array without class
    // type (as for inline declared structs)
    override public MetaIoError read(IDataReader reader) {
        MetaIoError error = MetaIoError.OK;
        error = reader.BeginArray();
        // A missing array is reported as STRUCT_SIZE_MISMATCH, so callers see a shape error
        // instead of NOT_FOUND.
        if (error != MetaIoError.OK) { return (error == MetaIoError.NOT_FOUND) ? MetaIoError.STRUCT_SIZE_MISMATCH : error; }
        error = readFields(reader);
        if (error != MetaIoError.OK) { return error; }
        error = reader.EndArray();
        if (error != MetaIoError.OK) { return error; }
        return error;
    }
    override public MetaIoError readFields(IDataReader reader) {
        MetaIoError error = MetaIoError.OK;
        // Fields are reset before reading, so a read that fails partway leaves defaults in the
        // fields it had not reached.
        reset();
        // read fields from base class at first
        // Script_WaitForUnitsAlive -> ScriptBase
        error = base.readFields(reader);
        if (error != MetaIoError.OK) { return error; }
        // own fields
        error = reader.ReadU32(ref tag);
        if (error != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_WaitForUnitsAlive.tag', " + error); return error; }
        error = reader.ReadU32(ref count);
        if (error != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_WaitForUnitsAlive.count', " + error); return error; }
        error = reader.ReadU32(ref count_disabled);
        if (error != MetaIoError.OK) { MetaHelper.LogError("Failed read 'Script_WaitForUnitsAlive.count_disabled', " + error); return error; }
        return error;
    }
    /// <summary>
    /// This must match the number of own fields written in writeFields; adding a field means
    /// changing it here as well.
    /// </summary>
    override public int getFieldsCount() { return 3; }
};
}
